/*
 * Searches purchase invoice headers through the core layer, using company, supplier, invoice
 * number, currency and a date range as filters, and lists them in a grid. Refrescar is the single
 * path that loads data: it rebuilds the grid columns, reads the filters, replaces the invoice
 * container and binds it to the grid manager. Add, modify and delete each finish by calling
 * Refrescar, directly or through F5, so the grid always shows what the core returned after the
 * change. The filter fields look up codes when focus leaves them or when a search dialog returns,
 * and they show lookup failures through three error providers. The core instance is created lazily
 * and shared by every lookup, read and delete.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Terceros;  
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using IxraRex;
using Zalvovex.Interfaces.Util;
using WelriTor;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core.Comunes;

namespace VelvoRia.WinForms.ModuloImputacionCostos.Facturas
{
  public class FacturaGlobalInitialBoundForm : FormKey, IScreenId
  {
    // Interfaz con la logica de negocio
    private ICore core;
    // Envoltorio para la colección de facturas agregadas, modificadas o no modificadas que contiene el grid
    private ZalvovexUltraGridManager objUltraGridManager;
      // Colección de objetos de negocio que se leen de la base de datos al llamar al método Refrescar
    private BusinessContainer<FacturaDeCompra> objFacturaCContainer;
      // Variables para inicializar los parámetros de búsqueda
    ArrayList empresas = new ArrayList();
    ArrayList proveeds = new ArrayList();
    /// <summary>
    /// Starts at year 1 and is replaced only inside Refrescar, so a search keeps the last accepted
    /// "from" date until the editor yields a new one.
    /// </summary>
    DateTime fechaDesde = new DateTime(1, 1, 1);
    /// <summary>
    /// Holds the time the form was built until Refrescar copies the "to" editor into it.
    /// </summary>
    DateTime fechaHasta = DateTime.Now;
    /// <summary>
    /// Passed as the page-size argument to readCabezalFacturasCompraGlobalesPagination; Refrescar
    /// is its only reader.
    /// </summary>
    private int registros;
    /// <summary>
    /// Holds the currency last picked in the currency search dialog, and becomes null if that
    /// dialog returns OK with no selection.
    /// </summary>
    Moneda objMoneda = new Moneda();

    private System.ComponentModel.IContainer components;
    private ZalvovexButton objZalvovexBtnBuscar;
    private ZalvovexButton objZalvovexBtnAgregar;
    private ZalvovexButton objZalvovexBtnModificar;
    private ZalvovexButton objZalvovexBtnEliminar;
    private ZalvovexTextEditor objZalvovexTxtProveedor;
    private ZalvovexLabel zalvovexLabel2;
    private ZalvovexTextEditor objZalvovexCodEmpresa;
    private ZalvovexLabel zalvovexLabel5;
    private ZalvovexLabel zalvovexLabel4;
    private ZalvovexDateTimeEditor objZalvovexDTHasta;
    private ZalvovexDateTimeEditor objZalvovexDTDesde;
    private ZalvovexTextEditor objZalvovexTxtNroFactura;
    private ZalvovexLabel zalvovexLabel6;
    protected ZalvovexGroupBox zalvovexGroupBox2;
    protected ZalvovexButton objZalvovexButtonCerrar;
    protected ZalvovexGroupBox zalvovexGroupBox1;
    private ZalvovexWinGrid objZalvovexWinGridFacturas;
    private ZalvovexGroupBox objZalvovexGroupBoxFiltros;
    private ZalvovexNumericEditor objZalvovexNumEditorRegistros;
    private ZalvovexLabel zalvovexLabel7;
    private ZalvovexLabel objZalvovexLabelSearch;
    private ZalvovexTextEditor objZalvovexTxtEmpresa;
    private ZalvovexNumericEditor objZalvovexNumEditorProv;
    private ZalvovexButton objZalvovexButtonBusquedaMonedas;
    private ZalvovexTextEditor objZalvovexCodMoneda;
    private ZalvovexLabel objZalvovexLabelMonedaD;
    private ZalvovexButton objZalvovexButtonBusquedaProveedores;
    private ZalvovexButton objZalvovexButtonBusquedaEmpresa;
    private ZalvovexTextEditor objZalvovexTxtMoneda;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private System.Windows.Forms.ErrorProvider errorProvider2;
    private System.Windows.Forms.ErrorProvider errorProvider3;

    /// <summary>
    /// Appends the screen identifier's text to the caption set by InitializeComponent, so each call
    /// adds it again.
    /// </summary>
    public void setScreenId()
    {
        ScreenId tablaIndentificatorias = new ScreenId("07", "0700155");
        this.Text = this.Text + tablaIndentificatorias;
    }

    // Propiedad Core
    private ICore getCore()
    {
      // Creates the core on first use only; Refrescar later hands the field itself to the grid
      // manager, which works because getCore has filled it by then.
      if (core == null)
      {
        core = CoreFactory.createCore();
      }
      return core;
    }

    #region Codigo generado por el Diseñador Windows Forms
    public FacturaGlobalInitialBoundForm()
    {
        InitializeComponent();

        // Both date editors start at today, so the first search covers only today unless the user
        // changes them.
        objZalvovexDTDesde.DateTime = DateTime.Today;
        objZalvovexDTHasta.DateTime = DateTime.Today;

        objFacturaCContainer = new BusinessContainer<FacturaDeCompra>();

        // The manager wraps the designer-created grid, so it must come after InitializeComponent.
        objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridFacturas);
        setScreenId();
        // Runs after setScreenId and is given the same screen code "0700155" plus the user's
        // language, walking the form's controls.
        Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700155", DatosUser.Idioma);
        //Asigno las imagenes a los botones
        objZalvovexButtonCerrar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
        objZalvovexBtnBuscar.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
        objZalvovexBtnModificar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar() ;
        objZalvovexBtnAgregar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarRegistro();
        objZalvovexBtnEliminar.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
        objZalvovexButtonBusquedaMonedas.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();

        //Inicializo los error providers
        this.errorProvider1.SetIconAlignment(objZalvovexCodEmpresa,
           ErrorIconAlignment.MiddleLeft);
        // Each provider serves one filter editor, shows its icon to the left with 2 pixels of
        // padding, and that editor's Leave handler sets or clears the message.
        this.errorProvider1.SetIconPadding(objZalvovexCodEmpresa, 2);

        this.errorProvider2.SetIconAlignment(objZalvovexNumEditorProv,
           ErrorIconAlignment.MiddleLeft);
        this.errorProvider2.SetIconPadding(objZalvovexNumEditorProv, 2);

        this.errorProvider3.SetIconAlignment(objZalvovexCodMoneda,
           ErrorIconAlignment.MiddleLeft);
        this.errorProvider3.SetIconPadding(objZalvovexCodMoneda, 2);
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the components container, which owns the three error providers created with it
        // in InitializeComponent.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
        this.objZalvovexTxtNroFactura = new ZalvovexTextEditor();
        this.zalvovexLabel6 = new ZalvovexLabel();
        this.objZalvovexTxtProveedor = new ZalvovexTextEditor();
        this.zalvovexLabel2 = new ZalvovexLabel();
        this.objZalvovexCodEmpresa = new ZalvovexTextEditor();
        this.zalvovexLabel5 = new ZalvovexLabel();
        this.zalvovexLabel4 = new ZalvovexLabel();
        this.objZalvovexDTHasta = new ZalvovexDateTimeEditor();
        this.objZalvovexDTDesde = new ZalvovexDateTimeEditor();
        this.objZalvovexBtnEliminar = new ZalvovexButton();
        this.objZalvovexBtnModificar = new ZalvovexButton();
        this.objZalvovexBtnAgregar = new ZalvovexButton();
        this.objZalvovexBtnBuscar = new ZalvovexButton();
        this.zalvovexGroupBox2 = new ZalvovexGroupBox();
        this.objZalvovexButtonCerrar = new ZalvovexButton();
        this.zalvovexGroupBox1 = new ZalvovexGroupBox();
        this.objZalvovexWinGridFacturas = new ZalvovexWinGrid();
        this.objZalvovexGroupBoxFiltros = new ZalvovexGroupBox();
        this.objZalvovexTxtMoneda = new ZalvovexTextEditor();
        this.objZalvovexTxtEmpresa = new ZalvovexTextEditor();
        this.objZalvovexNumEditorProv = new ZalvovexNumericEditor();
        this.objZalvovexButtonBusquedaMonedas = new ZalvovexButton();
        this.objZalvovexCodMoneda = new ZalvovexTextEditor();
        this.objZalvovexLabelMonedaD = new ZalvovexLabel();
        this.objZalvovexButtonBusquedaProveedores = new ZalvovexButton();
        this.objZalvovexButtonBusquedaEmpresa = new ZalvovexButton();
        this.objZalvovexNumEditorRegistros = new ZalvovexNumericEditor();
        this.zalvovexLabel7 = new ZalvovexLabel();
        this.objZalvovexLabelSearch = new ZalvovexLabel();
        this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
        this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
        this.errorProvider3 = new System.Windows.Forms.ErrorProvider(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtNroFactura)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtProveedor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCodEmpresa)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTHasta)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTDesde)).BeginInit();
        this.zalvovexGroupBox2.SuspendLayout();
        this.zalvovexGroupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).BeginInit();
        this.objZalvovexGroupBoxFiltros.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtMoneda)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtEmpresa)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditorProv)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCodMoneda)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditorRegistros)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).BeginInit();
        this.SuspendLayout();
        // 
        // objZalvovexTxtNroFactura
        // 
        this.objZalvovexTxtNroFactura.Clave = false;
        this.objZalvovexTxtNroFactura.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexTxtNroFactura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
        this.objZalvovexTxtNroFactura.Location = new System.Drawing.Point(787, 19);
        this.objZalvovexTxtNroFactura.ModificableDiseño = true;
        this.objZalvovexTxtNroFactura.ModificableHabilitado = true;
        this.objZalvovexTxtNroFactura.ModificableVisible = true;
        this.objZalvovexTxtNroFactura.Name = "objZalvovexTxtNroFactura";
        this.objZalvovexTxtNroFactura.ZalvovexVisible = true;
        this.objZalvovexTxtNroFactura.Size = new System.Drawing.Size(80, 21);
        this.objZalvovexTxtNroFactura.SoloLectura = false;
        this.objZalvovexTxtNroFactura.TabIndex = 3;
        // 
        // zalvovexLabel6
        // 
        appearance1.TextVAlignAsString = "Middle";
        this.zalvovexLabel6.Appearance = appearance1;
        this.zalvovexLabel6.Clave = false;
        this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
        this.zalvovexLabel6.Location = new System.Drawing.Point(736, 19);
        this.zalvovexLabel6.ModificableDiseño = true;
        this.zalvovexLabel6.ModificableHabilitado = true;
        this.zalvovexLabel6.ModificableVisible = true;
        this.zalvovexLabel6.Name = "zalvovexLabel6";
        this.zalvovexLabel6.ZalvovexVisible = true;
        this.zalvovexLabel6.Size = new System.Drawing.Size(45, 21);
        this.zalvovexLabel6.SoloLectura = false;
        this.zalvovexLabel6.TabIndex = 42;
        this.zalvovexLabel6.Text = "Número";
        // 
        // objZalvovexTxtProveedor
        // 
        appearance2.TextHAlignAsString = "Right";
        this.objZalvovexTxtProveedor.Appearance = appearance2;
        this.objZalvovexTxtProveedor.Clave = false;
        this.objZalvovexTxtProveedor.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexTxtProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
        this.objZalvovexTxtProveedor.Location = new System.Drawing.Point(543, 19);
        this.objZalvovexTxtProveedor.ModificableDiseño = true;
        this.objZalvovexTxtProveedor.ModificableHabilitado = true;
        this.objZalvovexTxtProveedor.ModificableVisible = true;
        this.objZalvovexTxtProveedor.Name = "objZalvovexTxtProveedor";
        this.objZalvovexTxtProveedor.ReadOnly = true;
        this.objZalvovexTxtProveedor.ZalvovexVisible = true;
        this.objZalvovexTxtProveedor.Size = new System.Drawing.Size(172, 21);
        this.objZalvovexTxtProveedor.SoloLectura = true;
        this.objZalvovexTxtProveedor.TabIndex = 3;
        this.objZalvovexTxtProveedor.TabStop = false;
        // 
        // zalvovexLabel2
        // 
        appearance3.TextVAlignAsString = "Middle";
        this.zalvovexLabel2.Appearance = appearance3;
        this.zalvovexLabel2.Clave = false;
        this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
        this.zalvovexLabel2.Location = new System.Drawing.Point(367, 19);
        this.zalvovexLabel2.ModificableDiseño = true;
        this.zalvovexLabel2.ModificableHabilitado = true;
        this.zalvovexLabel2.ModificableVisible = true;
        this.zalvovexLabel2.Name = "zalvovexLabel2";
        this.zalvovexLabel2.ZalvovexVisible = true;
        this.zalvovexLabel2.Size = new System.Drawing.Size(56, 21);
        this.zalvovexLabel2.SoloLectura = false;
        this.zalvovexLabel2.TabIndex = 41;
        this.zalvovexLabel2.Text = "Proveedor";
        // 
        // objZalvovexCodEmpresa
        // 
        this.objZalvovexCodEmpresa.Clave = false;
        this.objZalvovexCodEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexCodEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
        this.objZalvovexCodEmpresa.Location = new System.Drawing.Point(69, 19);
        this.objZalvovexCodEmpresa.ModificableDiseño = true;
        this.objZalvovexCodEmpresa.ModificableHabilitado = true;
        this.objZalvovexCodEmpresa.ModificableVisible = true;
        this.objZalvovexCodEmpresa.Name = "objZalvovexCodEmpresa";
        this.objZalvovexCodEmpresa.ZalvovexVisible = true;
        this.objZalvovexCodEmpresa.Size = new System.Drawing.Size(60, 21);
        this.objZalvovexCodEmpresa.SoloLectura = false;
        this.objZalvovexCodEmpresa.TabIndex = 1;
        this.objZalvovexCodEmpresa.Leave += new System.EventHandler(this.objZalvovexCodEmpresa_Leave);
        // 
        // zalvovexLabel5
        // 
        appearance4.TextVAlignAsString = "Middle";
        this.zalvovexLabel5.Appearance = appearance4;
        this.zalvovexLabel5.Clave = false;
        this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
        this.zalvovexLabel5.Location = new System.Drawing.Point(180, 54);
        this.zalvovexLabel5.ModificableDiseño = true;
        this.zalvovexLabel5.ModificableHabilitado = true;
        this.zalvovexLabel5.ModificableVisible = true;
        this.zalvovexLabel5.Name = "zalvovexLabel5";
        this.zalvovexLabel5.ZalvovexVisible = true;
        this.zalvovexLabel5.Size = new System.Drawing.Size(70, 21);
        this.zalvovexLabel5.SoloLectura = false;
        this.zalvovexLabel5.TabIndex = 45;
        this.zalvovexLabel5.Text = "Fecha hasta";
        // 
        // zalvovexLabel4
        // 
        appearance5.TextVAlignAsString = "Middle";
        this.zalvovexLabel4.Appearance = appearance5;
        this.zalvovexLabel4.Clave = false;
        this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
        this.zalvovexLabel4.Location = new System.Drawing.Point(14, 54);
        this.zalvovexLabel4.ModificableDiseño = true;
        this.zalvovexLabel4.ModificableHabilitado = true;
        this.zalvovexLabel4.ModificableVisible = true;
        this.zalvovexLabel4.Name = "zalvovexLabel4";
        this.zalvovexLabel4.ZalvovexVisible = true;
        this.zalvovexLabel4.Size = new System.Drawing.Size(70, 21);
        this.zalvovexLabel4.SoloLectura = false;
        this.zalvovexLabel4.TabIndex = 44;
        this.zalvovexLabel4.Text = "Fecha desde";
        // 
        // objZalvovexDTHasta
        // 
        this.objZalvovexDTHasta.Clave = false;
        this.objZalvovexDTHasta.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexDTHasta.Location = new System.Drawing.Point(255, 55);
        this.objZalvovexDTHasta.ModificableDiseño = true;
        this.objZalvovexDTHasta.ModificableHabilitado = true;
        this.objZalvovexDTHasta.ModificableVisible = true;
        this.objZalvovexDTHasta.Name = "objZalvovexDTHasta";
        this.objZalvovexDTHasta.ZalvovexVisible = true;
        this.objZalvovexDTHasta.Size = new System.Drawing.Size(86, 21);
        this.objZalvovexDTHasta.SoloLectura = false;
        this.objZalvovexDTHasta.TabIndex = 6;
        this.objZalvovexDTHasta.Value = null;
        // 
        // objZalvovexDTDesde
        // 
        this.objZalvovexDTDesde.Clave = false;
        this.objZalvovexDTDesde.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexDTDesde.Location = new System.Drawing.Point(89, 54);
        this.objZalvovexDTDesde.ModificableDiseño = true;
        this.objZalvovexDTDesde.ModificableHabilitado = true;
        this.objZalvovexDTDesde.ModificableVisible = true;
        this.objZalvovexDTDesde.Name = "objZalvovexDTDesde";
        this.objZalvovexDTDesde.ZalvovexVisible = true;
        this.objZalvovexDTDesde.Size = new System.Drawing.Size(86, 21);
        this.objZalvovexDTDesde.SoloLectura = false;
        this.objZalvovexDTDesde.TabIndex = 5;
        this.objZalvovexDTDesde.Value = null;
        // 
        // objZalvovexBtnEliminar
        // 
        this.objZalvovexBtnEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.objZalvovexBtnEliminar.Clave = false;
        this.objZalvovexBtnEliminar.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexBtnEliminar.Location = new System.Drawing.Point(632, 16);
        this.objZalvovexBtnEliminar.ModificableDiseño = true;
        this.objZalvovexBtnEliminar.ModificableHabilitado = true;
        this.objZalvovexBtnEliminar.ModificableVisible = true;
        this.objZalvovexBtnEliminar.Name = "objZalvovexBtnEliminar";
        this.objZalvovexBtnEliminar.ZalvovexVisible = true;
        this.objZalvovexBtnEliminar.Size = new System.Drawing.Size(114, 23);
        this.objZalvovexBtnEliminar.SoloLectura = false;
        this.objZalvovexBtnEliminar.TabIndex = 3;
        this.objZalvovexBtnEliminar.Text = "Eliminar [F11]";
        this.objZalvovexBtnEliminar.Click += new System.EventHandler(this.objZalvovexBtnEliminar_Click);
        // 
        // objZalvovexBtnModificar
        // 
        this.objZalvovexBtnModificar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.objZalvovexBtnModificar.Clave = false;
        this.objZalvovexBtnModificar.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexBtnModificar.Location = new System.Drawing.Point(518, 16);
        this.objZalvovexBtnModificar.ModificableDiseño = true;
        this.objZalvovexBtnModificar.ModificableHabilitado = true;
        this.objZalvovexBtnModificar.ModificableVisible = true;
        this.objZalvovexBtnModificar.Name = "objZalvovexBtnModificar";
        this.objZalvovexBtnModificar.ZalvovexVisible = true;
        this.objZalvovexBtnModificar.Size = new System.Drawing.Size(108, 23);
        this.objZalvovexBtnModificar.SoloLectura = false;
        this.objZalvovexBtnModificar.TabIndex = 2;
        this.objZalvovexBtnModificar.Text = "Modificar [F3]";
        this.objZalvovexBtnModificar.Click += new System.EventHandler(this.objZalvovexBtnModificar_Click);
        // 
        // objZalvovexBtnAgregar
        // 
        this.objZalvovexBtnAgregar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.objZalvovexBtnAgregar.Clave = false;
        this.objZalvovexBtnAgregar.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexBtnAgregar.Location = new System.Drawing.Point(399, 16);
        this.objZalvovexBtnAgregar.ModificableDiseño = true;
        this.objZalvovexBtnAgregar.ModificableHabilitado = true;
        this.objZalvovexBtnAgregar.ModificableVisible = true;
        this.objZalvovexBtnAgregar.Name = "objZalvovexBtnAgregar";
        this.objZalvovexBtnAgregar.ZalvovexVisible = true;
        this.objZalvovexBtnAgregar.Size = new System.Drawing.Size(113, 23);
        this.objZalvovexBtnAgregar.SoloLectura = false;
        this.objZalvovexBtnAgregar.TabIndex = 1;
        this.objZalvovexBtnAgregar.Text = "Agregar [F2]";
        this.objZalvovexBtnAgregar.Click += new System.EventHandler(this.objZalvovexBtnAgregar_Click);
        // 
        // objZalvovexBtnBuscar
        // 
        this.objZalvovexBtnBuscar.Clave = false;
        this.objZalvovexBtnBuscar.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexBtnBuscar.Location = new System.Drawing.Point(759, 54);
        this.objZalvovexBtnBuscar.ModificableDiseño = true;
        this.objZalvovexBtnBuscar.ModificableHabilitado = true;
        this.objZalvovexBtnBuscar.ModificableVisible = true;
        this.objZalvovexBtnBuscar.Name = "objZalvovexBtnBuscar";
        this.objZalvovexBtnBuscar.ZalvovexVisible = true;
        this.objZalvovexBtnBuscar.Size = new System.Drawing.Size(108, 23);
        this.objZalvovexBtnBuscar.SoloLectura = false;
        this.objZalvovexBtnBuscar.TabIndex = 8;
        this.objZalvovexBtnBuscar.Text = "Buscar [F5]";
        this.objZalvovexBtnBuscar.Click += new System.EventHandler(this.objZalvovexBtnBuscar_Click);
        // 
        // zalvovexGroupBox2
        // 
        this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.zalvovexGroupBox2.Clave = false;
        this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
        this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonCerrar);
        this.zalvovexGroupBox2.Controls.Add(this.objZalvovexBtnEliminar);
        this.zalvovexGroupBox2.Controls.Add(this.objZalvovexBtnModificar);
        this.zalvovexGroupBox2.Controls.Add(this.objZalvovexBtnAgregar);
        this.zalvovexGroupBox2.Location = new System.Drawing.Point(13, 467);
        this.zalvovexGroupBox2.ModificableDiseño = true;
        this.zalvovexGroupBox2.ModificableHabilitado = true;
        this.zalvovexGroupBox2.ModificableVisible = true;
        this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
        this.zalvovexGroupBox2.ZalvovexVisible = true;
        this.zalvovexGroupBox2.Size = new System.Drawing.Size(883, 45);
        this.zalvovexGroupBox2.SoloLectura = false;
        this.zalvovexGroupBox2.TabIndex = 30;
        this.zalvovexGroupBox2.TabStop = false;
        this.zalvovexGroupBox2.Text = "Acciones";
        // 
        // objZalvovexButtonCerrar
        // 
        this.objZalvovexButtonCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.objZalvovexButtonCerrar.Clave = false;
        this.objZalvovexButtonCerrar.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexButtonCerrar.Location = new System.Drawing.Point(751, 16);
        this.objZalvovexButtonCerrar.ModificableDiseño = true;
        this.objZalvovexButtonCerrar.ModificableHabilitado = true;
        this.objZalvovexButtonCerrar.ModificableVisible = true;
        this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
        this.objZalvovexButtonCerrar.ZalvovexVisible = true;
        this.objZalvovexButtonCerrar.Size = new System.Drawing.Size(103, 23);
        this.objZalvovexButtonCerrar.SoloLectura = false;
        this.objZalvovexButtonCerrar.TabIndex = 18;
        this.objZalvovexButtonCerrar.Text = "Cerrar [ESC]";
        this.objZalvovexButtonCerrar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
        // 
        // zalvovexGroupBox1
        // 
        this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.zalvovexGroupBox1.Clave = false;
        this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
        this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGridFacturas);
        this.zalvovexGroupBox1.Location = new System.Drawing.Point(13, 111);
        this.zalvovexGroupBox1.ModificableDiseño = true;
        this.zalvovexGroupBox1.ModificableHabilitado = true;
        this.zalvovexGroupBox1.ModificableVisible = true;
        this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
        this.zalvovexGroupBox1.ZalvovexVisible = true;
        this.zalvovexGroupBox1.Size = new System.Drawing.Size(883, 347);
        this.zalvovexGroupBox1.SoloLectura = false;
        this.zalvovexGroupBox1.TabIndex = 31;
        this.zalvovexGroupBox1.TabStop = false;
        this.zalvovexGroupBox1.Text = "Datos";
        // 
        // objZalvovexWinGridFacturas
        // 
        this.objZalvovexWinGridFacturas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.objZalvovexWinGridFacturas.Clave = false;
        this.objZalvovexWinGridFacturas.ColorDeFondo = System.Drawing.Color.Empty;
        appearance6.BackColor = System.Drawing.SystemColors.Window;
        appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.objZalvovexWinGridFacturas.DisplayLayout.Appearance = appearance6;
        this.objZalvovexWinGridFacturas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.objZalvovexWinGridFacturas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance7.BorderColor = System.Drawing.SystemColors.Window;
        this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.Appearance = appearance7;
        appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
        this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
        this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance9.BackColor2 = System.Drawing.SystemColors.Control;
        appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
        this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
        this.objZalvovexWinGridFacturas.DisplayLayout.MaxColScrollRegions = 1;
        this.objZalvovexWinGridFacturas.DisplayLayout.MaxRowScrollRegions = 1;
        appearance10.BackColor = System.Drawing.SystemColors.Window;
        appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.ActiveCellAppearance = appearance10;
        appearance11.BackColor = System.Drawing.SystemColors.Highlight;
        appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.ActiveRowAppearance = appearance11;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance12.BackColor = System.Drawing.SystemColors.Window;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.CardAreaAppearance = appearance12;
        appearance13.BorderColor = System.Drawing.Color.Silver;
        appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellAppearance = appearance13;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellPadding = 0;
        appearance14.BackColor = System.Drawing.SystemColors.Control;
        appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance14.BorderColor = System.Drawing.SystemColors.Window;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.GroupByRowAppearance = appearance14;
        appearance15.TextHAlignAsString = "Left";
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderAppearance = appearance15;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance16.BackColor = System.Drawing.SystemColors.Window;
        appearance16.BorderColor = System.Drawing.Color.Silver;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowAppearance = appearance16;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
        this.objZalvovexWinGridFacturas.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
        this.objZalvovexWinGridFacturas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.objZalvovexWinGridFacturas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.objZalvovexWinGridFacturas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.objZalvovexWinGridFacturas.EventCounter = 0;
        this.objZalvovexWinGridFacturas.Location = new System.Drawing.Point(8, 19);
        this.objZalvovexWinGridFacturas.ModificableDiseño = true;
        this.objZalvovexWinGridFacturas.ModificableHabilitado = true;
        this.objZalvovexWinGridFacturas.ModificableVisible = true;
        this.objZalvovexWinGridFacturas.Name = "objZalvovexWinGridFacturas";
        this.objZalvovexWinGridFacturas.ZalvovexVisible = true;
        this.objZalvovexWinGridFacturas.Size = new System.Drawing.Size(866, 322);
        this.objZalvovexWinGridFacturas.SoloLectura = false;
        this.objZalvovexWinGridFacturas.TabIndex = 1;
        this.objZalvovexWinGridFacturas.Text = "zalvovexWinGrid1";
        // 
        // objZalvovexGroupBoxFiltros
        // 
        this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.objZalvovexGroupBoxFiltros.Clave = false;
        this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTxtMoneda);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTxtEmpresa);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexNumEditorProv);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBusquedaMonedas);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexCodMoneda);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelMonedaD);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBusquedaProveedores);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBusquedaEmpresa);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTxtNroFactura);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexBtnBuscar);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTxtProveedor);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel2);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel6);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexNumEditorRegistros);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexCodEmpresa);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel7);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel5);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel4);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelSearch);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDTHasta);
        this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDTDesde);
        this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(13, 12);
        this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
        this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
        this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
        this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
        this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
        this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(883, 93);
        this.objZalvovexGroupBoxFiltros.SoloLectura = false;
        this.objZalvovexGroupBoxFiltros.TabIndex = 32;
        this.objZalvovexGroupBoxFiltros.TabStop = false;
        this.objZalvovexGroupBoxFiltros.Text = "Filtro de búsqueda";
        // 
        // objZalvovexTxtMoneda
        // 
        appearance18.TextHAlignAsString = "Right";
        this.objZalvovexTxtMoneda.Appearance = appearance18;
        this.objZalvovexTxtMoneda.Clave = false;
        this.objZalvovexTxtMoneda.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexTxtMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
        this.objZalvovexTxtMoneda.Location = new System.Drawing.Point(495, 54);
        this.objZalvovexTxtMoneda.ModificableDiseño = true;
        this.objZalvovexTxtMoneda.ModificableHabilitado = true;
        this.objZalvovexTxtMoneda.ModificableVisible = true;
        this.objZalvovexTxtMoneda.Name = "objZalvovexTxtMoneda";
        this.objZalvovexTxtMoneda.ReadOnly = true;
        this.objZalvovexTxtMoneda.ZalvovexVisible = true;
        this.objZalvovexTxtMoneda.Size = new System.Drawing.Size(124, 21);
        this.objZalvovexTxtMoneda.SoloLectura = true;
        this.objZalvovexTxtMoneda.TabIndex = 47;
        this.objZalvovexTxtMoneda.TabStop = false;
        // 
        // objZalvovexTxtEmpresa
        // 
        this.objZalvovexTxtEmpresa.Clave = false;
        this.objZalvovexTxtEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexTxtEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
        this.objZalvovexTxtEmpresa.Location = new System.Drawing.Point(165, 19);
        this.objZalvovexTxtEmpresa.ModificableDiseño = true;
        this.objZalvovexTxtEmpresa.ModificableHabilitado = true;
        this.objZalvovexTxtEmpresa.ModificableVisible = true;
        this.objZalvovexTxtEmpresa.Name = "objZalvovexTxtEmpresa";
        this.objZalvovexTxtEmpresa.ReadOnly = true;
        this.objZalvovexTxtEmpresa.ZalvovexVisible = true;
        this.objZalvovexTxtEmpresa.Size = new System.Drawing.Size(176, 21);
        this.objZalvovexTxtEmpresa.SoloLectura = true;
        this.objZalvovexTxtEmpresa.TabIndex = 40;
        this.objZalvovexTxtEmpresa.TabStop = false;
        // 
        // objZalvovexNumEditorProv
        // 
        this.objZalvovexNumEditorProv.Clave = false;
        this.objZalvovexNumEditorProv.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexNumEditorProv.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
        this.objZalvovexNumEditorProv.Location = new System.Drawing.Point(429, 19);
        this.objZalvovexNumEditorProv.MaxValue = 2000000;
        this.objZalvovexNumEditorProv.MinValue = 0;
        this.objZalvovexNumEditorProv.ModificableDiseño = true;
        this.objZalvovexNumEditorProv.ModificableHabilitado = true;
        this.objZalvovexNumEditorProv.ModificableVisible = true;
        this.objZalvovexNumEditorProv.Name = "objZalvovexNumEditorProv";
        this.objZalvovexNumEditorProv.PromptChar = ' ';
        this.objZalvovexNumEditorProv.ZalvovexVisible = true;
        this.objZalvovexNumEditorProv.Size = new System.Drawing.Size(78, 21);
        this.objZalvovexNumEditorProv.SoloLectura = false;
        this.objZalvovexNumEditorProv.TabIndex = 2;
        this.objZalvovexNumEditorProv.Leave += new System.EventHandler(this.objshmNumEditorProv_Leave);
        // 
        // objZalvovexButtonBusquedaMonedas
        // 
        this.objZalvovexButtonBusquedaMonedas.Clave = false;
        this.objZalvovexButtonBusquedaMonedas.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexButtonBusquedaMonedas.Location = new System.Drawing.Point(466, 54);
        this.objZalvovexButtonBusquedaMonedas.ModificableDiseño = true;
        this.objZalvovexButtonBusquedaMonedas.ModificableHabilitado = true;
        this.objZalvovexButtonBusquedaMonedas.ModificableVisible = true;
        this.objZalvovexButtonBusquedaMonedas.Name = "objZalvovexButtonBusquedaMonedas";
        this.objZalvovexButtonBusquedaMonedas.ZalvovexVisible = true;
        this.objZalvovexButtonBusquedaMonedas.Size = new System.Drawing.Size(24, 21);
        this.objZalvovexButtonBusquedaMonedas.SoloLectura = false;
        this.objZalvovexButtonBusquedaMonedas.TabIndex = 38;
        this.objZalvovexButtonBusquedaMonedas.TabStop = false;
        this.objZalvovexButtonBusquedaMonedas.Click += new System.EventHandler(this.objZalvovexButtonBusquedaMonedas_Click);
        // 
        // objZalvovexCodMoneda
        // 
        this.objZalvovexCodMoneda.AutoSize = false;
        this.objZalvovexCodMoneda.Clave = false;
        this.objZalvovexCodMoneda.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexCodMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
        this.objZalvovexCodMoneda.Location = new System.Drawing.Point(401, 54);
        this.objZalvovexCodMoneda.MaxLength = 30;
        this.objZalvovexCodMoneda.ModificableDiseño = true;
        this.objZalvovexCodMoneda.ModificableHabilitado = true;
        this.objZalvovexCodMoneda.ModificableVisible = false;
        this.objZalvovexCodMoneda.Name = "objZalvovexCodMoneda";
        this.objZalvovexCodMoneda.ZalvovexVisible = true;
        this.objZalvovexCodMoneda.Size = new System.Drawing.Size(60, 21);
        this.objZalvovexCodMoneda.SoloLectura = false;
        this.objZalvovexCodMoneda.TabIndex = 7;
        this.objZalvovexCodMoneda.Leave += new System.EventHandler(this.objZalvovexCodMoneda_Leave);
        // 
        // objZalvovexLabelMonedaD
        // 
        appearance19.TextVAlignAsString = "Middle";
        this.objZalvovexLabelMonedaD.Appearance = appearance19;
        this.objZalvovexLabelMonedaD.Clave = false;
        this.objZalvovexLabelMonedaD.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexLabelMonedaD.Location = new System.Drawing.Point(346, 54);
        this.objZalvovexLabelMonedaD.ModificableDiseño = true;
        this.objZalvovexLabelMonedaD.ModificableHabilitado = true;
        this.objZalvovexLabelMonedaD.ModificableVisible = true;
        this.objZalvovexLabelMonedaD.Name = "objZalvovexLabelMonedaD";
        this.objZalvovexLabelMonedaD.ZalvovexVisible = true;
        this.objZalvovexLabelMonedaD.Size = new System.Drawing.Size(50, 21);
        this.objZalvovexLabelMonedaD.SoloLectura = false;
        this.objZalvovexLabelMonedaD.TabIndex = 46;
        this.objZalvovexLabelMonedaD.Text = "Moneda";
        // 
        // objZalvovexButtonBusquedaProveedores
        // 
        this.objZalvovexButtonBusquedaProveedores.Clave = false;
        this.objZalvovexButtonBusquedaProveedores.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexButtonBusquedaProveedores.Location = new System.Drawing.Point(513, 19);
        this.objZalvovexButtonBusquedaProveedores.ModificableDiseño = true;
        this.objZalvovexButtonBusquedaProveedores.ModificableHabilitado = true;
        this.objZalvovexButtonBusquedaProveedores.ModificableVisible = true;
        this.objZalvovexButtonBusquedaProveedores.Name = "objZalvovexButtonBusquedaProveedores";
        this.objZalvovexButtonBusquedaProveedores.ZalvovexVisible = true;
        this.objZalvovexButtonBusquedaProveedores.Size = new System.Drawing.Size(24, 21);
        this.objZalvovexButtonBusquedaProveedores.SoloLectura = false;
        this.objZalvovexButtonBusquedaProveedores.TabIndex = 14;
        this.objZalvovexButtonBusquedaProveedores.TabStop = false;
        this.objZalvovexButtonBusquedaProveedores.Click += new System.EventHandler(this.objZalvovexButtonBusquedaProveedores_Click);
        // 
        // objZalvovexButtonBusquedaEmpresa
        // 
        this.objZalvovexButtonBusquedaEmpresa.Clave = false;
        this.objZalvovexButtonBusquedaEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexButtonBusquedaEmpresa.Location = new System.Drawing.Point(135, 19);
        this.objZalvovexButtonBusquedaEmpresa.ModificableDiseño = true;
        this.objZalvovexButtonBusquedaEmpresa.ModificableHabilitado = true;
        this.objZalvovexButtonBusquedaEmpresa.ModificableVisible = true;
        this.objZalvovexButtonBusquedaEmpresa.Name = "objZalvovexButtonBusquedaEmpresa";
        this.objZalvovexButtonBusquedaEmpresa.ZalvovexVisible = true;
        this.objZalvovexButtonBusquedaEmpresa.Size = new System.Drawing.Size(24, 21);
        this.objZalvovexButtonBusquedaEmpresa.SoloLectura = false;
        this.objZalvovexButtonBusquedaEmpresa.TabIndex = 13;
        this.objZalvovexButtonBusquedaEmpresa.TabStop = false;
        this.objZalvovexButtonBusquedaEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBusquedaEmpresa_Click);
        // 
        // objZalvovexNumEditorRegistros
        // 
        this.objZalvovexNumEditorRegistros.Clave = false;
        this.objZalvovexNumEditorRegistros.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexNumEditorRegistros.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
        this.objZalvovexNumEditorRegistros.Location = new System.Drawing.Point(686, 54);
        this.objZalvovexNumEditorRegistros.MaxValue = 2000000;
        this.objZalvovexNumEditorRegistros.MinValue = 0;
        this.objZalvovexNumEditorRegistros.ModificableDiseño = true;
        this.objZalvovexNumEditorRegistros.ModificableHabilitado = true;
        this.objZalvovexNumEditorRegistros.ModificableVisible = true;
        this.objZalvovexNumEditorRegistros.Name = "objZalvovexNumEditorRegistros";
        this.objZalvovexNumEditorRegistros.PromptChar = ' ';
        this.objZalvovexNumEditorRegistros.ZalvovexVisible = true;
        this.objZalvovexNumEditorRegistros.Size = new System.Drawing.Size(68, 21);
        this.objZalvovexNumEditorRegistros.SoloLectura = false;
        this.objZalvovexNumEditorRegistros.TabIndex = 4;
        this.objZalvovexNumEditorRegistros.Value = 40;
        // 
        // zalvovexLabel7
        // 
        appearance20.TextVAlignAsString = "Middle";
        this.zalvovexLabel7.Appearance = appearance20;
        this.zalvovexLabel7.Clave = false;
        this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
        this.zalvovexLabel7.Location = new System.Drawing.Point(624, 54);
        this.zalvovexLabel7.ModificableDiseño = true;
        this.zalvovexLabel7.ModificableHabilitado = true;
        this.zalvovexLabel7.ModificableVisible = true;
        this.zalvovexLabel7.Name = "zalvovexLabel7";
        this.zalvovexLabel7.ZalvovexVisible = true;
        this.zalvovexLabel7.Size = new System.Drawing.Size(57, 21);
        this.zalvovexLabel7.SoloLectura = false;
        this.zalvovexLabel7.TabIndex = 43;
        this.zalvovexLabel7.Text = "Registros";
        // 
        // objZalvovexLabelSearch
        // 
        appearance21.TextVAlignAsString = "Middle";
        this.objZalvovexLabelSearch.Appearance = appearance21;
        this.objZalvovexLabelSearch.Clave = false;
        this.objZalvovexLabelSearch.ColorDeFondo = System.Drawing.Color.Empty;
        this.objZalvovexLabelSearch.Location = new System.Drawing.Point(14, 19);
        this.objZalvovexLabelSearch.ModificableDiseño = true;
        this.objZalvovexLabelSearch.ModificableHabilitado = true;
        this.objZalvovexLabelSearch.ModificableVisible = true;
        this.objZalvovexLabelSearch.Name = "objZalvovexLabelSearch";
        this.objZalvovexLabelSearch.ZalvovexVisible = true;
        this.objZalvovexLabelSearch.Size = new System.Drawing.Size(49, 21);
        this.objZalvovexLabelSearch.SoloLectura = false;
        this.objZalvovexLabelSearch.TabIndex = 40;
        this.objZalvovexLabelSearch.Text = "Empresa";
        // 
        // errorProvider1
        // 
        this.errorProvider1.ContainerControl = this;
        // 
        // errorProvider2
        // 
        this.errorProvider2.ContainerControl = this;
        // 
        // errorProvider3
        // 
        this.errorProvider3.ContainerControl = this;
        // 
        // FacturaGlobalInitialBoundForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(908, 519);
        this.Controls.Add(this.objZalvovexGroupBoxFiltros);
        this.Controls.Add(this.zalvovexGroupBox1);
        this.Controls.Add(this.zalvovexGroupBox2);
        this.Name = "FacturaGlobalInitialBoundForm";
        this.Text = "Trabajar con Facturas Globales";
        this.Load += new System.EventHandler(this.SeleccionFactura_Load);
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtNroFactura)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtProveedor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCodEmpresa)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTHasta)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDTDesde)).EndInit();
        this.zalvovexGroupBox2.ResumeLayout(false);
        this.zalvovexGroupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).EndInit();
        this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
        this.objZalvovexGroupBoxFiltros.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtMoneda)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTxtEmpresa)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditorProv)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCodMoneda)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumEditorRegistros)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion

    private void InicializarGridCompra()
    {
      // One col value is reused for all eight columns, so each AddVisibleColumn call sees whatever
      // fields are set at that moment; ReadOnly, AllowFiltering and AllowGrouping are set once and
      // stay in effect for every later call.
      ZalvovexUltraGridManager.StructColumnInfo col = new ZalvovexUltraGridManager.StructColumnInfo();
      this.objUltraGridManager.ClearColumns();
      this.objUltraGridManager.Grid.DoubleClickRow -=
       new DoubleClickRowEventHandler(Grid_DoubleClickRow);
      this.objUltraGridManager.Grid.DoubleClickRow +=
       new DoubleClickRowEventHandler(Grid_DoubleClickRow);
      // Two header lines let captions that contain "\n", such as "Número de \n Factura", show on
      // two rows.
      this.objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;

      col.BandName = "FacturaDeCompra";
      // Every column is tied to the FacturaDeCompra band, which is registered by AddVisibleBand
      // after the columns are added.
      col.ColHAlignment = ColHAlignment.Left;
      col.AllowFiltering = true;
      col.AllowGrouping = false;

      col.ReadOnly = true;
      col.ColumnName = "EmpresaFactura";
      col.ColumnCaption = "Nombre Empresa";
      col.MaxLength = 10;
      col.MinWidth = 30;
      col.Width = 170;
      objUltraGridManager.AddVisibleColumn(col);

      col.ColHAlignment = ColHAlignment.Left;
      col.ColumnName = "ProveedorNombre";
      col.ColumnCaption = "Proveedor";
      col.MaxLength = 10;
      col.MinWidth = 30;
      col.Width = 180;
      objUltraGridManager.AddVisibleColumn(col);

      col.ColumnName = "NroFactura";
      col.ColumnCaption = "Número de \n Factura";
      col.MaxLength = 30;
      col.MinWidth = 50;
      col.Width = 95;
      objUltraGridManager.AddVisibleColumn(col);

      col.ColumnName = "FechaFactura";
      col.ColumnCaption = "Fecha Factura";
      col.MaxLength = 30;
      col.MinWidth = 50;
      col.Width = 95;
      objUltraGridManager.AddVisibleColumn(col);

      col.ColumnName = "MonedaFacturaNombre";
      col.ColumnCaption = "Moneda \n Factura";
      col.MaxLength = 30;
      col.MinWidth = 50;
      col.Width = 85;
      objUltraGridManager.AddVisibleColumn(col);

      col.ColumnName = "ImporteOrigen";
      col.ColumnCaption = "Importe Moneda \n Factura";
      // From here on Decimal and right alignment stay set for later columns unless reassigned.
      col.Decimal = true;
      col.ColHAlignment = ColHAlignment.Right;
      col.MaxLength = 30;
      col.MinWidth = 50;
      col.Width = 90;
      objUltraGridManager.AddVisibleColumn(col);

      col.ColumnName = "MonedaLegalNombre";
      col.ColumnCaption = "Moneda \n Base";
      col.MaxLength = 30;
      col.MinWidth = 50;
      col.Width = 85;
      objUltraGridManager.AddVisibleColumn(col);

      col.ColumnName = "ImporteLegal";
      col.ColumnCaption = "Importe Moneda \n Base";
      col.Decimal = true;
      col.ColHAlignment = ColHAlignment.Right;
      col.MaxLength = 30;
      col.MinWidth = 50;
      col.Width = 90;
      objUltraGridManager.AddVisibleColumn(col);

      objUltraGridManager.AddVisibleBand("FacturaDeCompra");
      objUltraGridManager.Autosave = false;
      objUltraGridManager.UseFixedAddRowFeature = false;
    }

    private void Refrescar()
    {
      this.objZalvovexWinGridFacturas.Visible = true;
      // The grid columns are rebuilt on every refresh; each rebuild detaches DoubleClickRow before
      // attaching it, so one double-click opens the edit dialog once.
      InicializarGridCompra();
      // Empties the old container before the read, and the read then replaces the field with a new
      // container.
      objFacturaCContainer.Clear();

      // The editor date is copied only when its string form differs from this literal; otherwise
      // fechaDesde keeps its previous value, so an unchanged field does not reset the range.
      if (!Convert.ToString(objZalvovexDTDesde.DateTime).Equals("01/01/1753 0:00:00"))
      {
          fechaDesde = objZalvovexDTDesde.DateTime;
      }

      if (!Convert.ToString(objZalvovexDTHasta.DateTime).Equals("01/01/1753 0:00:00"))
      {
          fechaHasta = objZalvovexDTHasta.DateTime;
      }

      String codProveedor = String.Empty;
      // Convert.ToInt64 turns a null value into 0, so an empty supplier editor sends an empty
      // code. For example, 0 becomes "" and 123 becomes "123".
      if (Convert.ToInt64(objZalvovexNumEditorProv.Value) > 0)
      {
          codProveedor = Convert.ToInt64(objZalvovexNumEditorProv.Value).ToString();
      }
      // The two -1 arguments and the current user's name are passed as they are. The text filters
      // go in unvalidated, so a code that failed its Leave lookup is still used.
      objFacturaCContainer = this.getCore().readCabezalFacturasCompraGlobalesPagination(objZalvovexCodEmpresa.Text,
          codProveedor, objZalvovexTxtNroFactura.Text, objZalvovexCodMoneda.Text, fechaDesde, fechaHasta, registros,
          -1, -1, BrariTor.DatosUserGeneral.Nombre);
      // The new container is bound, the core is handed to the manager, and then Start is called;
      // this order follows the order the grid manager is given its source and core.
      objUltraGridManager.SetSource(objFacturaCContainer);
      objUltraGridManager.CoreAccess = core;
      objUltraGridManager.Start();
    }

    private void objZalvovexBtnBuscar_Click(object sender, System.EventArgs e)
    {
        // Delegates to F5 so the search button runs the same refresh as every other caller of F5.
        F5();
    }

    private void SeleccionFactura_Load(object sender, EventArgs e)
    {
        //Descripcion: traigo de la BD la tabla UsuarioOrathor dependiendo del usuario que esta ingresado.
        UsuarioOrathor empleadosODT;
        // If a UsuarioOrathor record exists for the current user, the record count drops from the
        // designer's 40 to 10; otherwise 40 stays.
        empleadosODT = this.getCore().readUsuarioOrathor(BrariTor.DatosUserGeneral.Nombre);
        if (empleadosODT != null)
        {
            this.objZalvovexNumEditorRegistros.Value = 10;
        }
    }

    private void objZalvovexBtnModificar_Click(object sender, System.EventArgs e)
    {
        F3();
    }

    private void objZalvovexBtnAgregar_Click(object sender, System.EventArgs e)
    {
        F2();
    }

    private void objZalvovexBtnEliminar_Click(object sender, System.EventArgs e)
    {
        Delete();
    }

    private void objZalvovexButtonCerrar_Click(object sender, System.EventArgs e)
    {
        Escape();
    }

    private void Grid_DoubleClickRow(object sender,
      Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
    {
      // Double-clicking a row takes the same path as the Modificar button.
      F3();
    }

    protected override bool F3()
    {
     try
     {
      
      UltraGridRow activeRow;
      // With no active row nothing opens, but the method still returns true.
      activeRow = objUltraGridManager.Grid.ActiveRow;
      if (activeRow != null)
      {
        FacturaDeCompra facturaDeCompra;
        // The row's ListObject is the FacturaDeCompra bound by SetSource in Refrescar.
        facturaDeCompra = (FacturaDeCompra)activeRow.ListObject;

        FacturaGlobalBoundForm form;
        form = new FacturaGlobalBoundForm(facturaDeCompra);
        // The dialog is modal, and F5 refreshes the grid afterwards whatever the dialog's result,
        // so any saved changes appear.
        form.ShowDialog();
        F5();
      }

      // Returns false only after an exception, once the FormException dialog has been shown.
      return true;
     }
     catch(Exception ex)
     {
      FormException fEx = new FormException(ex);
      fEx.ShowDialog();
     }
    
     return false;
     
    }

    protected override bool F2()
    {
     try
     {
      FacturaGlobalBoundForm form;
      // The parameterless constructor opens the edit dialog without an invoice, and the list is
      // refreshed when it closes.
      form = new FacturaGlobalBoundForm();
      form.ShowDialog();
      F5();
      return true;
     }
     catch(Exception ex)
     {
      FormException fEx = new FormException(ex);
      fEx.ShowDialog();
     }
     return false;
    }

    protected override bool F5()
    {
        // Always returns true. An exception from Refrescar is not caught here, although callers
        // such as F3 and F2 wrap their call in a try block.
        Refrescar();
      return true;
    }

    protected override bool Delete() 
    {
      DialogResult result;
      FacturaDeCompra facturaDeCompra;

      try
      {
        // With no active row, or if the user answers No, nothing is deleted and the method still
        // returns true.
        if (this.objZalvovexWinGridFacturas.ActiveRow != null)
        {
          result = ZalvovexMessageBox.Show("¿Desea Eliminar la factura ahora?",
           "Información:",
           ZalvovexMessageBox.ZalvovexButtons.YesNo,
           ZalvovexMessageBox.ZalvovexIcon.Question);

          if (result.Equals(DialogResult.Yes))
          {
            facturaDeCompra = (FacturaDeCompra)
             this.objZalvovexWinGridFacturas.ActiveRow.ListObject;
            // The core deletes the invoice before Refrescar runs, so the grid is reloaded from the
            // core and not edited in place.
            getCore().deleteFacturaDeCompra(facturaDeCompra);
              Refrescar();
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        FormException form;
        form = new FormException(ex);
        form.ShowDialog();
      }
      return false;
    }

    private void objZalvovexButtonBusquedaMonedas_Click(object sender, EventArgs e)
    {
        // The using block disposes the search dialog after its selection has been read.
        using (MonedaSearchBoundForm form = new MonedaSearchBoundForm())
        {
            if (form.ShowDialog() == DialogResult.OK)
            {
                objMoneda = (Moneda)form.getSelectedObject();
                // A cancelled dialog or a null selection leaves the code and description boxes
                // unchanged.
                if (objMoneda != null)
                {
                    this.objZalvovexCodMoneda.Text = objMoneda.Codigo;
                    this.objZalvovexTxtMoneda.Text = objMoneda.Descripcion;
                }
            }
        }
    }

    private void objZalvovexButtonBusquedaEmpresa_Click(object sender, EventArgs e)
    {
        using (EmpresasSearchBoundForm form = new EmpresasSearchBoundForm())
        {
            if (form.ShowDialog() == DialogResult.OK)
            {
                EmpresaOrathor objEmpresa;
                objEmpresa = (EmpresaOrathor)form.getSelectedObject();
                if (objEmpresa != null)
                {
                    // Filling the code box here does not raise its Leave handler, so the
                    // description is taken from the selected object and not looked up again.
                    this.objZalvovexCodEmpresa.Text = objEmpresa.CodEmpresa;
                    this.objZalvovexTxtEmpresa.Text = objEmpresa.Denominacion;
                }
            }
        }
    }

    private void objZalvovexButtonBusquedaProveedores_Click(object sender, EventArgs e)
    {
        using (ProveedoresSearchBoundForm form = new ProveedoresSearchBoundForm())
        {
            if (form.ShowDialog() == DialogResult.OK)
            {
                ProveedorOrathor objProveedor;
                objProveedor = (ProveedorOrathor)form.getSelectedObject();
                if (objProveedor != null)
                {
                    // Sets the numeric editor to the supplier code and shows NombreCompuesto; a
                    // later Leave lookup fills the box from NombreCompleto instead.
                    this.objZalvovexNumEditorProv.Value = objProveedor.Codigo;
                    this.objZalvovexTxtProveedor.Text = objProveedor.NombreCompuesto;
                }
            }
        }
    }


    private void objZalvovexCodEmpresa_Leave(object sender, EventArgs e)
    {
        EmpresaOrathor objEmp;
        try
        {
            // The old error is cleared first, so a blank code ends with no error and the
            // description box keeps its previous text.
            errorProvider1.SetError(objZalvovexCodEmpresa, string.Empty);
            if (!this.objZalvovexCodEmpresa.Text.Trim().Equals(string.Empty))
            {
                objEmp = this.getCore().readEmpresaOrathor(objZalvovexCodEmpresa.Text);
                if (objEmp != null)
                {
                    this.objZalvovexTxtEmpresa.Text = objEmp.Denominacion;
                }
                else
                {
                    errorProvider1.SetError(objZalvovexCodEmpresa, "Empresa inexistente.");
                }
            }
        }
        catch (Exception exp)
        {
            FormException form = new FormException(exp);
            // Failures appear in a non-modal FormException window, unlike the modal dialogs used
            // by F2, F3 and Delete.
            form.Show();
        }
    }

    private void objshmNumEditorProv_Leave(object sender, EventArgs e)
    {
        ProveedorOrathor provOrathor;

        errorProvider2.SetError(objZalvovexNumEditorProv, string.Empty);
        // A value of 0, or an empty editor that converts to 0, skips the lookup, so clearing the
        // supplier leaves no error and the old name stays in place.
        if (Convert.ToInt32(objZalvovexNumEditorProv.Value) > 0)
        {
            provOrathor = this.getCore().readProveedorOrathor(
                Convert.ToInt32(objZalvovexNumEditorProv.Value));
            if (provOrathor != null)
            {
                this.objZalvovexTxtProveedor.Text = provOrathor.NombreCompleto;
            }
            else
            {
                errorProvider2.SetError(objZalvovexNumEditorProv, "Proveedor inexistente.");
            }
        }
    }

    private void objZalvovexCodMoneda_Leave(object sender, EventArgs e)
    {
        Moneda monOrathor;
        errorProvider3.SetError(objZalvovexCodMoneda, string.Empty);
        // There is no blank check, so any text, including an empty code, is sent to readMoneda,
        // and a null result shows the error.
        monOrathor = this.getCore().readMoneda(objZalvovexCodMoneda.Text);
        if (monOrathor != null)
        {
            this.objZalvovexTxtMoneda.Text = monOrathor.Descripcion;
        }
        else
        {
            errorProvider3.SetError(objZalvovexCodMoneda, "Moneda inexistente.");
        }
    }
  }
}
