/*
 * Builds a Windows Forms screen that lists issued invoices with their lines in a two-level grid,
 * filtered by company, client, date range, invoice type and codes entered on one of three tab
 * pages. The constructor lays out the controls, fills the combos and configures the grid columns.
 * The invoice-type combo decides which tab page (promotion, obra or cost-centre levels) can be
 * filled. On those pages, Leave handlers and search buttons unlock each dependent code only after
 * the code above it is valid. Refrescar or F5 runs CargarInformacion, which rebuilds objDataSet in
 * GetDataSet from header and detail queries, re-runs InitializeForm to bind a fresh grid helper to
 * it, and refreshes the grid. When a header row expands, the grid collapses any other open row and
 * shows only the detail columns that match that row's invoice kind.
 */
namespace ORATHOR.ModuloFacturacion.Listados
{
    using ORATHOR.Comunicacion;
    using ORATHOR.MenuPrincipal;
    using Zalvovex.BasesDatos;
    using WelriTor;
    using GarlaVan;
    using BrariTor;
    using IxraRex;
    using Zalvovex.Interfaces;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.Seguridad;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.WinForms.Util;
    using Zalvovex.WinForms.Util;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    /// <summary>
    /// Summary description for FormListadoFacturasEmitidasNuevo.
    /// </summary>
    public class FormListadoFacturasEmitidasNuevo : FormKey, IScreenId
    {
        #region Controles privados
        private ZalvovexGroupBox objZalvovexGroupBoxFiltros;
        private ErrorProvider objErrorProviderEjercicio;
        private ErrorProvider objErrorProviderFHasta;
        /// <summary>
        /// Shows its error icon at the grid's top-right corner with a 2-pixel gap, as set in
        /// ConfigurarErrorProviders.
        /// </summary>
        private ErrorProvider objErrorProviderGridFacturasEmitidas;
        private ZalvovexGroupBox objZalvovexGroupBoxDatosFacturasEmitidas;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private IContainer components;
        /// <summary>
        /// Holds the header table and the Detalle table, joined by the CabeceraDetalle relation.
        /// GetDataSet replaces it with a new instance on every load, and InitializeForm passes it
        /// by ref to the grid helper so the helper works on the current instance.
        /// </summary>
        private DataSet objDataSet;
        /// <summary>
        /// The grid has two bands: band 0 for invoice headers and band 1 for the lines reached
        /// through the header-to-detail relation.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridFacturasEmitidas;
        /// <summary>
        /// Grid helper that owns column layout, formats and per-user settings. InitializeForm
        /// recreates it on every load, so any setting not made inside InitializeForm does not
        /// survive a refresh.
        /// </summary>
        private ZalvovexGridBaseClass objZalvovexGridClassFacturasEmitidas;
        /// <summary>
        /// Roles read for the current user. InitializeForm scans them for the first one that has
        /// permission on screen 0600112.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        private ZalvovexButton objZalvovexButtonBuscarEmpresa;
        private ZalvovexTextEditor objZalvovexTextEditorDenominacion;
        private ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private ZalvovexLabel objZalvovexLabelEmpresa;
        private ZalvovexLabel objZalvovexLabelTipoFactura;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFHasta;
        private ZalvovexLabel objZalvovexLabelFHasta;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFDesde;
        private ZalvovexLabel objZalvovexLabelFDesde;
        private ZalvovexComboEditor objZalvovexComboEditorTipoFactura;
        private ZalvovexButton objZalvovexButtonBuscarCliente;
        private ZalvovexTextEditor objZalvovexTextEditorDenominacionCliente;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoCliente;
        private ZalvovexLabel objZalvovexLabelCliente;
        private ZalvovexCheckEditor objZalvovexCheckEditorContabilizada;
        private ZalvovexTabControl objZalvovexTabControlMenu;
        private UltraTabSharedControlsPage objSharedControlsPage;
        private UltraTabPageControl ultraTabPageControl3;
        private ZalvovexButton objZalvovexButtonBuscarPartida;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoPartida;
        private ZalvovexLabel objZalvovexLabelPartida;
        private ZalvovexButton objZalvovexButtonBuscarPresupuesto;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoPresupuesto;
        private ZalvovexLabel objZalvovexLabelPresupuesto;
        private ZalvovexButton objZalvovexButtonBuscarPromocion;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
        private ZalvovexLabel objZalvovexLabelPromocion;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Backing field for Empresas. It starts empty and is overwritten with the trimmed company
        /// code at the start of each load.
        /// </summary>
        private string empresas = string.Empty;
        private ZalvovexComboEditor objZalvovexComboEditorTipo;
        private ZalvovexLabel zalvovexLabel7;
        private ZalvovexButton objZalvovexButtonBuscarObra;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private ZalvovexLabel objZalvovexLabelObra;
        private ZalvovexButton objZalvovexButtonBuscarNivel4;
        private ZalvovexTextEditor objZalvovexTextEditorNivel4;
        private ZalvovexLabel objZalvovexLabelNivel4;
        private ZalvovexLabel objZalvovexLabelNivel1;
        private ZalvovexButton objZalvovexButtonBuscarNivel3;
        private ZalvovexTextEditor objZalvovexTextEditorNivel3;
        private ZalvovexLabel objZalvovexLabelNivel3;
        private ZalvovexButton objZalvovexButtonBuscarNivel2;
        private ZalvovexTextEditor objZalvovexTextEditorNivel2;
        private ZalvovexLabel objZalvovexLabelNivel2;
        private ZalvovexButton objZalvovexButtonBuscarNivel1;
        private ZalvovexTextEditor objZalvovexTextEditorNivel1;
        /// <summary>
        /// Created on first use by GetCore and then kept for the life of the form, so later calls
        /// reuse the same Core instance.
        /// </summary>
        private ICore objCore;
        #endregion
        #region Propiedades
        /// <summary>
        /// Not read within this form. CargarInformacion writes it before every query, so any
        /// outside reader sees the company code of the latest load.
        /// </summary>
        public string Empresas
        {
            get
            {
                return this.empresas;
            }

            set
            {
                this.empresas = value;
            }
        }

        #endregion
        #region Sobrescritos

        /// <summary>
        /// Libera los recursos utilizados por el formulario.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProviders created in InitializeComponent, so disposing it
            // releases them together. The null check covers a form whose components container was
            // never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tecla F5: refresca la información del listado.
        /// </summary>
        protected override bool F5()
        {
            // F5 takes the same path as the Refrescar button, including the re-run of
            // InitializeForm.
            this.CargarInformacion();
            return true;
        }

        #endregion
        #region Constructores
        public FormListadoFacturasEmitidasNuevo()
        {
            // Order matters here. The controls must exist before setScreenId edits the title and
            // PropiedadesIniciales sets images and values. InitializeForm then sets up the grid.
            // Regionalization runs last, with screen code 0600112 and the user's language, so it
            // walks controls that are already created and configured.
            InitializeComponent();
            this.setScreenId();
            this.PropiedadesIniciales();
            this.InitializeForm();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0600112", VelvoRia.LogicaNegocio.DatosUser.Idioma);
        }

        #endregion
        #region Propiedades iniciales

        /// <summary>
        /// Establecemos las propiedades iniciales para los controlados del formulario
        /// </summary>
        private void PropiedadesIniciales()
        {
            //Asignamos las imagenes a los botones
            objZalvovexButtonBuscarCliente.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarEmpresa.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarNivel1.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarNivel2.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarNivel3.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarNivel4.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarObra.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarPartida.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarPresupuesto.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarPromocion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();

            objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();

            //Iniciamos las Denominaciones
            objZalvovexTextEditorDenominacion.Enabled = false;
            // The two name fields are disabled, so they only show names filled in by the search
            // buttons or the code Leave handlers, never typed text.
            objZalvovexTextEditorDenominacion.Text = string.Empty;
            objZalvovexTextEditorDenominacionCliente.Enabled = false;
            objZalvovexTextEditorDenominacionCliente.Text = string.Empty;

            objZalvovexTextEditorCodigo.Text = string.Empty;
            objZalvovexTextEditorCodigoCliente.Text = string.Empty;
            objZalvovexTextEditorCodigoObra.Text = string.Empty;
            objZalvovexTextEditorCodigoPartida.Text = string.Empty;
            objZalvovexTextEditorCodigoPresupuesto.Text = string.Empty;

            //Inicilizamos los DateTime
            objZalvovexDateTimeEditorFDesde.Value = null;
            // Both date editors start with no value. GetDataSet later turns an editor whose
            // DateTime text equals its checked literal into 01/01/0001 before calling the header
            // query.
            objZalvovexDateTimeEditorFHasta.Value = null;

            //Cargamos la información de los combos
            Combos.CargarComboTiposFacturasEmitidasNuevo(objZalvovexComboEditorTipoFactura);
            // Setting the value after the combo is filled fires ValueChanged, which is wired in
            // InitializeComponent. With TODAS, that handler clears the three tab pages, falls into
            // its default branch and leaves the tab control disabled.
            objZalvovexComboEditorTipoFactura.Value = "TODAS";
            Combos.cargarComboTiposPromociones(objZalvovexComboEditorTipo);
            // The promotion-type combo also starts at TODAS. GetDataSet passes its Value text
            // straight into the header query.
            objZalvovexComboEditorTipo.Value = "TODAS";

            //El primer control a tocar
            objZalvovexButtonBuscarEmpresa.Focus();
        }

        #endregion
        #region Inicializar formulario

        /// <summary>
        /// Metodo que se encarga de inicializar todo lo necesario para el 
        /// formulario de consulta de los listados de facturas emitidas.
        /// </summary>
        private void InitializeForm()
        {
            //Asignamos los Error Providers
            this.ConfigurarErrorProviders();

            //Obtenemos la conexion con la base de datos.
            BBDD objBBDDOrathor = BBDDOrathor.GetConexionPrincipal();

            //Asignación del DataSource al grid del formulario.
            objZalvovexGridClassFacturasEmitidas = new ZalvovexGridBaseClass(
                ref objZalvovexWinGridFacturasEmitidas, ref objDataSet, false,
                objBBDDOrathor, new string[] { "" });

            //Establecemos las líneas de cabecera del Grid
            objZalvovexGridClassFacturasEmitidas.setHeaderLines(2);

            #region Grid

            //*********DATOS CABECERA
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("TIPOFACTURA", "Tipo", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            // The last argument places a column in band 0 for header fields or band 1 for detail
            // fields. The keys are column names of the header query and of the Detalle table built
            // by GetEstructura.
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("EMPRESA", "Cod.Empresa", 80, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("NOMBRE_EMPRESA", "Nom.Empresa", 350, 50, 300, 100, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("SERIE", "Serie", 80, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("NUMERO", "Nro.Factura", 80, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("FECHA", "Fecha", 80, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("CLIENTE", "Cod.Cli", 80, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("NOMBRE_CLIENTE", "Nombre Cliente", 350, 50, 300, 100, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("PORRETENCION", "% Ret.", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("TIPO_RETENCION", "Tip.Ret.", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("FORMAPAGO", "F.Pago", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("FORMAPAGONOMBRE", "Nombre", 350, 50, 300, 100, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("OBRA", "Obra", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("PROMOCION", "Promoción", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("PRESUPUESTO", "Presupuesto", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("PARTIDA", "Partida", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("TIPOPROM", "Tip.Prom.", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("CCOSTOS1", "C.Costo1", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("CCOSTOS2", "C.Costo2", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("CCOSTOS3", "C.Costo3", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("CCOSTOS4", "C.Costo4", 100, 50, 100, 10, false, true, true, "Izquierda", 0);

            // These six columns close band 0. TIPO here and Tipo in band 1 are separate keys, one
            // in each band.
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("ESTADO", "Estado", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("TIPO", "Tipo", 100, 50, 100, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("RETENCION", "Retencion", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("BASE", "Base", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("IVA", "I.V.A", 100, 50, 100, 10, false, true, true, "Derecha", 0);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("TOTAL", "Total", 100, 50, 100, 10, false, true, true, "Derecha", 0);

            // Only the date and the four money columns get special formats. PORRETENCION is shown
            // with zero decimals, so a stored 15.00 displays as 15.
            objZalvovexGridClassFacturasEmitidas.setFecha("FECHA", "dd/MM/yyyy");
            objZalvovexGridClassFacturasEmitidas.setMoneda("BASE");
            objZalvovexGridClassFacturasEmitidas.setMoneda("IVA");
            objZalvovexGridClassFacturasEmitidas.setMoneda("TOTAL");
            objZalvovexGridClassFacturasEmitidas.setMoneda("RETENCION");

            objZalvovexGridClassFacturasEmitidas.setDecimal("PORRETENCION", 0);

            //*********DATOS DETALLE
            //--GESTION
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Numero_Linea", "Nro.Linea", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            // One detail band carries both line layouts: Numero_Linea to Albarán_Fecha for one
            // kind, and the _Gestion group below for the other. BeforeRowExpanded hides one group
            // or the other by column position.
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Concepto", "Concepto", 350, 50, 300, 100, false, true, true, "Izquierda", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Retencion_Tipo", "Tip.Ret.", 100, 50, 100, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Cantidad", "Cantidad", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Precio_Unitario", "Precio Unitario", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Total_Linea", "Total Linea", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Tipo", "Tipo I.V.A.", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Numero_Asiento", "Numero Asiento", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Movimiento_Asiento", "Movimiento Asiento", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Albarán_Numero", "Albarán Numero", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Albarán_Fecha", "Albarán Fecha", 100, 50, 100, 10, false, true, true, "Derecha", 1);

            //--FACTURACIÓN ALBARANES
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Numero_Linea_Gestion", "Numero Linea", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            // The _Gestion suffix gives these columns their own keys, so they do not clash with
            // Cantidad, Precio_Unitario and Total_Linea in the same band.
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Codigo_Articulo", "Codigo Articulo", 100, 50, 100, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Cantidad_Gestion", "Cantidad", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Precio_Unitario_Gestion", "Precio Unitario", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Descuento", "Descuento", 100, 50, 100, 10, false, true, true, "Derecha", 1);
            objZalvovexGridClassFacturasEmitidas.InsertarColumnaGrid("Total_Linea_Gestion", "Total Linea", 100, 50, 100, 10, false, true, true, "Derecha", 1);

            objZalvovexGridClassFacturasEmitidas.setMoneda("Precio_Unitario");
            objZalvovexGridClassFacturasEmitidas.setMoneda("Total_Linea");
            objZalvovexGridClassFacturasEmitidas.setMoneda("Precio_Unitario_Gestion");
            objZalvovexGridClassFacturasEmitidas.setMoneda("Descuento");
            objZalvovexGridClassFacturasEmitidas.setMoneda("Total_Linea_Gestion");

            //Bloqueamos la posibilidad de realizar sumarios
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("TIPOFACTURA", false);
            // Summaries are turned off column by column for codes, texts and counts. BASE, IVA,
            // TOTAL and RETENCION in the header, and the money columns in the detail, are left off
            // this list, so whatever summary behaviour the helper allows stays on for them.
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("EMPRESA", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("NOMBRE_EMPRESA", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("SERIE", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("NUMERO", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("FECHA", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("CLIENTE", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("NOMBRE_CLIENTE", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("PORRETENCION", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("TIPO_RETENCION", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("FORMAPAGO", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("FORMAPAGONOMBRE", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("OBRA", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("PROMOCION", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("PRESUPUESTO", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("PARTIDA", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("TIPOPROM", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("CCOSTOS1", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("CCOSTOS2", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("CCOSTOS3", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("CCOSTOS4", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("ESTADO", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("TIPO", false);

            // Id_Detalle is listed here although it gets no InsertarColumnaGrid call. It is still
            // a column of the Detalle table, and BeforeRowExpanded hides it.
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Id_Detalle", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Numero_Linea", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Concepto", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Retencion_Tipo", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Cantidad", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Tipo", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Numero_Asiento", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Movimiento_Asiento", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Albarán_Numero", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Albarán_Fecha", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Numero_Linea_Gestion", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Codigo_Articulo", false);
            objZalvovexGridClassFacturasEmitidas.setPermitirSumarios("Cantidad_Gestion", false);

            //Bloqueamos la posibilidad de la creación y borrado de filas
            objZalvovexGridClassFacturasEmitidas.setPermitirBorradoFilas(false);
            // The listing cannot gain or lose rows through the grid; only loading changes its
            // contents.
            objZalvovexGridClassFacturasEmitidas.setPermitirInsercionFilas(false);

            // The grid starts empty. Data appears only after CargarInformacion calls RefrescarGrid
            // with a loaded DataSet.
            objZalvovexGridClassFacturasEmitidas.VaciarGrid();

            #endregion
            //Asignamos el número del formulario para la consulta de Grids con la 
            //configuración del usuario.
            objZalvovexGridClassFacturasEmitidas.IdFormulario = "0600112";
            // IdFormulario and IdGrid identify this grid for its per-user layout settings. IdGrid
            // is read back from the Tag, so it always equals 0600112-1.
            objZalvovexWinGridFacturasEmitidas.Tag = "0600112-1";

            objZalvovexGridClassFacturasEmitidas.IdGrid = objZalvovexWinGridFacturasEmitidas.Tag.ToString();

            bool existePermisos = false;
            RolOrathor rolEncontrado = null;
            // Roles are read again on every call, because InitializeForm runs both in the
            // constructor and on each load.
            this.roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // The loop stops at the first role that has permission on 0600112. With three roles
            // where only the second qualifies, i runs 0 and 1 and rolEncontrado ends as the second
            // role. An empty role list skips the loop entirely.
            for (int i = 0; i < roles.getSize() && !existePermisos; i++)
            {
                rolEncontrado = roles.getAt(i);
                existePermisos = rolEncontrado.tienePermisos("0600112");
            }

            // The flag is needed because, without a qualifying role, rolEncontrado still holds the
            // last role tried, or null when there were none. In that case IdRol is left
            // unassigned.
            if (existePermisos)
            {
                objZalvovexGridClassFacturasEmitidas.IdRol = rolEncontrado.Codigo;
            }
        }

        /// <summary>
        /// Método que se encarga de instanciar la capa de Core.
        /// </summary>
        /// <returns>Devuelve la capa Core instrumentada.</returns>
        private ICore GetCore()
        {
            // Lazy creation: the first call builds the Core through CoreFactory, and every later
            // call returns that same object.
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

        /// <summary>
        /// Método que se encarga de configurar la iconografía del ErrorProvider.
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            //Error Provider: FHasta
            this.objErrorProviderFHasta.SetIconAlignment(this.objZalvovexDateTimeEditorFHasta, ErrorIconAlignment.MiddleRight);
            // FHasta's icon sits to the right of the editor, 2 pixels away, so it does not cover
            // the date text.
            this.objErrorProviderFHasta.SetIconPadding(this.objZalvovexDateTimeEditorFHasta, 2);

            //Error Provider: Grid
            this.objErrorProviderGridFacturasEmitidas.SetIconAlignment(this.objZalvovexWinGridFacturasEmitidas, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridFacturasEmitidas.SetIconPadding(this.objZalvovexWinGridFacturasEmitidas, 2);
        }

        #endregion

        /// <summary>
        /// Método que comprueba que todos lo valores que son concerniente a los Error Providers
        /// pasan la validación correspondiente
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            BBDD objBBDDOrathor = BBDDOrathor.GetConexionPrincipal();
            DateTime dtFechaDesde = objZalvovexDateTimeEditorFDesde.DateTime;
            DateTime dtFechaHasta = objZalvovexDateTimeEditorFHasta.DateTime;
            // bComprobado starts true and turns false on the first failed check. That flag is what
            // the method returns.
            bool bComprobado = true;

            if (bComprobado)
            {
                // An FHasta equal to the editor's MinDate counts as not entered and fails with the
                // message asking for a Fecha Hasta.
                if (!objZalvovexDateTimeEditorFHasta.DateTime.Equals(objZalvovexDateTimeEditorFHasta.MinDate))
                {
                    // CompareTo <= 0 accepts equal dates. Desde and Hasta on the same day pass and
                    // clear the icon; Desde one day after Hasta sets the message and fails.
                    if (objZalvovexDateTimeEditorFDesde.DateTime.CompareTo(objZalvovexDateTimeEditorFHasta.DateTime) <= 0)
                    {
                        // SetError with an empty string removes any earlier icon from FHasta.
                        objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");
                    }
                    else
                    {
                        objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "La F. Hasta debe ser mayor o igual que la F. Desde");
                        bComprobado = false;
                    }
                }
                else
                {
                    objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "Debe indicar Fecha Hasta");
                    bComprobado = false;
                }
            }

            return bComprobado;
        }

        #region Codigo generado por el Diseñador de Windows Forms
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexComboEditorTipo = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarPartida = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPartida = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPartida = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarPresupuesto = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonBuscarObra = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonBuscarNivel4 = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNivel4 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNivel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNivel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarNivel3 = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNivel3 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNivel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarNivel2 = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNivel2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNivel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarNivel1 = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNivel1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTabControlMenu = new WelriTor.ZalvovexTabControl();
            this.objSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexCheckEditorContabilizada = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexButtonBuscarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDenominacionCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCliente = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFDesde = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorTipoFactura = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipoFactura = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDenominacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objErrorProviderEjercicio = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFHasta = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridFacturasEmitidas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxDatosFacturasEmitidas = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridFacturasEmitidas = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNivel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNivel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNivel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNivel1)).BeginInit();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlMenu)).BeginInit();
            this.objZalvovexTabControlMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacionCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFacturasEmitidas)).BeginInit();
            this.objZalvovexGroupBoxDatosFacturasEmitidas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturasEmitidas)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexComboEditorTipo);
            this.ultraTabPageControl3.Controls.Add(this.zalvovexLabel7);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonBuscarPartida);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexTextEditorCodigoPartida);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexLabelPartida);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonBuscarPresupuesto);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexTextEditorCodigoPresupuesto);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexLabelPresupuesto);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonBuscarPromocion);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexLabelPromocion);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(560, 48);
            // 
            // objZalvovexComboEditorTipo
            // 
            this.objZalvovexComboEditorTipo.Clave = false;
            this.objZalvovexComboEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipo.Location = new System.Drawing.Point(463, 11);
            this.objZalvovexComboEditorTipo.ModificableDiseño = true;
            this.objZalvovexComboEditorTipo.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipo.ModificableVisible = false;
            this.objZalvovexComboEditorTipo.Name = "objZalvovexComboEditorTipo";
            this.objZalvovexComboEditorTipo.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipo.Size = new System.Drawing.Size(83, 21);
            this.objZalvovexComboEditorTipo.SoloLectura = false;
            this.objZalvovexComboEditorTipo.TabIndex = 22;
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(426, 18);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(35, 14);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 21;
            this.zalvovexLabel7.Text = "Tipo";
            // 
            // objZalvovexButtonBuscarPartida
            // 
            this.objZalvovexButtonBuscarPartida.Clave = false;
            this.objZalvovexButtonBuscarPartida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPartida.Location = new System.Drawing.Point(400, 9);
            this.objZalvovexButtonBuscarPartida.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPartida.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPartida.ModificableVisible = true;
            this.objZalvovexButtonBuscarPartida.Name = "objZalvovexButtonBuscarPartida";
            this.objZalvovexButtonBuscarPartida.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPartida.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPartida.SoloLectura = false;
            this.objZalvovexButtonBuscarPartida.TabIndex = 20;
            this.objZalvovexButtonBuscarPartida.Text = "B";
            this.objZalvovexButtonBuscarPartida.Click += new System.EventHandler(this.objZalvovexButtonBuscarPartida_Click);
            // 
            // objZalvovexTextEditorCodigoPartida
            // 
            this.objZalvovexTextEditorCodigoPartida.Clave = false;
            this.objZalvovexTextEditorCodigoPartida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPartida.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoPartida.Location = new System.Drawing.Point(348, 11);
            this.objZalvovexTextEditorCodigoPartida.MaxLength = 10;
            this.objZalvovexTextEditorCodigoPartida.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPartida.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPartida.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPartida.Name = "objZalvovexTextEditorCodigoPartida";
            this.objZalvovexTextEditorCodigoPartida.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPartida.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorCodigoPartida.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPartida.TabIndex = 18;
            this.objZalvovexTextEditorCodigoPartida.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPartida_Leave);
            // 
            // objZalvovexLabelPartida
            // 
            this.objZalvovexLabelPartida.Clave = false;
            this.objZalvovexLabelPartida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPartida.Location = new System.Drawing.Point(302, 18);
            this.objZalvovexLabelPartida.ModificableDiseño = true;
            this.objZalvovexLabelPartida.ModificableHabilitado = true;
            this.objZalvovexLabelPartida.ModificableVisible = true;
            this.objZalvovexLabelPartida.Name = "objZalvovexLabelPartida";
            this.objZalvovexLabelPartida.ZalvovexVisible = true;
            this.objZalvovexLabelPartida.Size = new System.Drawing.Size(44, 14);
            this.objZalvovexLabelPartida.SoloLectura = false;
            this.objZalvovexLabelPartida.TabIndex = 19;
            this.objZalvovexLabelPartida.Text = "Partida :";
            // 
            // objZalvovexButtonBuscarPresupuesto
            // 
            this.objZalvovexButtonBuscarPresupuesto.Clave = false;
            this.objZalvovexButtonBuscarPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPresupuesto.Location = new System.Drawing.Point(276, 9);
            this.objZalvovexButtonBuscarPresupuesto.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPresupuesto.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPresupuesto.ModificableVisible = true;
            this.objZalvovexButtonBuscarPresupuesto.Name = "objZalvovexButtonBuscarPresupuesto";
            this.objZalvovexButtonBuscarPresupuesto.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPresupuesto.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPresupuesto.SoloLectura = false;
            this.objZalvovexButtonBuscarPresupuesto.TabIndex = 17;
            this.objZalvovexButtonBuscarPresupuesto.Text = "B";
            this.objZalvovexButtonBuscarPresupuesto.Click += new System.EventHandler(this.objZalvovexButtonBuscarPresupuesto_Click);
            // 
            // objZalvovexTextEditorCodigoPresupuesto
            // 
            this.objZalvovexTextEditorCodigoPresupuesto.Clave = false;
            this.objZalvovexTextEditorCodigoPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPresupuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoPresupuesto.Location = new System.Drawing.Point(224, 11);
            this.objZalvovexTextEditorCodigoPresupuesto.MaxLength = 10;
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPresupuesto.Name = "objZalvovexTextEditorCodigoPresupuesto";
            this.objZalvovexTextEditorCodigoPresupuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPresupuesto.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorCodigoPresupuesto.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPresupuesto.TabIndex = 15;
            this.objZalvovexTextEditorCodigoPresupuesto.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPresupuesto_Leave);
            // 
            // objZalvovexLabelPresupuesto
            // 
            this.objZalvovexLabelPresupuesto.Clave = false;
            this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(148, 18);
            this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
            this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPresupuesto.ModificableVisible = true;
            this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
            this.objZalvovexLabelPresupuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(74, 14);
            this.objZalvovexLabelPresupuesto.SoloLectura = false;
            this.objZalvovexLabelPresupuesto.TabIndex = 16;
            this.objZalvovexLabelPresupuesto.Text = "Presupuesto";
            // 
            // objZalvovexButtonBuscarPromocion
            // 
            this.objZalvovexButtonBuscarPromocion.Clave = false;
            this.objZalvovexButtonBuscarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPromocion.Location = new System.Drawing.Point(122, 9);
            this.objZalvovexButtonBuscarPromocion.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPromocion.ModificableVisible = true;
            this.objZalvovexButtonBuscarPromocion.Name = "objZalvovexButtonBuscarPromocion";
            this.objZalvovexButtonBuscarPromocion.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPromocion.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPromocion.SoloLectura = false;
            this.objZalvovexButtonBuscarPromocion.TabIndex = 14;
            this.objZalvovexButtonBuscarPromocion.Text = "B";
            this.objZalvovexButtonBuscarPromocion.Click += new System.EventHandler(this.objZalvovexButtonBuscarPromocion_Click);
            // 
            // objZalvovexTextEditorCodigoPromocion
            // 
            this.objZalvovexTextEditorCodigoPromocion.Clave = false;
            this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(70, 11);
            this.objZalvovexTextEditorCodigoPromocion.MaxLength = 10;
            this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
            this.objZalvovexTextEditorCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPromocion.TabIndex = 12;
            this.objZalvovexTextEditorCodigoPromocion.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPromocion_Leave);
            // 
            // objZalvovexLabelPromocion
            // 
            this.objZalvovexLabelPromocion.Clave = false;
            this.objZalvovexLabelPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPromocion.Location = new System.Drawing.Point(3, 18);
            this.objZalvovexLabelPromocion.ModificableDiseño = true;
            this.objZalvovexLabelPromocion.ModificableHabilitado = true;
            this.objZalvovexLabelPromocion.ModificableVisible = true;
            this.objZalvovexLabelPromocion.Name = "objZalvovexLabelPromocion";
            this.objZalvovexLabelPromocion.ZalvovexVisible = true;
            this.objZalvovexLabelPromocion.Size = new System.Drawing.Size(65, 14);
            this.objZalvovexLabelPromocion.SoloLectura = false;
            this.objZalvovexLabelPromocion.TabIndex = 13;
            this.objZalvovexLabelPromocion.Text = "Promoción";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexButtonBuscarObra);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexLabelObra);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(560, 48);
            // 
            // objZalvovexButtonBuscarObra
            // 
            this.objZalvovexButtonBuscarObra.Clave = false;
            this.objZalvovexButtonBuscarObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarObra.Location = new System.Drawing.Point(108, 12);
            this.objZalvovexButtonBuscarObra.ModificableDiseño = true;
            this.objZalvovexButtonBuscarObra.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarObra.ModificableVisible = true;
            this.objZalvovexButtonBuscarObra.Name = "objZalvovexButtonBuscarObra";
            this.objZalvovexButtonBuscarObra.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarObra.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarObra.SoloLectura = false;
            this.objZalvovexButtonBuscarObra.TabIndex = 17;
            this.objZalvovexButtonBuscarObra.Text = "B";
            this.objZalvovexButtonBuscarObra.Click += new System.EventHandler(this.objZalvovexButtonBuscarObra_Click);
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(53, 14);
            this.objZalvovexTextEditorCodigoObra.MaxLength = 10;
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 15;
            this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
            // 
            // objZalvovexLabelObra
            // 
            this.objZalvovexLabelObra.Clave = false;
            this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObra.Location = new System.Drawing.Point(11, 17);
            this.objZalvovexLabelObra.ModificableDiseño = true;
            this.objZalvovexLabelObra.ModificableHabilitado = true;
            this.objZalvovexLabelObra.ModificableVisible = true;
            this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
            this.objZalvovexLabelObra.ZalvovexVisible = true;
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(37, 18);
            this.objZalvovexLabelObra.SoloLectura = false;
            this.objZalvovexLabelObra.TabIndex = 16;
            this.objZalvovexLabelObra.Text = "Obra";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonBuscarNivel4);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexTextEditorNivel4);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelNivel4);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelNivel1);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonBuscarNivel3);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexTextEditorNivel3);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelNivel3);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonBuscarNivel2);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexTextEditorNivel2);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelNivel2);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonBuscarNivel1);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexTextEditorNivel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(560, 48);
            // 
            // objZalvovexButtonBuscarNivel4
            // 
            this.objZalvovexButtonBuscarNivel4.Clave = false;
            this.objZalvovexButtonBuscarNivel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarNivel4.Location = new System.Drawing.Point(511, 12);
            this.objZalvovexButtonBuscarNivel4.ModificableDiseño = true;
            this.objZalvovexButtonBuscarNivel4.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarNivel4.ModificableVisible = true;
            this.objZalvovexButtonBuscarNivel4.Name = "objZalvovexButtonBuscarNivel4";
            this.objZalvovexButtonBuscarNivel4.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarNivel4.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarNivel4.SoloLectura = false;
            this.objZalvovexButtonBuscarNivel4.TabIndex = 32;
            this.objZalvovexButtonBuscarNivel4.Text = "B";
            this.objZalvovexButtonBuscarNivel4.Click += new System.EventHandler(this.objZalvovexButtonBuscarNivel4_Click);
            // 
            // objZalvovexTextEditorNivel4
            // 
            this.objZalvovexTextEditorNivel4.Clave = false;
            this.objZalvovexTextEditorNivel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNivel4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNivel4.Location = new System.Drawing.Point(454, 14);
            this.objZalvovexTextEditorNivel4.MaxLength = 10;
            this.objZalvovexTextEditorNivel4.ModificableDiseño = true;
            this.objZalvovexTextEditorNivel4.ModificableHabilitado = true;
            this.objZalvovexTextEditorNivel4.ModificableVisible = false;
            this.objZalvovexTextEditorNivel4.Name = "objZalvovexTextEditorNivel4";
            this.objZalvovexTextEditorNivel4.ZalvovexVisible = true;
            this.objZalvovexTextEditorNivel4.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorNivel4.SoloLectura = false;
            this.objZalvovexTextEditorNivel4.TabIndex = 30;
            this.objZalvovexTextEditorNivel4.Leave += new System.EventHandler(this.objZalvovexTextEditorNivel4_Leave);
            // 
            // objZalvovexLabelNivel4
            // 
            this.objZalvovexLabelNivel4.AutoSize = true;
            this.objZalvovexLabelNivel4.Clave = false;
            this.objZalvovexLabelNivel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNivel4.Location = new System.Drawing.Point(408, 21);
            this.objZalvovexLabelNivel4.ModificableDiseño = true;
            this.objZalvovexLabelNivel4.ModificableHabilitado = true;
            this.objZalvovexLabelNivel4.ModificableVisible = true;
            this.objZalvovexLabelNivel4.Name = "objZalvovexLabelNivel4";
            this.objZalvovexLabelNivel4.ZalvovexVisible = true;
            this.objZalvovexLabelNivel4.Size = new System.Drawing.Size(39, 14);
            this.objZalvovexLabelNivel4.SoloLectura = false;
            this.objZalvovexLabelNivel4.TabIndex = 31;
            this.objZalvovexLabelNivel4.Text = "Nivel 4";
            // 
            // objZalvovexLabelNivel1
            // 
            this.objZalvovexLabelNivel1.AutoSize = true;
            this.objZalvovexLabelNivel1.Clave = false;
            this.objZalvovexLabelNivel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNivel1.Location = new System.Drawing.Point(6, 21);
            this.objZalvovexLabelNivel1.ModificableDiseño = true;
            this.objZalvovexLabelNivel1.ModificableHabilitado = true;
            this.objZalvovexLabelNivel1.ModificableVisible = true;
            this.objZalvovexLabelNivel1.Name = "objZalvovexLabelNivel1";
            this.objZalvovexLabelNivel1.ZalvovexVisible = true;
            this.objZalvovexLabelNivel1.Size = new System.Drawing.Size(39, 14);
            this.objZalvovexLabelNivel1.SoloLectura = false;
            this.objZalvovexLabelNivel1.TabIndex = 22;
            this.objZalvovexLabelNivel1.Text = "Nivel 1";
            // 
            // objZalvovexButtonBuscarNivel3
            // 
            this.objZalvovexButtonBuscarNivel3.Clave = false;
            this.objZalvovexButtonBuscarNivel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarNivel3.Location = new System.Drawing.Point(377, 12);
            this.objZalvovexButtonBuscarNivel3.ModificableDiseño = true;
            this.objZalvovexButtonBuscarNivel3.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarNivel3.ModificableVisible = true;
            this.objZalvovexButtonBuscarNivel3.Name = "objZalvovexButtonBuscarNivel3";
            this.objZalvovexButtonBuscarNivel3.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarNivel3.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarNivel3.SoloLectura = false;
            this.objZalvovexButtonBuscarNivel3.TabIndex = 29;
            this.objZalvovexButtonBuscarNivel3.Text = "B";
            this.objZalvovexButtonBuscarNivel3.Click += new System.EventHandler(this.objZalvovexButtonBuscarNivel3_Click);
            // 
            // objZalvovexTextEditorNivel3
            // 
            this.objZalvovexTextEditorNivel3.Clave = false;
            this.objZalvovexTextEditorNivel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNivel3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNivel3.Location = new System.Drawing.Point(320, 14);
            this.objZalvovexTextEditorNivel3.MaxLength = 10;
            this.objZalvovexTextEditorNivel3.ModificableDiseño = true;
            this.objZalvovexTextEditorNivel3.ModificableHabilitado = true;
            this.objZalvovexTextEditorNivel3.ModificableVisible = false;
            this.objZalvovexTextEditorNivel3.Name = "objZalvovexTextEditorNivel3";
            this.objZalvovexTextEditorNivel3.ZalvovexVisible = true;
            this.objZalvovexTextEditorNivel3.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorNivel3.SoloLectura = false;
            this.objZalvovexTextEditorNivel3.TabIndex = 27;
            this.objZalvovexTextEditorNivel3.Leave += new System.EventHandler(this.objZalvovexTextEditorNivel3_Leave);
            // 
            // objZalvovexLabelNivel3
            // 
            this.objZalvovexLabelNivel3.AutoSize = true;
            this.objZalvovexLabelNivel3.Clave = false;
            this.objZalvovexLabelNivel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNivel3.Location = new System.Drawing.Point(274, 21);
            this.objZalvovexLabelNivel3.ModificableDiseño = true;
            this.objZalvovexLabelNivel3.ModificableHabilitado = true;
            this.objZalvovexLabelNivel3.ModificableVisible = true;
            this.objZalvovexLabelNivel3.Name = "objZalvovexLabelNivel3";
            this.objZalvovexLabelNivel3.ZalvovexVisible = true;
            this.objZalvovexLabelNivel3.Size = new System.Drawing.Size(39, 14);
            this.objZalvovexLabelNivel3.SoloLectura = false;
            this.objZalvovexLabelNivel3.TabIndex = 28;
            this.objZalvovexLabelNivel3.Text = "Nivel 3";
            // 
            // objZalvovexButtonBuscarNivel2
            // 
            this.objZalvovexButtonBuscarNivel2.Clave = false;
            this.objZalvovexButtonBuscarNivel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarNivel2.Location = new System.Drawing.Point(243, 12);
            this.objZalvovexButtonBuscarNivel2.ModificableDiseño = true;
            this.objZalvovexButtonBuscarNivel2.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarNivel2.ModificableVisible = true;
            this.objZalvovexButtonBuscarNivel2.Name = "objZalvovexButtonBuscarNivel2";
            this.objZalvovexButtonBuscarNivel2.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarNivel2.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarNivel2.SoloLectura = false;
            this.objZalvovexButtonBuscarNivel2.TabIndex = 26;
            this.objZalvovexButtonBuscarNivel2.Text = "B";
            this.objZalvovexButtonBuscarNivel2.Click += new System.EventHandler(this.objZalvovexButtonBuscarNivel2_Click);
            // 
            // objZalvovexTextEditorNivel2
            // 
            this.objZalvovexTextEditorNivel2.Clave = false;
            this.objZalvovexTextEditorNivel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNivel2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNivel2.Location = new System.Drawing.Point(186, 14);
            this.objZalvovexTextEditorNivel2.MaxLength = 10;
            this.objZalvovexTextEditorNivel2.ModificableDiseño = true;
            this.objZalvovexTextEditorNivel2.ModificableHabilitado = true;
            this.objZalvovexTextEditorNivel2.ModificableVisible = false;
            this.objZalvovexTextEditorNivel2.Name = "objZalvovexTextEditorNivel2";
            this.objZalvovexTextEditorNivel2.ZalvovexVisible = true;
            this.objZalvovexTextEditorNivel2.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorNivel2.SoloLectura = false;
            this.objZalvovexTextEditorNivel2.TabIndex = 24;
            this.objZalvovexTextEditorNivel2.Leave += new System.EventHandler(this.objZalvovexTextEditorNivel2_Leave);
            // 
            // objZalvovexLabelNivel2
            // 
            this.objZalvovexLabelNivel2.AutoSize = true;
            this.objZalvovexLabelNivel2.Clave = false;
            this.objZalvovexLabelNivel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNivel2.Location = new System.Drawing.Point(140, 21);
            this.objZalvovexLabelNivel2.ModificableDiseño = true;
            this.objZalvovexLabelNivel2.ModificableHabilitado = true;
            this.objZalvovexLabelNivel2.ModificableVisible = true;
            this.objZalvovexLabelNivel2.Name = "objZalvovexLabelNivel2";
            this.objZalvovexLabelNivel2.ZalvovexVisible = true;
            this.objZalvovexLabelNivel2.Size = new System.Drawing.Size(39, 14);
            this.objZalvovexLabelNivel2.SoloLectura = false;
            this.objZalvovexLabelNivel2.TabIndex = 25;
            this.objZalvovexLabelNivel2.Text = "Nivel 2";
            // 
            // objZalvovexButtonBuscarNivel1
            // 
            this.objZalvovexButtonBuscarNivel1.Clave = false;
            this.objZalvovexButtonBuscarNivel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarNivel1.Location = new System.Drawing.Point(109, 12);
            this.objZalvovexButtonBuscarNivel1.ModificableDiseño = true;
            this.objZalvovexButtonBuscarNivel1.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarNivel1.ModificableVisible = true;
            this.objZalvovexButtonBuscarNivel1.Name = "objZalvovexButtonBuscarNivel1";
            this.objZalvovexButtonBuscarNivel1.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarNivel1.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarNivel1.SoloLectura = false;
            this.objZalvovexButtonBuscarNivel1.TabIndex = 23;
            this.objZalvovexButtonBuscarNivel1.Text = "B";
            this.objZalvovexButtonBuscarNivel1.Click += new System.EventHandler(this.objZalvovexButtonBuscarNivel1_Click);
            // 
            // objZalvovexTextEditorNivel1
            // 
            this.objZalvovexTextEditorNivel1.Clave = false;
            this.objZalvovexTextEditorNivel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNivel1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNivel1.Location = new System.Drawing.Point(52, 14);
            this.objZalvovexTextEditorNivel1.MaxLength = 10;
            this.objZalvovexTextEditorNivel1.ModificableDiseño = true;
            this.objZalvovexTextEditorNivel1.ModificableHabilitado = true;
            this.objZalvovexTextEditorNivel1.ModificableVisible = false;
            this.objZalvovexTextEditorNivel1.Name = "objZalvovexTextEditorNivel1";
            this.objZalvovexTextEditorNivel1.ZalvovexVisible = true;
            this.objZalvovexTextEditorNivel1.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorNivel1.SoloLectura = false;
            this.objZalvovexTextEditorNivel1.TabIndex = 21;
            this.objZalvovexTextEditorNivel1.Leave += new System.EventHandler(this.objZalvovexTextEditorNivel1_Leave);
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxFiltros.AutoSize = true;
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTabControlMenu);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexCheckEditorContabilizada);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarCliente);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorDenominacionCliente);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigoCliente);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelCliente);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeEditorFHasta);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelFHasta);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeEditorFDesde);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelFDesde);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexComboEditorTipoFactura);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelTipoFactura);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorDenominacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonRefrescar);
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(8, 4);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(737, 195);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 0;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Filtros";
            // 
            // objZalvovexTabControlMenu
            // 
            this.objZalvovexTabControlMenu.Clave = false;
            this.objZalvovexTabControlMenu.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlMenu.Controls.Add(this.objSharedControlsPage);
            this.objZalvovexTabControlMenu.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabControlMenu.Controls.Add(this.ultraTabPageControl4);
            this.objZalvovexTabControlMenu.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControlMenu.Location = new System.Drawing.Point(17, 102);
            this.objZalvovexTabControlMenu.ModificableDiseño = true;
            this.objZalvovexTabControlMenu.ModificableHabilitado = true;
            this.objZalvovexTabControlMenu.ModificableVisible = true;
            this.objZalvovexTabControlMenu.Name = "objZalvovexTabControlMenu";
            this.objZalvovexTabControlMenu.SharedControlsPage = this.objSharedControlsPage;
            this.objZalvovexTabControlMenu.ZalvovexVisible = true;
            this.objZalvovexTabControlMenu.Size = new System.Drawing.Size(564, 74);
            this.objZalvovexTabControlMenu.SoloLectura = false;
            this.objZalvovexTabControlMenu.TabIndex = 24;
            ultraTab1.Key = "0";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Promoción";
            ultraTab2.Key = "1";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Obra";
            ultraTab3.AllowMoving = Infragistics.Win.DefaultableBoolean.True;
            ultraTab3.Key = "2";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Centro de Costo";
            this.objZalvovexTabControlMenu.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // objSharedControlsPage
            // 
            this.objSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
            this.objSharedControlsPage.Name = "objSharedControlsPage";
            this.objSharedControlsPage.Size = new System.Drawing.Size(560, 48);
            // 
            // objZalvovexCheckEditorContabilizada
            // 
            this.objZalvovexCheckEditorContabilizada.Clave = false;
            this.objZalvovexCheckEditorContabilizada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorContabilizada.Location = new System.Drawing.Point(398, 82);
            this.objZalvovexCheckEditorContabilizada.ModificableDiseño = true;
            this.objZalvovexCheckEditorContabilizada.ModificableHabilitado = true;
            this.objZalvovexCheckEditorContabilizada.ModificableVisible = true;
            this.objZalvovexCheckEditorContabilizada.Name = "objZalvovexCheckEditorContabilizada";
            this.objZalvovexCheckEditorContabilizada.ZalvovexVisible = true;
            this.objZalvovexCheckEditorContabilizada.Size = new System.Drawing.Size(170, 14);
            this.objZalvovexCheckEditorContabilizada.SoloLectura = false;
            this.objZalvovexCheckEditorContabilizada.TabIndex = 23;
            this.objZalvovexCheckEditorContabilizada.Text = "Solo Facturas Contabilizadas";
            // 
            // objZalvovexButtonBuscarCliente
            // 
            this.objZalvovexButtonBuscarCliente.Clave = false;
            this.objZalvovexButtonBuscarCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarCliente.Location = new System.Drawing.Point(167, 73);
            this.objZalvovexButtonBuscarCliente.ModificableDiseño = true;
            this.objZalvovexButtonBuscarCliente.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarCliente.ModificableVisible = true;
            this.objZalvovexButtonBuscarCliente.Name = "objZalvovexButtonBuscarCliente";
            this.objZalvovexButtonBuscarCliente.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarCliente.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarCliente.SoloLectura = false;
            this.objZalvovexButtonBuscarCliente.TabIndex = 21;
            this.objZalvovexButtonBuscarCliente.Text = "B";
            this.objZalvovexButtonBuscarCliente.Click += new System.EventHandler(this.objZalvovexButtonBuscarCliente_Click);
            // 
            // objZalvovexTextEditorDenominacionCliente
            // 
            this.objZalvovexTextEditorDenominacionCliente.Clave = false;
            this.objZalvovexTextEditorDenominacionCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDenominacionCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDenominacionCliente.Location = new System.Drawing.Point(194, 75);
            this.objZalvovexTextEditorDenominacionCliente.MaxLength = 30;
            this.objZalvovexTextEditorDenominacionCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorDenominacionCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorDenominacionCliente.ModificableVisible = false;
            this.objZalvovexTextEditorDenominacionCliente.Name = "objZalvovexTextEditorDenominacionCliente";
            this.objZalvovexTextEditorDenominacionCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorDenominacionCliente.Size = new System.Drawing.Size(186, 21);
            this.objZalvovexTextEditorDenominacionCliente.SoloLectura = false;
            this.objZalvovexTextEditorDenominacionCliente.TabIndex = 22;
            // 
            // objZalvovexTextEditorCodigoCliente
            // 
            this.objZalvovexTextEditorCodigoCliente.Clave = false;
            this.objZalvovexTextEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoCliente.Location = new System.Drawing.Point(107, 75);
            this.objZalvovexTextEditorCodigoCliente.MaxLength = 10;
            this.objZalvovexTextEditorCodigoCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCliente.Name = "objZalvovexTextEditorCodigoCliente";
            this.objZalvovexTextEditorCodigoCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoCliente.Size = new System.Drawing.Size(57, 21);
            this.objZalvovexTextEditorCodigoCliente.SoloLectura = false;
            this.objZalvovexTextEditorCodigoCliente.TabIndex = 19;
            this.objZalvovexTextEditorCodigoCliente.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoCliente_Leave);
            // 
            // objZalvovexLabelCliente
            // 
            this.objZalvovexLabelCliente.AutoSize = true;
            this.objZalvovexLabelCliente.Clave = false;
            this.objZalvovexLabelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCliente.Location = new System.Drawing.Point(19, 82);
            this.objZalvovexLabelCliente.ModificableDiseño = true;
            this.objZalvovexLabelCliente.ModificableHabilitado = true;
            this.objZalvovexLabelCliente.ModificableVisible = true;
            this.objZalvovexLabelCliente.Name = "objZalvovexLabelCliente";
            this.objZalvovexLabelCliente.ZalvovexVisible = true;
            this.objZalvovexLabelCliente.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelCliente.SoloLectura = false;
            this.objZalvovexLabelCliente.TabIndex = 20;
            this.objZalvovexLabelCliente.Text = "Cliente";
            // 
            // objZalvovexDateTimeEditorFHasta
            // 
            this.objZalvovexDateTimeEditorFHasta.Clave = false;
            this.objZalvovexDateTimeEditorFHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFHasta.Location = new System.Drawing.Point(480, 45);
            this.objZalvovexDateTimeEditorFHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFHasta.Name = "objZalvovexDateTimeEditorFHasta";
            this.objZalvovexDateTimeEditorFHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFHasta.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFHasta.TabIndex = 16;
            // 
            // objZalvovexLabelFHasta
            // 
            this.objZalvovexLabelFHasta.Clave = false;
            this.objZalvovexLabelFHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFHasta.Location = new System.Drawing.Point(428, 52);
            this.objZalvovexLabelFHasta.ModificableDiseño = true;
            this.objZalvovexLabelFHasta.ModificableHabilitado = true;
            this.objZalvovexLabelFHasta.ModificableVisible = true;
            this.objZalvovexLabelFHasta.Name = "objZalvovexLabelFHasta";
            this.objZalvovexLabelFHasta.ZalvovexVisible = true;
            this.objZalvovexLabelFHasta.Size = new System.Drawing.Size(41, 14);
            this.objZalvovexLabelFHasta.SoloLectura = false;
            this.objZalvovexLabelFHasta.TabIndex = 18;
            this.objZalvovexLabelFHasta.Text = "Hasta";
            // 
            // objZalvovexDateTimeEditorFDesde
            // 
            this.objZalvovexDateTimeEditorFDesde.Clave = false;
            this.objZalvovexDateTimeEditorFDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFDesde.Location = new System.Drawing.Point(334, 45);
            this.objZalvovexDateTimeEditorFDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFDesde.Name = "objZalvovexDateTimeEditorFDesde";
            this.objZalvovexDateTimeEditorFDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFDesde.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorFDesde.TabIndex = 15;
            // 
            // objZalvovexLabelFDesde
            // 
            this.objZalvovexLabelFDesde.Clave = false;
            this.objZalvovexLabelFDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFDesde.Location = new System.Drawing.Point(284, 52);
            this.objZalvovexLabelFDesde.ModificableDiseño = true;
            this.objZalvovexLabelFDesde.ModificableHabilitado = true;
            this.objZalvovexLabelFDesde.ModificableVisible = true;
            this.objZalvovexLabelFDesde.Name = "objZalvovexLabelFDesde";
            this.objZalvovexLabelFDesde.ZalvovexVisible = true;
            this.objZalvovexLabelFDesde.Size = new System.Drawing.Size(44, 14);
            this.objZalvovexLabelFDesde.SoloLectura = false;
            this.objZalvovexLabelFDesde.TabIndex = 17;
            this.objZalvovexLabelFDesde.Text = "Desde";
            // 
            // objZalvovexComboEditorTipoFactura
            // 
            this.objZalvovexComboEditorTipoFactura.Clave = false;
            this.objZalvovexComboEditorTipoFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoFactura.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoFactura.Location = new System.Drawing.Point(107, 48);
            this.objZalvovexComboEditorTipoFactura.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoFactura.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoFactura.ModificableVisible = false;
            this.objZalvovexComboEditorTipoFactura.Name = "objZalvovexComboEditorTipoFactura";
            this.objZalvovexComboEditorTipoFactura.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoFactura.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditorTipoFactura.SoloLectura = false;
            this.objZalvovexComboEditorTipoFactura.TabIndex = 14;
            this.objZalvovexComboEditorTipoFactura.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorTipoFactura_ValueChanged);
            // 
            // objZalvovexLabelTipoFactura
            // 
            this.objZalvovexLabelTipoFactura.AutoSize = true;
            this.objZalvovexLabelTipoFactura.Clave = false;
            this.objZalvovexLabelTipoFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoFactura.Location = new System.Drawing.Point(19, 52);
            this.objZalvovexLabelTipoFactura.ModificableDiseño = true;
            this.objZalvovexLabelTipoFactura.ModificableHabilitado = true;
            this.objZalvovexLabelTipoFactura.ModificableVisible = true;
            this.objZalvovexLabelTipoFactura.Name = "objZalvovexLabelTipoFactura";
            this.objZalvovexLabelTipoFactura.ZalvovexVisible = true;
            this.objZalvovexLabelTipoFactura.Size = new System.Drawing.Size(83, 14);
            this.objZalvovexLabelTipoFactura.SoloLectura = false;
            this.objZalvovexLabelTipoFactura.TabIndex = 13;
            this.objZalvovexLabelTipoFactura.Text = "Tipo de Factura";
            // 
            // objZalvovexButtonBuscarEmpresa
            // 
            this.objZalvovexButtonBuscarEmpresa.Clave = false;
            this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(167, 15);
            this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
            this.objZalvovexButtonBuscarEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
            this.objZalvovexButtonBuscarEmpresa.TabIndex = 11;
            this.objZalvovexButtonBuscarEmpresa.Text = "B";
            this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
            // 
            // objZalvovexTextEditorDenominacion
            // 
            this.objZalvovexTextEditorDenominacion.Clave = false;
            this.objZalvovexTextEditorDenominacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDenominacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDenominacion.Location = new System.Drawing.Point(194, 17);
            this.objZalvovexTextEditorDenominacion.MaxLength = 30;
            this.objZalvovexTextEditorDenominacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDenominacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDenominacion.ModificableVisible = false;
            this.objZalvovexTextEditorDenominacion.Name = "objZalvovexTextEditorDenominacion";
            this.objZalvovexTextEditorDenominacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDenominacion.Size = new System.Drawing.Size(374, 21);
            this.objZalvovexTextEditorDenominacion.SoloLectura = false;
            this.objZalvovexTextEditorDenominacion.TabIndex = 12;
            // 
            // objZalvovexTextEditorCodigo
            // 
            this.objZalvovexTextEditorCodigo.Clave = false;
            this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(107, 17);
            this.objZalvovexTextEditorCodigo.MaxLength = 10;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(57, 21);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 9;
            this.objZalvovexTextEditorCodigo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigo_Leave);
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.AutoSize = true;
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(19, 24);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(49, 14);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 10;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(605, 15);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 0;
            this.objZalvovexButtonRefrescar.Text = "Refrescar (F5)";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonActualizar_Click);
            // 
            // objErrorProviderEjercicio
            // 
            this.objErrorProviderEjercicio.ContainerControl = this;
            // 
            // objErrorProviderFHasta
            // 
            this.objErrorProviderFHasta.ContainerControl = this;
            // 
            // objErrorProviderGridFacturasEmitidas
            // 
            this.objErrorProviderGridFacturasEmitidas.ContainerControl = this;
            // 
            // objZalvovexGroupBoxDatosFacturasEmitidas
            // 
            this.objZalvovexGroupBoxDatosFacturasEmitidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxDatosFacturasEmitidas.Clave = false;
            this.objZalvovexGroupBoxDatosFacturasEmitidas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosFacturasEmitidas.Controls.Add(this.objZalvovexWinGridFacturasEmitidas);
            this.objZalvovexGroupBoxDatosFacturasEmitidas.Location = new System.Drawing.Point(8, 195);
            this.objZalvovexGroupBoxDatosFacturasEmitidas.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosFacturasEmitidas.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosFacturasEmitidas.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosFacturasEmitidas.Name = "objZalvovexGroupBoxDatosFacturasEmitidas";
            this.objZalvovexGroupBoxDatosFacturasEmitidas.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosFacturasEmitidas.Size = new System.Drawing.Size(737, 412);
            this.objZalvovexGroupBoxDatosFacturasEmitidas.SoloLectura = false;
            this.objZalvovexGroupBoxDatosFacturasEmitidas.TabIndex = 6;
            this.objZalvovexGroupBoxDatosFacturasEmitidas.TabStop = false;
            this.objZalvovexGroupBoxDatosFacturasEmitidas.Text = "Datos";
            // 
            // objZalvovexWinGridFacturasEmitidas
            // 
            this.objZalvovexWinGridFacturasEmitidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridFacturasEmitidas.Clave = false;
            this.objZalvovexWinGridFacturasEmitidas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridFacturasEmitidas.Location = new System.Drawing.Point(8, 19);
            this.objZalvovexWinGridFacturasEmitidas.ModificableDiseño = true;
            this.objZalvovexWinGridFacturasEmitidas.ModificableHabilitado = true;
            this.objZalvovexWinGridFacturasEmitidas.ModificableVisible = false;
            this.objZalvovexWinGridFacturasEmitidas.Name = "objZalvovexWinGridFacturasEmitidas";
            this.objZalvovexWinGridFacturasEmitidas.ZalvovexVisible = true;
            this.objZalvovexWinGridFacturasEmitidas.Size = new System.Drawing.Size(723, 387);
            this.objZalvovexWinGridFacturasEmitidas.SoloLectura = false;
            this.objZalvovexWinGridFacturasEmitidas.TabIndex = 0;
            this.objZalvovexWinGridFacturasEmitidas.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.objZalvovexWinGridFacturasEmitidas_BeforeRowExpanded);
            // 
            // FormListadoFacturasEmitidasNuevo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(757, 619);
            this.Controls.Add(this.objZalvovexGroupBoxDatosFacturasEmitidas);
            this.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.Name = "FormListadoFacturasEmitidasNuevo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Listado de Facturas Emitidas";
            this.Closed += new System.EventHandler(this.FormListadoFacturasEmitidasNuevo_Closed);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNivel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNivel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNivel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNivel1)).EndInit();
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlMenu)).EndInit();
            this.objZalvovexTabControlMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacionCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEjercicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFacturasEmitidas)).EndInit();
            this.objZalvovexGroupBoxDatosFacturasEmitidas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturasEmitidas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void objZalvovexButtonBuscarEmpresa_Click(object sender, EventArgs e)
        {
            try
            {
                // The search returns a table. When it is empty, both fields stay as they were.
                // Otherwise row 0 supplies the code from column 0 and the name from column 1.
                DataTable objDataTable = Busquedas.Empresas();
                if (objDataTable.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigo.Text = Convert.ToString(objDataTable.Rows[0][0]);
                    objZalvovexTextEditorDenominacion.Text = Convert.ToString(objDataTable.Rows[0][1]);
                }
            }
            catch (BrariTorException zalvovexException)
            {
                // C# requires the BrariTorException catch to come before the general Exception
                // catch. Either way, the error is shown in a modal FormException and the fields
                // are left as they were.
                FormException formException = new FormException(zalvovexException);
                formException.ShowDialog();
            }
            catch (Exception exception)
            {
                FormException formException = new FormException(exception);
                formException.ShowDialog();
            }
        }

        private void objZalvovexButtonActualizar_Click(object sender, System.EventArgs e)
        {
            // Same load as the F5 key.
            this.CargarInformacion();
        }

        private void CargarInformacion()
        {
            // The company code is captured, trimmed, before the query runs. GetDataSet itself
            // sends the untrimmed text of the same editor.
            this.Empresas = objZalvovexTextEditorCodigo.Text.Trim();

            try
            {
                // The animation object comes from the main menu form's active animation. It starts
                // before the queries and stops only after the grid refresh.
                Animacion animacion = new Animacion(((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                animacion.IniciarAnimacion();

                // The wait cursor covers the queries and the grid rebuild, and goes back to
                // default once the grid is refreshed.
                Cursor.Current = Cursors.WaitCursor;
                // Order matters. GetDataSet first replaces objDataSet, InitializeForm then builds
                // a new grid helper bound by ref to that new DataSet and resets columns and role,
                // and RefrescarGrid pushes the data into the grid.
                this.GetDataSet();
                this.InitializeForm();
                objZalvovexGridClassFacturasEmitidas.RefrescarGrid(objDataSet);
                Cursor.Current = Cursors.Default;

                animacion.DetenerAnimacion();
            }
            catch (BrariTorException zalvovexException)
            {
                // A failure in any step lands here, for example a non-numeric NUMERO reaching
                // int.Parse in GetDataSet. It is shown in FormException, and the remaining lines
                // of the try block do not run.
                FormException formException = new FormException(zalvovexException);
                formException.ShowDialog();
            }
            catch (Exception exception)
            {
                FormException formException = new FormException(exception);
                formException.ShowDialog();
            }
        }

        private void objZalvovexDateTimeEditorFDesde_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Entering either date editor clears the FHasta icon, so an old message does not stay
            // while the user edits.
            objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");
        }

        private void objZalvovexDateTimeEditorFHasta_AfterEnterEditMode(object sender, EventArgs e)
        {
            // The error only lives on FHasta, so both editors clear that one provider.
            objErrorProviderFHasta.SetError(objZalvovexDateTimeEditorFHasta, "");
        }

        private void objZalvovexDateTimeEditorFDesde_Leave(object sender, EventArgs e)
        {
            // FHasta becomes fifteen days after FDesde, replacing whatever it held: a Desde on day
            // 1 of a month gives day 16. AddDays carries across month and year ends.
            objZalvovexDateTimeEditorFHasta.DateTime = objZalvovexDateTimeEditorFDesde.DateTime.AddDays(15);
        }

        private void objZalvovexButtonBuscarCliente_Click(object sender, EventArgs e)
        {
            // An empty result leaves both client fields unchanged. Otherwise the code from column
            // 0 is trimmed, and the full name is looked up with TeCli.NombreCompleto after
            // converting that code to Int64.
            DataTable objDataTable = Busquedas.Clientes();

            if (objDataTable.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoCliente.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                objZalvovexTextEditorDenominacionCliente.Text = TeCli.NombreCompleto(Convert.ToInt64(objDataTable.Rows[0][0]), BBDDOrathor.GetConexionPrincipal());
            }
        }

        private void objZalvovexButtonBuscarNivel1_Click(object sender, EventArgs e)
        {
            // A level 1 chosen here unlocks level 2 directly from the search result, without the
            // database check done in objZalvovexTextEditorNivel1_Leave.
            DataTable objDataTable = Busquedas.CentroCostosNivel1();

            if (objDataTable.Rows.Count > 0)
            {
                objZalvovexTextEditorNivel2.Enabled = true;
                objZalvovexButtonBuscarNivel2.Enabled = true;
                objZalvovexTextEditorNivel1.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
            }
        }

        private void objZalvovexButtonBuscarNivel2_Click(object sender, EventArgs e)
        {
            // The level 2 search is filtered by the level 1 text, and a pick unlocks level 3.
            DataTable objDataTable = Busquedas.CentroCostosNivel2(objZalvovexTextEditorNivel1.Text);

            if (objDataTable.Rows.Count > 0)
            {
                objZalvovexTextEditorNivel3.Enabled = true;
                objZalvovexButtonBuscarNivel3.Enabled = true;
                objZalvovexTextEditorNivel2.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
            }
        }

        private void objZalvovexButtonBuscarNivel3_Click(object sender, EventArgs e)
        {
            // The level 3 search takes levels 1 and 2 as filters, and a pick unlocks level 4.
            DataTable objDataTable = Busquedas.CentroCostosNivel3(objZalvovexTextEditorNivel1.Text, objZalvovexTextEditorNivel2.Text);

            if (objDataTable.Rows.Count > 0)
            {
                objZalvovexTextEditorNivel4.Enabled = true;
                objZalvovexButtonBuscarNivel4.Enabled = true;
                objZalvovexTextEditorNivel3.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
            }
        }

        private void objZalvovexButtonBuscarNivel4_Click(object sender, EventArgs e)
        {
            // The last level is filtered by levels 1 to 3 and unlocks nothing further.
            DataTable objDataTable = Busquedas.CentroCostosNivel4(objZalvovexTextEditorNivel1.Text, objZalvovexTextEditorNivel2.Text, objZalvovexTextEditorNivel3.Text);

            if (objDataTable.Rows.Count > 0)
            {
                objZalvovexTextEditorNivel4.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
            }
        }

        private void objZalvovexButtonBuscarPromocion_Click(object sender, EventArgs e)
        {
            // A chosen promotion unlocks Presupuesto, and a chosen Presupuesto then unlocks
            // Partida. This keeps the entry order promotion, Presupuesto, Partida.
            DataTable objDataTable = Busquedas.Promociones();

            if (objDataTable.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();

                objZalvovexTextEditorCodigoPresupuesto.Enabled = true;
                objZalvovexButtonBuscarPresupuesto.Enabled = true;
            }
        }

        private void objZalvovexButtonBuscarPartida_Click(object sender, EventArgs e)
        {
            // The Partida search is filtered by both the promotion code and the Presupuesto code
            // currently in their editors.
            DataTable objDataTable = Busquedas.Partidas(objZalvovexTextEditorCodigoPromocion.Text, objZalvovexTextEditorCodigoPresupuesto.Text);

            if (objDataTable.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoPartida.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
            }
        }

        private void objZalvovexButtonBuscarPresupuesto_Click(object sender, EventArgs e)
        {
            // The Presupuesto search is filtered by the promotion code, and a pick unlocks
            // Partida.
            DataTable objDataTable = Busquedas.Presupuestos(objZalvovexTextEditorCodigoPromocion.Text);

            if (objDataTable.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoPresupuesto.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();

                objZalvovexTextEditorCodigoPartida.Enabled = true;
                objZalvovexButtonBuscarPartida.Enabled = true;
            }
        }

        private void objZalvovexButtonBuscarObra_Click(object sender, EventArgs e)
        {
            // Obra has no dependent field, so a pick only fills in the code.
            DataTable objDataTable = Busquedas.Obras();

            if (objDataTable.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoObra.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
            }
        }

        private void objZalvovexComboEditorTipoFactura_ValueChanged(object sender, EventArgs e)
        {
            // Skips the reset while the combo has no items or no value, as can happen while it is
            // still being filled.
            if (this.objZalvovexComboEditorTipoFactura.Items.Count > 0 && this.objZalvovexComboEditorTipoFactura.Value != null)
            {
                // All three pages are cleared on every change of type, so codes typed for a
                // previous type never reach GetDataSet.
                GetInicializarContoles(this.objZalvovexTabControlMenu.Tabs[0].TabPage);
                GetInicializarContoles(this.objZalvovexTabControlMenu.Tabs[1].TabPage);
                GetInicializarContoles(this.objZalvovexTabControlMenu.Tabs[2].TabPage);
                // The tab control and every dependent editor start locked. Each case below unlocks
                // only what its type needs. The first-level editors (promotion, obra, level 1)
                // become usable as soon as their page is enabled.
                objZalvovexTabControlMenu.Enabled = false;

                objZalvovexTextEditorCodigoPresupuesto.Enabled = false;
                objZalvovexButtonBuscarPresupuesto.Enabled = false;

                objZalvovexTextEditorCodigoPartida.Enabled = false;
                objZalvovexButtonBuscarPartida.Enabled = false;
                
                objZalvovexTextEditorNivel2.Enabled = false;
                objZalvovexButtonBuscarNivel2.Enabled = false;
                objZalvovexTextEditorNivel3.Enabled = false;
                objZalvovexButtonBuscarNivel3.Enabled = false;
                objZalvovexTextEditorNivel4.Enabled = false;
                objZalvovexButtonBuscarNivel4.Enabled = false;

                // Matching is done on the upper-cased value. PROMOCION enables only tab 0, OBRA
                // only tab 1 and CCOSTOS only tab 2, each one selected as well. Any other value,
                // such as TODAS, enables all three tabs but keeps the whole tab control disabled,
                // so no code can be entered.
                switch (objZalvovexComboEditorTipoFactura.Value.ToString().ToUpper())
                {
                    case "PROMOCION":
                        objZalvovexTabControlMenu.Enabled = true;
                        objZalvovexTabControlMenu.Tabs[0].Selected = true;
                        objZalvovexTabControlMenu.Tabs[0].Enabled = true;
                        objZalvovexTabControlMenu.Tabs[1].Enabled = false;
                        objZalvovexTabControlMenu.Tabs[2].Enabled = false;
                        break;
                    case "OBRA":
                        objZalvovexTabControlMenu.Enabled = true;
                        objZalvovexTabControlMenu.Tabs[1].Selected = true;
                        objZalvovexTabControlMenu.Tabs[1].Enabled = true;
                        objZalvovexTabControlMenu.Tabs[0].Enabled = false;
                        objZalvovexTabControlMenu.Tabs[2].Enabled = false;
                        break;
                    case "CCOSTOS":
                        objZalvovexTabControlMenu.Enabled = true;
                        objZalvovexTabControlMenu.Tabs[2].Selected = true;
                        objZalvovexTabControlMenu.Tabs[2].Enabled = true;
                        objZalvovexTabControlMenu.Tabs[0].Enabled = false;
                        objZalvovexTabControlMenu.Tabs[1].Enabled = false;
                        break;
                    default:
                        objZalvovexTabControlMenu.Tabs[0].Selected = true;
                        objZalvovexTabControlMenu.Tabs[0].Enabled = true;
                        objZalvovexTabControlMenu.Tabs[1].Enabled = true;
                        objZalvovexTabControlMenu.Tabs[2].Enabled = true;
                        objZalvovexTabControlMenu.Enabled = false;
                        break;
                }
            }
        }

        private void objZalvovexTextEditorCodigo_Leave(object sender, EventArgs e)
        {
            // An empty code just clears the name. A code that Empresa.Existe rejects empties both
            // fields without any message, unlike the other Leave handlers, which go through
            // GetMensajes.
            if (!objZalvovexTextEditorCodigo.Text.Trim().Equals(string.Empty))
            {
                BBDD objBBDDOrathor = BBDDOrathor.GetConexionPrincipal();

                if (!Empresa.Existe(objZalvovexTextEditorCodigo.Text, objBBDDOrathor))
                {
                    objZalvovexTextEditorCodigo.Text = string.Empty;
                    objZalvovexTextEditorDenominacion.Text = string.Empty;
                }
                else
                {
                    // The name is read from the database for the exact text typed, untrimmed.
                    objZalvovexTextEditorDenominacion.Text = Empresa.Descripcion(objZalvovexTextEditorCodigo.Text, objBBDDOrathor);
                }
            }
            else
            {
                objZalvovexTextEditorDenominacion.Text = string.Empty;
            }
        }

        private void objZalvovexTextEditorCodigoCliente_Leave(object sender, EventArgs e)
        {
            // The name is cleared first, so every path that ends without a valid client leaves it
            // empty.
            objZalvovexTextEditorDenominacionCliente.Text = "";

            try
            {
                if (!objZalvovexTextEditorCodigoCliente.Text.Trim().Equals(""))
                {
                    // Convert.ToInt64 throws FormatException for text such as 12A. The catch below
                    // turns that into a message, empties the code and returns focus to it.
                    if (TeCli.Existe(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text), BBDDOrathor.GetConexionPrincipal()))
                    {
                        objZalvovexTextEditorDenominacionCliente.Text = TeCli.NombreCompleto(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text), BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        // An unknown number gets a message and is cleared, and the name stays
                        // empty from the reset above.
                        this.GetMensajes("No existe el codigo del cliente", this.objZalvovexTextEditorCodigoCliente);
                    }
                }
            }
            catch (FormatException)
            {
                this.GetMensajes("El código de cliente no puede contener caracteres", this.objZalvovexTextEditorCodigoCliente);
            }
        }

        private void objZalvovexTextEditorCodigoPromocion_Leave(object sender, EventArgs e)
        {
            // Leaving the promotion code always resets its dependants. Presupuesto and Partida are
            // emptied and locked, and Presupuesto is unlocked again only if the promotion exists.
            objZalvovexTextEditorCodigoPresupuesto.Text = string.Empty;
            objZalvovexTextEditorCodigoPartida.Text = string.Empty;
            objZalvovexTextEditorCodigoPresupuesto.Enabled = false;
            objZalvovexButtonBuscarPresupuesto.Enabled = false;
            objZalvovexTextEditorCodigoPartida.Enabled = false;
            objZalvovexButtonBuscarPartida.Enabled = false;

            if (!objZalvovexTextEditorCodigoPromocion.Text.Trim().Equals(""))
            {
                if (Promocio.Existe(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorCodigoPresupuesto.Enabled = true;
                    objZalvovexButtonBuscarPresupuesto.Enabled = true;
                }
                else
                {
                    // GetMensajes empties the code and puts focus back on it, so the user stays on
                    // the field until it holds a valid code or nothing.
                    this.GetMensajes("El código de promoción no existe", this.objZalvovexTextEditorCodigoPromocion);
                }
            }
        }

        private void objZalvovexTextEditorCodigoPresupuesto_Leave(object sender, EventArgs e)
        {
            // Same pattern one level down: Partida is emptied and locked, and unlocked only for an
            // existing Presupuesto.
            objZalvovexTextEditorCodigoPartida.Text = string.Empty;
            objZalvovexTextEditorCodigoPartida.Enabled = false;
            objZalvovexButtonBuscarPartida.Enabled = false;

            if (!objZalvovexTextEditorCodigoPresupuesto.Text.Trim().Equals(""))
            {
                // Existence is checked on the Presupuesto code alone, not paired with the
                // promotion code.
                if (Presu.Existe(objZalvovexTextEditorCodigoPresupuesto.Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorCodigoPartida.Enabled = true;
                    objZalvovexButtonBuscarPartida.Enabled = true;
                }
                else
                {
                    this.GetMensajes("El código de  presupuesto no existe", this.objZalvovexTextEditorCodigoPresupuesto);
                }
            }
        }

        private void objZalvovexTextEditorCodigoPartida_Leave(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorCodigoPartida.Text.Trim().Equals(""))
            {
                // Partida has no dependants, so only its existence is checked. An empty code
                // passes without a check.
                if (!Presu1.Existe(objZalvovexTextEditorCodigoPartida.Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    this.GetMensajes("El código de partida no existe", this.objZalvovexTextEditorCodigoPartida);
                }
            }
        }

        private void objZalvovexTextEditorCodigoObra_Leave(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
                // Obra only gets an existence check. An empty code is accepted as it is.
                if (!Obra.Existe(this.objZalvovexTextEditorCodigoObra.Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    this.GetMensajes("El código de obra no existe", this.objZalvovexTextEditorCodigoObra);
                }
            }
        }

        private void objZalvovexTextEditorNivel1_Leave(object sender, EventArgs e)
        {
            // Levels 2 to 4 depend on level 1. They are cleared and locked here and unlocked again
            // only when level 1 exists in the database.
            this.objZalvovexTextEditorNivel2.Text = string.Empty;
            this.objZalvovexTextEditorNivel3.Text = string.Empty;
            this.objZalvovexTextEditorNivel4.Text = string.Empty;
            this.objZalvovexTextEditorNivel2.Enabled = false;
            this.objZalvovexButtonBuscarNivel2.Enabled = false;
            this.objZalvovexTextEditorNivel3.Enabled = false;
            this.objZalvovexButtonBuscarNivel3.Enabled = false;
            this.objZalvovexTextEditorNivel4.Enabled = false;
            this.objZalvovexButtonBuscarNivel4.Enabled = false;

            // An unknown level 1 code goes through GetMensajes, which empties and refocuses it, so
            // levels 2 to 4 stay empty and locked.
            if (!objZalvovexTextEditorNivel1.Text.Trim().Equals(""))
            {
                // Each level is checked on its own code, without the higher levels as context.
                if (Admon1.IsNivel1EnBBDD(objZalvovexTextEditorNivel1.Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objZalvovexTextEditorNivel2.Enabled = true;
                    this.objZalvovexButtonBuscarNivel2.Enabled = true;
                }
                else
                {
                    this.GetMensajes("El código de nivel1 de centro de costes no existe", this.objZalvovexTextEditorNivel1);
                }
            }
        }

        private void objZalvovexTextEditorNivel2_Leave(object sender, EventArgs e)
        {
            // Leaving level 2 resets levels 3 and 4, the same way leaving level 1 resets levels 2
            // to 4.
            this.objZalvovexTextEditorNivel3.Text = string.Empty;
            this.objZalvovexTextEditorNivel4.Text = string.Empty;
            this.objZalvovexTextEditorNivel3.Enabled = false;
            this.objZalvovexButtonBuscarNivel3.Enabled = false;
            this.objZalvovexTextEditorNivel4.Enabled = false;
            this.objZalvovexButtonBuscarNivel4.Enabled = false;

            if (!objZalvovexTextEditorNivel2.Text.Trim().Equals(""))
            {
                if (Admon2.IsNivel2EnBBDD(objZalvovexTextEditorNivel2.Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objZalvovexTextEditorNivel3.Enabled = true;
                    this.objZalvovexButtonBuscarNivel3.Enabled = true;
                }
                else
                {
                    this.GetMensajes("El código de nivel2 de centro de costes no existe", this.objZalvovexTextEditorNivel2);
                }
            }
        }

        private void objZalvovexTextEditorNivel3_Leave(object sender, EventArgs e)
        {
            // Leaving level 3 resets only level 4.
            this.objZalvovexTextEditorNivel4.Text = string.Empty;
            this.objZalvovexTextEditorNivel4.Enabled = false;
            this.objZalvovexButtonBuscarNivel4.Enabled = false;
            
            if (!objZalvovexTextEditorNivel3.Text.Trim().Equals(""))
            {
                if (Admon3.IsNivel3EnBBDD(objZalvovexTextEditorNivel3.Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objZalvovexTextEditorNivel4.Enabled = true;
                    this.objZalvovexButtonBuscarNivel4.Enabled = true;
                }
                else
                {
                    this.GetMensajes("El código de nivel3 de centro de costes no existe", this.objZalvovexTextEditorNivel3);
                }
            }
        }

        private void objZalvovexTextEditorNivel4_Leave(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorNivel4.Text.Trim().Equals(""))
            {
                // Level 4 is the last level and only gets an existence check.
                if (!Admon4.IsNivel4EnBBDD(objZalvovexTextEditorNivel4.Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    this.GetMensajes("El código de nivel4 de centro de costes no existe", this.objZalvovexTextEditorNivel4);
                }
            }
        }
        
        /// <summary>
        /// Método que comprueba que se contraiga cualquier otra fila que se haya expandido (ponga a expanded a false)
        /// que no sea la fila que se está expandiendo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridFacturasEmitidas_BeforeRowExpanded(object sender, CancelableRowEventArgs e)
        {
            // i counts columns across all child bands of the expanding row and is not reset
            // between bands. With a single child band, it equals the column position within that
            // band.
            int i = 0;            
            // Only one row stays open. Every other top-level row that is expanded gets collapsed
            // before this one opens. The loop variable named cell is a row.
            foreach (UltraGridRow cell in this.objZalvovexWinGridFacturasEmitidas.Rows)
            {   
                // Each row's Index is compared with e.Row.Index, so the row being expanded is not
                // touched.
                if (e.Row.Cells != null && cell.Index != e.Row.Index && cell.Expanded)
                {
                    cell.Expanded = false;
                }
            }

            foreach (UltraGridChildBand childBand in e.Row.ChildBands)
            {
                foreach (UltraGridColumn column in childBand.Band.Columns)
                {
                    // Position 0 is always hidden. In the Detalle table, that position is
                    // Id_Detalle, the relation key.
                    if (i == 0)
                    {
                        column.Hidden = true;
                    }
                    else
                    {
                        if (e.Row.Cells != null)
                        {
                            // When the header row's first cell is not GESTION, positions 1 to 9
                            // show and position 10 onward is hidden; for GESTION it is the
                            // reverse. If the band keeps the Detalle order from GetEstructura,
                            // positions 1 to 9 run from Numero_Linea to Movimiento_Asiento, and 10
                            // to 17 from Albarán_Numero to Total_Linea_Gestion.
                            if (!e.Row.Cells[0].Text.Trim().ToUpper().Equals("GESTION"))
                            {
                                if (i <= 9)
                                {
                                    column.Hidden = false;
                                }
                                else
                                {
                                    column.Hidden = true;
                                }
                            }
                            else
                            {
                                if (i <= 9)
                                {
                                    column.Hidden = true;
                                }
                                else
                                {
                                    column.Hidden = false;
                                }                                
                            }
                        }
                    }
                    i++;
                }
            }
        }

        private void FormListadoFacturasEmitidasNuevo_Closed(object sender, EventArgs e)
        {
            // The form's Name, FormListadoFacturasEmitidasNuevo, is passed so the Listados module
            // can release the reference it keeps for this form.
            ORATHOR.Comunicacion.ModuloFacturacion.Listados.liberarReferencia(base.Name);
        }

        private void GetMensajes(string sMensaje, ZalvovexTextEditor objZalvovexTextEditor)
        {
            // Shared by the Leave handlers: show the message, empty the offending editor and move
            // focus back to it.
            ZalvovexMessageBox.Show(sMensaje);
            objZalvovexTextEditor.Text = string.Empty;
            objZalvovexTextEditor.Focus();
        }

        private void GetInicializarContoles(UltraTabPageControl objTabPageControl)
        {
            // Only direct children of the page are reset: text editors to empty and combos to
            // their first item. On the promotion page, this sets objZalvovexComboEditorTipo to
            // index 0.
            foreach (Control control in objTabPageControl.Controls)
            {
                if (control is ZalvovexTextEditor)
                {
                    ((ZalvovexTextEditor)control).Text = string.Empty;
                }

                if (control is ZalvovexComboEditor)
                {
                    ((ZalvovexComboEditor)control).SelectedIndex = 0;
                }
            }
        }

        private void GetDataSet()
        {
            // The detail table is built empty with a fixed schema before any query runs, so lines
            // from both sources are imported into the same columns.
            DataTable dtEstructuraDetalle = this.GetEstructura();

            //Moveremos los datos
            this.objDataSet = new DataSet();

            DateTime dtDesde;
            DateTime dtHasta;

            string sCodigoEmpresa = string.Empty;
            string sSerie = string.Empty;
            int iNumero = 0;

            // Each bound falls back to 01/01/0001, which is DateTime.MinValue, when the editor is
            // null or its DateTime text equals the literal checked here. Otherwise the editor's
            // DateTime is used as it is.
            if (objZalvovexDateTimeEditorFDesde != null)
            {
                if (!objZalvovexDateTimeEditorFDesde.DateTime.ToString().Equals("01/01/1753 0:00:00"))
                {
                    dtDesde = objZalvovexDateTimeEditorFDesde.DateTime;
                }
                else
                {
                    dtDesde = Convert.ToDateTime("01/01/0001");
                }
            }
            else
            {
                dtDesde = Convert.ToDateTime("01/01/0001");
            }

            // The upper bound follows the same rule as the lower one.
            if (objZalvovexDateTimeEditorFHasta != null)
            {
                if (!objZalvovexDateTimeEditorFHasta.DateTime.ToString().Equals("01/01/1753 0:00:00"))
                {
                    dtHasta = objZalvovexDateTimeEditorFHasta.DateTime;
                }
                else
                {
                    dtHasta = Convert.ToDateTime("01/01/0001");
                }
            }
            else
            {
                dtHasta = Convert.ToDateTime("01/01/0001");
            }
            
            BBDD objBBDDOrathor = BBDDOrathor.GetConexionPrincipal();

            // One call fetches the headers with every filter: dates, company and client codes,
            // invoice type, promotion, Presupuesto, Partida, promotion type, obra, the four
            // cost-centre levels and the contabilizada check box.
            DataTable dtCabeceras = Facturas.EmitidasNuevo(dtDesde, dtHasta, objZalvovexTextEditorCodigo.Text, objZalvovexTextEditorCodigoCliente.Text,
                objZalvovexComboEditorTipoFactura.Value.ToString(), objZalvovexTextEditorCodigoPromocion.Text, objZalvovexTextEditorCodigoPresupuesto.Text,
                objZalvovexTextEditorCodigoPartida.Text, objZalvovexComboEditorTipo.Value.ToString(), objZalvovexTextEditorCodigoObra.Text, objZalvovexTextEditorNivel1.Text,
                objZalvovexTextEditorNivel2.Text, objZalvovexTextEditorNivel3.Text, objZalvovexTextEditorNivel4.Text, objZalvovexCheckEditorContabilizada.Checked, objBBDDOrathor);
            
            foreach (DataRow dr in dtCabeceras.Rows)
            {
                sCodigoEmpresa = dr["EMPRESA"].ToString();
                sSerie = dr["SERIE"].ToString();
                // int.Parse throws FormatException on a non-numeric NUMERO. The exception leaves
                // GetDataSet and is shown by CargarInformacion.
                iNumero = int.Parse(dr["NUMERO"].ToString());

                // Non-GESTION headers get their lines from ImFra1 in one call. GESTION headers
                // first list their albaranes from GFacVen2 and then import the lines of each
                // albarán. In both cases the header's Id is passed along with the call.
                if (!dr["TIPOFACTURA"].ToString().ToUpper().Equals("GESTION"))
                {
                    this.GetDeatalleGestionIMFRA1(ref dtEstructuraDetalle, dr["Id"].ToString(), sCodigoEmpresa, sSerie,
                        iNumero, objBBDDOrathor);
                }
                else
                {
                    // For GESTION the detail is gathered per albarán: a header with three
                    // albaranes makes three GALBVent queries, and all their lines go into the same
                    // table.
                    DataTable dtGestion = GFacVen2.NumerosAlbaran(sSerie, sCodigoEmpresa, iNumero, objBBDDOrathor);

                    foreach (DataRow drGestion in dtGestion.Rows)
                    {
                        // Each albarán row's GAVEMP and GAVNro values are passed as the company
                        // code and number for fetching its lines.
                        GetDeatalleGestion(ref dtEstructuraDetalle, dr["Id"].ToString(), drGestion["GAVEMP"].ToString(), drGestion["GAVNro"].ToString(), objBBDDOrathor);
                    }
                }
            }

            // The header table is added first and the detail table second, which is what lets the
            // relation below refer to Tables[0] and Tables[1].
            objDataSet.Tables.Add(dtCabeceras);
            objDataSet.Tables.Add(dtEstructuraDetalle);

            DataColumn[] parentColumns = new DataColumn[] { objDataSet.Tables[0].Columns["Id"] };
            DataColumn[] childColumns = new DataColumn[] { objDataSet.Tables[1].Columns["Id_Detalle"] };

            // The relation links header Id to detail Id_Detalle. With its default constraints,
            // adding it throws when the two columns differ in type, when header Id values repeat,
            // or when a detail Id_Detalle has no matching header Id. Id_Detalle is int, as built
            // in GetEstructura.
            objDataSet.Relations.Add(new DataRelation("CabeceraDetalle", parentColumns, childColumns));
        }

        private void GetDeatalleGestionIMFRA1(ref DataTable objDataTable, string sId, string sCodigoEmpresa, string sSerie, int iNumero, BBDD objBBDD)
        {
            // ImportRow copies each line, with its values and row state, into the shared detail
            // table, matching columns by name. Columns returned by the query that the Detalle
            // schema lacks are dropped.
            DataTable dtDetalle = ImFra1.dtLineasDeFactura(sId, sCodigoEmpresa, sSerie, iNumero, objBBDD);

            foreach (DataRow dr in dtDetalle.Rows)
            {
                objDataTable.ImportRow(dr);
            }
        }

        private void GetDeatalleGestion(ref DataTable objDataTable, string sId, string sCodigoEmpresa, string sNumero, BBDD objBBDD)
        {
            // Same import for the lines of one albarán, this time taken from GALBVent.
            DataTable dtDetalle = GALBVent.NumerosLinea(sId, sCodigoEmpresa, sNumero, objBBDD);

            foreach (DataRow dr in dtDetalle.Rows)
            {
                objDataTable.ImportRow(dr);
            }
        }

        /// <summary>
        /// Método que genera la estructura de la tabla de detalle
        /// </summary>
        /// <returns></returns>
        private DataTable GetEstructura()
        {
            // Column order matters here. BeforeRowExpanded shows or hides detail columns by
            // position, with the split after position 9. Id_Detalle also has to share the header
            // Id's type for the relation built in GetDataSet.
            DataTable objDataTable = new DataTable("Detalle")
                {
                    Columns =
                        {
                            //--> TABLA CABECERA
                            {"Id_Detalle", typeof (int)},
                            //--> TABLA GESTION
                            {"Numero_Linea", typeof (int)},
                            {"Concepto", typeof (string)},
                            {"Retencion_Tipo", typeof (string)},
                            {"Cantidad", typeof (int)},
                            {"Precio_Unitario", typeof (decimal)}, 
                            {"Total_Linea", typeof (decimal)}, 
                            {"Tipo", typeof (string)},
                            {"Numero_Asiento", typeof (int)},
                            {"Movimiento_Asiento", typeof (int)},
                            {"Albarán_Numero", typeof (int)},
                            {"Albarán_Fecha", typeof (DateTime)},
                            //--> TABLA FACTURACIÓN GESTION
                            {"Numero_Linea_Gestion", typeof (int)},
                            {"Codigo_Articulo", typeof (string)},
                            {"Cantidad_Gestion", typeof (int)},
                            {"Precio_Unitario_Gestion", typeof(decimal)},
                            {"Descuento", typeof(decimal)},
                            {"Total_Linea_Gestion", typeof(decimal)}
                        }
                };

            return objDataTable;
        }

        public void setScreenId()
        {
            // Section 06 and screen 0600112, the same screen code used for regionalization,
            // permissions and grid settings.
            ScreenId screenId = new ScreenId("06", "0600112");
            // The ScreenId is appended to the title by string concatenation, so its ToString
            // decides the text that gets added.
            this.Text += screenId;
        }
    }
}
