/*
 * Runs a Windows Forms screen that creates or edits one manual sales invoice. The screen has a
 * header (company, series, number, date, payment method, currency, total), a grid of invoice lines
 * and a grid of due dates. Both constructors build a single FacturaDeVenta in facturaV, put it in
 * bcFacturasV, fill the header controls from it and bind its Lineas and Vencimientos containers to
 * two grid managers. Header edits reach the invoice through Leave and ValueChanged handlers,
 * search dialogs, and a copy step that runs at save time. Saving (F2) runs a fixed sequence: clear
 * markers, copy the header into the invoice, validate, check the total against lines plus VAT, let
 * the core regenerate due dates, then update or insert. A lazily created ICore serves every method
 * and both grids. Key fields are locked after a save, in consult mode, or when the typed key
 * matches an existing record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinTabControl;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.Facturacion;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils.Enums;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Obras;
using System.Windows.Forms.VisualStyles;
namespace ORATHOR.ModuloFacturacion.Facturacion
{
    /// <summary>
    /// Derives from FormKey: F2 is overridden here as the save routine, and the close button calls
    /// the inherited Escape. IScreenId is met by setScreenId, whose body is empty in this class.
    /// </summary>
    public class FacturaManualBoundForm : FormKey, IScreenId
    {
        #region Variables y Constructor
        /// <summary>
        /// The CentroCosto value list uses this as the key of its blank entry.
        /// GridDet_AfterCellListCloseUp writes the same single-space literal when the imputation is
        /// cleared, so the two values must stay equal.
        /// </summary>
        private const string NULO_GX = " "; // Espacio en blanco. Se lo pongo a la propiedad de ciertos objetos que deben llevar un valor nulo para que no entre en campo clave y me pueda dar clave duplicada

        /// <summary>
        /// Read only through getCore, which creates the instance on first use; both grid managers
        /// receive this same instance as CoreAccess.
        /// </summary>
        private ICore core;
        private Color colorEmp;
        /// <summary>
        /// Set up in InicializarGridDetalleVenta; F2 checks it for null before validating, and
        /// GridDet_AfterCellListCloseUp refreshes its grid.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerDetalle;
        /// <summary>
        /// Set up in InicializarGridVencimientosVenta over facturaV.Vencimientos. Every column is
        /// read-only, so the due dates are only displayed.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerVtos;

        /// <summary>
        /// Both constructors add the one invoice held in facturaV, so the container always holds
        /// that same instance.
        /// </summary>
        private BusinessContainer<FacturaDeVenta> bcFacturasV; //Para grabar la factura de venta
        /// <summary>
        /// The invoice every handler reads and writes. Its Lineas and Vencimientos containers are
        /// the data sources of the two grids, so header and line logic share state only through
        /// this object.
        /// </summary>
        private FacturaDeVenta facturaV;

        private IContainer components;
        private WelriTor.ZalvovexButton objZalvovexBtnGuardar;
        private WelriTor.ZalvovexButton objZalvovexBtnCalcelar;
        private WelriTor.ZalvovexButton objZalvovexBtnNuevo;
        private WelriTor.ZalvovexTabControl zalvovexTabControl1;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDetalle;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridVtos;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;

        private WelriTor.ZalvovexTextEditor objZalvovexTextCodDelegacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionProvincia;
        private WelriTor.ZalvovexLabel objZalvovexLabelPostal;
        private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;

        //Campos de Empresa
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxContrato;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoEmpresa;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaEmpresa;

        //Campos de Factura
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroFactura;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumero;
        private WelriTor.ZalvovexButton objZalvovexButtonFPago;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionFPago;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFPago;
        private WelriTor.ZalvovexLabel objZalvovexLabelFormaPago;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaMoneda;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionMoneda;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMoneda;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel objZalvovexLabelTotal;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorValorCambio;
        /// <summary>
        /// Header error markers. ValidarCambios, ActualizarMoneda and CompletarDatosNuevaFactura
        /// set them. LimpiarErrores and the per-control ValueChanged handlers reset them to an
        /// empty message.
        /// </summary>
        private ErrorProvider errorProviderCabecera;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaCambio;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private WelriTor.ZalvovexMaskedEdit objZalvovexMaskedEditTotal;
        /// <summary>
        /// The series is stored as text in facturaV.Serie, but ValidarFactura parses it with
        /// int.Parse before the duplicate lookup.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoSerie;

        // ----------------------------------------------------------------------------

        /// <summary>
        /// Indica el nombre de la pantalla para las consutlas estandar a la BBDD
        /// El nombre ha de corresponder con la cabecera que haya en mantenedorMenuLateral.xml
        /// </summary>
        public void setScreenId()
        {
        }

        /// <summary>
        /// Accesos a la capa de negocio
        /// </summary>
        /// <returns></returns>
        private ICore getCore()
        {
            // Lazy creation means the first method that needs business access creates the core.
            // The constructors therefore do not depend on being the first caller.
            if (core == null)
            {
                core = CoreFactory.createCore();
            }

            return core;
        }

        /// <summary>
        /// Constructor de Modalidad Insercion
        /// </summary>
        public FacturaManualBoundForm()
        {
            // Inicializar componentes
            InicializarForm();

            // Inicializar Varible Cabecera
            facturaV = new FacturaDeVenta();
            // Insertion mode: new containers are created here, so nothing is read from the
            // database for lines or due dates.
            bcFacturasV = new BusinessContainer<FacturaDeVenta>();

            // Inicializar variables Grid
            facturaV.Lineas = new BusinessContainer<FacturaDeVentaLinea>();
            // One empty line and one empty due date are added so the grids and the loops over
            // Lineas and Vencimientos always have an object. The due date placeholder is dropped
            // whenever the due dates are regenerated.
            facturaV.Vencimientos = new BusinessContainer<FacturaDeVentaVencimiento>();
            // Created with no key values; CompletarDatosNuevaFactura copies company, series and
            // number onto every line at save time.
            FacturaDeVentaLinea linea = new FacturaDeVentaLinea();

            // Insertamos la única linea en el BC
            facturaV.Lineas.Add(linea);

            //Inicializamos el vencimiento para que luego no de null reference exception
            FacturaDeVentaVencimiento vto = new FacturaDeVentaVencimiento();

            // The core call in F2 regenerates the due dates, so this entry only keeps the grid
            // bound to a non-empty container until then.
            facturaV.Vencimientos.Add(vto);

            // Insertamos la factura inicial en el BC
            bcFacturasV.Add(facturaV);

            // Inicializamos los campos del cabezal
            InicializarCabezalVenta();

            // Inicializar tabla Detalle de Obra
            InicializarGridDetalleVenta();

            //Inicializar tabla de Vencimientos (Se inicializa vacia)
            InicializarGridVencimientosVenta();

            // Situarse en el campo código del cabezal
            objZalvovexTextEditorCodigoEmpresa.Focus();
        }

        /// <summary>
        /// Constructor de la caja para la consulta de la factura.
        /// </summary>
        /// <param name="facturaSel">Factura manual seleccionada</param>
        public FacturaManualBoundForm(BusinessObject facturaSel)
        {
            // Inicializar comunicador con núcleo
            getCore();

            // Inicializar componentes
            InicializarForm();

            // Inicializar Varible Cabecera
            bcFacturasV = new BusinessContainer<FacturaDeVenta>();
            // The selected object must really be a FacturaDeVenta, or the cast throws
            // InvalidCastException before any control is filled.
            facturaV = (FacturaDeVenta)facturaSel;
            // In consult mode the invoice number is the stored key and stays read-only.
            // DeshabilitarCamposClaves at the end locks the rest of the key.
            objZalvovexTextEditorNumeroFactura.Enabled = false;

            //Rellenamos nueva moneda y empresa que no están en la BBDD
            CompletarDatosFactura();
                          

            // Inicializar Varible Grid
            facturaV.Lineas = getCore().readFacturaDeVentaLineas(facturaV);
            // Lines and due dates are read from the core and replace the containers before the
            // grids are started. SetSource therefore binds the grids to the stored data, not to
            // empty containers.
            facturaV.Vencimientos = getCore().readFacturaDeVentaVencimientos(facturaV);

            // Insertamos la factura inicial en el BC
            bcFacturasV.Add(facturaV);

            // Inicializamos los campos del cabezal
            InicializarCabezalVenta();

            // Inicializar tabla Detalle de la factura
            InicializarGridDetalleVenta();

            // Inicializar tabla de Vencimientos
            InicializarGridVencimientosVenta();

            // Locking company, series, date and number keeps the record's identity fixed. F2 then
            // finds it with existsFacturaDeVenta and takes the update path.
            DeshabilitarCamposClaves();
        }
        #endregion

        #region Metodos Private
        /// <summary>
        /// Método que controla siempre y cuando se consulte una factura
        /// </summary>
        private void DeshabilitarCamposClaves()
        {
            // Focus moves to the payment method box first, which stays editable, and then the key
            // controls are disabled. The method is called after the consult constructor, after a
            // successful save and from BloqueoFactura. No method re-enables these controls.
            objZalvovexTextEditorFPago.Focus();
            objZalvovexTextEditorCodigoEmpresa.Enabled = false;
            objZalvovexTextEditorCodigoSerie.Enabled = false;
            objZalvovexDateTimeEditorFecha.Enabled = false;
            objZalvovexTextEditorNumeroFactura.Enabled = false;
            objZalvovexButtonBusquedaEmpresa.Enabled = false;
        }

        /// <summary>
        /// Método que inicializa el formulario
        /// </summary>
        private void InicializarForm()
        {
            // Inicializa los componentes
            InitializeComponent();

            // Indica el nombre de la pantalla para las consutlas estandar a la BBDD
            // El nombre ha de corresponder con la cabecera que haya en mantenedorMenuLateral.xml
            setScreenId();

            // Asignar las imagenes a los botones
            CargarDibujosBotones();
        }

        /// <summary>
        /// Método que carga las imágenes de los botones
        /// </summary>
        private void CargarDibujosBotones()
        {
            // Confirm and close icons for the action buttons; the new-line button gets the
            // insert-row icon.
            objZalvovexBtnGuardar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexBtnCalcelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

            objZalvovexBtnNuevo.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();

            // All three header search buttons share the same lookup icon.
            objZalvovexButtonFPago.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaEmpresa.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaMoneda.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();            
        }

        /// <summary>
        /// Metodo para inicializar tabla cabezal de venta
        /// </summary>
        private void InicializarCabezalVenta()
        {
            // The code goes into the text box before ActualizarEmpresa runs, because that method
            // reads the text box, not facturaV. Setting Text also raises ValueChanged, which
            // clears that control's marker.
            objZalvovexTextEditorCodigoEmpresa.Text = facturaV.Empresa;            
            ActualizarEmpresa();

            // Serie and NroFactura are shown as text. In consult mode these values come from the
            // stored invoice and the boxes are then disabled.
            objZalvovexTextEditorCodigoSerie.Text = facturaV.Serie.ToString();
            objZalvovexTextEditorNumeroFactura.Text = facturaV.NroFactura.ToString();
            objZalvovexDateTimeEditorFecha.Value = facturaV.Fecha;

            // The company is filled first because ActualizarMoneda checks facturaV.MonedaLegal,
            // which ActualizarEmpresa sets. Reversing the order would show the "select a company
            // first" marker instead of the currency description.
            objZalvovexTextEditorMoneda.Text = facturaV.MonedaOrigen;
            ActualizarMoneda();

            // ActualizarFormaDePago only fills the description box; the payment code itself is
            // written back to facturaV at save time.
            objZalvovexTextEditorFPago.Text = facturaV.FormaPago;
            ActualizarFormaDePago();

            // Assigning the value raises objZalvovexMaskedEditTotal_ValueChanged, which only
            // clears the marker on the total.
            objZalvovexMaskedEditTotal.Value = facturaV.ImpTotalMOrigen;
        }

        /// <summary>
        /// Metodo para inicializar tabla Detalle de Factura de Venta
        /// </summary>
        private void InicializarGridDetalleVenta()
        {
            // Inicializar gestion del grid
            objUltraGridManagerDetalle = new ZalvovexUltraGridManager(objZalvovexWinGridDetalle);
            // Cell-button clicks come through the manager with a locking result; the handler
            // dispatches on the column key.
            objUltraGridManagerDetalle.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            // The same handler serves both grids, so the message about another user editing the
            // record is shared.
            objUltraGridManagerDetalle.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            // Keeps the CodLinea column equal to the row position each time a row is initialised.
            objUltraGridManagerDetalle.Grid.InitializeRow += new InitializeRowEventHandler(GridDet_InitializeRow);            
            objUltraGridManagerDetalle.BeforeDelete += new GridBeforeDeleteEventHandler(GridDet_BeforeDelete);
            // Closing the Imputación drop-down opens the work or personnel imputation dialog, or
            // clears the imputation fields.
            objUltraGridManagerDetalle.Grid.AfterCellListCloseUp += new CellEventHandler(GridDet_AfterCellListCloseUp);


            // Para cada una de las columnas se necesita la cabecera del dataMember al que pertenece
            // el dato, el nombre del campo, el titulo de la columna y si el campo es editable o solo lectura.
            // Finalmente indicar el el ancho de la columna.

            ZalvovexUltraGridManager.StructColumnInfo structColumn = new ZalvovexUltraGridManager.StructColumnInfo();

            // Cabecera Grid            
            structColumn.BandName = "FacturaDeVentaLinea";            
            // The same structColumn variable is reused for every column and is never reset, so
            // each property carries over until it is reassigned. For example, the Right alignment
            // set for Linea also applies to Importe, and the Left alignment set for Imputación
            // also applies to the description and Concepto columns.
            structColumn.AllowFiltering = true;
            structColumn.AllowGrouping = false;


            //Campo código de Línea
            structColumn.ColHAlignment = ColHAlignment.Right;
            structColumn.ColumnName = "CodLinea";
            structColumn.ColumnCaption = "Linea";
            // GridDet_InitializeRow writes this column, so the user cannot edit it.
            structColumn.ReadOnly = true;
            structColumn.Width = 40;            
            objUltraGridManagerDetalle.AddVisibleColumn(structColumn);


            //Campo Importe
            structColumn.ColumnName = "ImpBIMOrigen";
            structColumn.ColumnCaption = "Importe";
            // Editable. This false value also carries over to the Imputación column that follows.
            structColumn.ReadOnly = false;
            structColumn.Width = 100;
            objUltraGridManagerDetalle.AddVisibleColumn(structColumn);

            // Campo Centro Coste
            structColumn.ColHAlignment = ColHAlignment.Left;
            Infragistics.Win.ValueList lisCentroCoste = new Infragistics.Win.ValueList();
            // The codes stored on the line are "OB" and "GP", but the close-up handler switches on
            // the displayed texts "Obra" and "Gasto de Personal". Renaming a display text here
            // requires the same change in that switch.
            lisCentroCoste.ValueListItems.Add("OB", "Obra");
            lisCentroCoste.ValueListItems.Add("GP", "Gasto de Personal");
            // The blank choice stores NULO_GX and shows nothing; the close-up handler's default
            // branch handles it.
            lisCentroCoste.ValueListItems.Add(NULO_GX, String.Empty);
            structColumn.ColumnName = "CentroCosto";
            structColumn.ColumnCaption = "Imputación";
            structColumn.EditButton = true;
            structColumn.Decimal = false;
            structColumn.Width = 100;
            // From here on the column uses a drop-down bound to these three entries instead of
            // free text.
            structColumn.ValueList = lisCentroCoste;
            objUltraGridManagerDetalle.AddVisibleColumn(structColumn);

            //Campo Descripcion del Centro de Coste
            structColumn.ColumnName = "DescCCosto";
            structColumn.ColumnCaption = "Código de Imputación";
            // Filled only by the imputation dialogs or cleared by the close-up handler, so it is
            // read-only in the grid.
            structColumn.ReadOnly = true;
            structColumn.EditButton = false;
            structColumn.Width = 170;
            objUltraGridManagerDetalle.AddVisibleColumn(structColumn);

            // Campo Concepto
            structColumn.ColumnName = "Concepto";
            structColumn.ColumnCaption = "Concepto";
            // Concepto is free text. The ValueList is reset to null next so this column does not
            // inherit the imputation drop-down.
            structColumn.ReadOnly = false;
            structColumn.Width = 140;
            structColumn.ValueList = null;
            
            objUltraGridManagerDetalle.AddVisibleColumn(structColumn);

            // Campo TipoIva
            structColumn.ColHAlignment = ColHAlignment.Right;
            structColumn.ColumnName = "TipoIva";
            structColumn.ColumnCaption = "I.V.A.";
            structColumn.Width = 60;
            structColumn.EditButton = true;
            structColumn.RaiseManagedClickCellButton = true;
            // This is the only column where RaiseManagedClickCellButton is set, so its button
            // routes to the TipoIva branch of objUltraGridManager_ManagedClickCellButton. It
            // inherits ReadOnly false and, from the line above, Right alignment.
            objUltraGridManagerDetalle.AddVisibleColumn(structColumn);

            // Añadir al gestor ultragrid la tabla ZALVOVEX de la BBDD
            // No guardamos nada cuando hacemos varios cambios
            objUltraGridManagerDetalle.Autosave = false;

            // No queremos añadir filas dentro del grid, de eso se encarga el gestor
            objUltraGridManagerDetalle.UseFixedAddRowFeature = false;

            // Seleccionamos la tabla a violcar en la BBDD
            objUltraGridManagerDetalle.SetSource(facturaV.Lineas);

            // Asignar core
            objUltraGridManagerDetalle.CoreAccess = getCore();

            // Inicializar gestor UltraGrid
            objUltraGridManagerDetalle.Start();
        }

        /// <summary>
        /// Método que inicializa el grid de vencimientos con los vencimientos de la factura.
        /// </summary>
        private void InicializarGridVencimientosVenta()
        {
            // Inicializar gestion del grid
            objUltraGridManagerVtos = new ZalvovexUltraGridManager(objZalvovexWinGridVtos);
            // Due dates have no cell buttons or imputation list, so only the lock notification is
            // wired.
            objUltraGridManagerVtos.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);            

            // Para cada una de las columnas se necesita la cabecera del dataMember al que pertenece
            // el dato, el nombre del campo, el titulo de la columna y si el campo es editable o solo lectura.
            // Finalmente indicar el el ancho de la columna.

            ZalvovexUltraGridManager.StructColumnInfo structColumn = new ZalvovexUltraGridManager.StructColumnInfo();

            // Cabecera Grid
            structColumn.BandName = "FacturaDeVentaVencimiento";

            // Columna Número de Vencimeinto            
            structColumn.ColHAlignment = ColHAlignment.Left;
            // Filtering and grouping flags set here apply to every later due date column, because
            // structColumn is never reset.
            structColumn.AllowFiltering = true;
            structColumn.AllowGrouping = false;
            structColumn.ColumnName = "CodLinea";
            structColumn.ColumnCaption = "Número";
            // ReadOnly true is not reassigned later, so Fecha, Importe and Retencion are read-only
            // as well.
            structColumn.ReadOnly = true;
            structColumn.Width = 50;
            objUltraGridManagerVtos.AddVisibleColumn(structColumn);

            // Columna Fecha de Vto
            structColumn.ColumnName = "FechaVencimiento";
            structColumn.ColumnCaption = "Fecha";            
            structColumn.Width = 100;
            objUltraGridManagerVtos.AddVisibleColumn(structColumn);

            // Columna Importe
            structColumn.ColHAlignment = ColHAlignment.Right;
            structColumn.ColumnName = "ImpMOrigen";
            structColumn.ColumnCaption = "Importe";            
            structColumn.Width = 100;
            // Decimal true, together with the Right alignment above, also carries over to the
            // Retencion column.
            structColumn.Decimal = true;
            objUltraGridManagerVtos.AddVisibleColumn(structColumn);

            //Ultima Columna
            structColumn.ColumnName = "ReciboRetencion";
            structColumn.ColumnCaption = "Retencion";
            structColumn.Width = 50;
            objUltraGridManagerVtos.AddVisibleColumn(structColumn);


            // Añadir al gestor ultragrid la tabla ZALVOVEX de la BBDD
            // No guardamos nada cuando hacemos varios cambios
            objUltraGridManagerVtos.Autosave = false;

            // No queremos añadir filas dentro del grid, de eso se encarga el gestor
            objUltraGridManagerVtos.UseFixedAddRowFeature = false;

            // Seleccionamos la tabla a violcar en la BBDD
            objUltraGridManagerVtos.SetSource(facturaV.Vencimientos);

            // Asignar core
            objUltraGridManagerVtos.CoreAccess = getCore();

            // Inicializar gestor UltraGrid
            objUltraGridManagerVtos.Start();
        }

        /// <summary>
        /// Método que rellena la moneda legal de la empresa, que no está en la BBDD, para el caso en el que se busque una factura existente
        /// </summary>
        private void CompletarDatosFactura()
        {
            // Seleccionar empresa
            Empresa objEmpresa = getCore().readEmpresaBCtl(facturaV.Empresa);
            // The legal currency must be set before the header is filled. ActualizarMoneda and the
            // line currency check in ValidarCambios compare against it.
            facturaV.MonedaLegal = objEmpresa.MonedaLegal;
        }

        /// <summary>
        /// Método que asigna los valores de la pantalla a la factura
        /// </summary>
        private bool CompletarDatosNuevaFactura()
        {
            // Returns false only on a FormatException. Any other exception, such as an
            // OverflowException from a number too large for Int64, reaches the general catch in
            // F2.
            bool isOk = true;
            try
            {
                facturaV.Empresa = objZalvovexTextEditorCodigoEmpresa.Text;
                // MonedaLegal is reloaded from the typed company so the currency check in
                // validation uses the company that is saved. If the lookup returns null, the
                // previous value is kept.
                Empresa objEmpresa = getCore().readEmpresaBCtl(facturaV.Empresa);

                if (objEmpresa != null)
                    facturaV.MonedaLegal = objEmpresa.MonedaLegal;

                facturaV.Serie = objZalvovexTextEditorCodigoSerie.Text;
                // Convert.ToInt64 throws FormatException for empty or non-numeric text such as
                // "12a", which sends control to the catch below with isOk false.
                facturaV.NroFactura = Convert.ToInt64(objZalvovexTextEditorNumeroFactura.Text);

                facturaV.Fecha = objZalvovexDateTimeEditorFecha.DateTime;
                facturaV.FormaPago = objZalvovexTextEditorFPago.Text;
                facturaV.MonedaOrigen = objZalvovexTextEditorMoneda.Text;
                // The total is read from the masked editor at save time, so the value shown is
                // what gets validated and stored.
                facturaV.ImpTotalMOrigen = Convert.ToDecimal(objZalvovexMaskedEditTotal.Value);
                // A manual invoice (TIPFIM 'M', as the issued-invoice listing and the templates read it).
                facturaV.TipoFactura = "M";

                // Every line, including deleted ones, receives the header key. This keeps all
                // lines under the same company, series and number as the invoice, whatever values
                // they were created with.
                foreach (FacturaDeVentaLinea facturaVline in facturaV.Lineas)
                {
                    facturaVline.Empresa = facturaV.Empresa;
                    facturaVline.NroFactura = facturaV.NroFactura;
                    facturaVline.Serie = facturaV.Serie;                    
                }

            }
            catch (FormatException)
            {
                // Whichever conversion failed, the marker goes on the series box. LimpiarErrores
                // and that box's ValueChanged handler clear it.
                errorProviderCabecera.SetError(objZalvovexTextEditorCodigoSerie, "El código de proveedor introducido debe ser numérico");
                isOk = false;
            }

            return isOk;
        }

        /// <summary>
        /// Metodo para validar la informacion del formulario
        /// </summary>
        private bool ValidarCambios()
        {
            // Checks do not stop at the first header failure, so all header problems are shown
            // together. Each failure is recorded twice: as an external error on the business
            // object and as an ErrorProvider marker.
            bool isOk = true;

            // Existence is checked only when a code was typed; the else-if avoids a core lookup
            // for an empty code.
            if (facturaV.Empresa.Trim().Equals(String.Empty))
            {
                facturaV.AddExternalError("Empresa", "Debe seleccionar una empresa");
                errorProviderCabecera.SetError(objZalvovexTextEditorCodigoEmpresa, "Debe seleccionar una empresa");
                isOk = false;
            }

            else if (!getCore().existsEmpresaOrathor(facturaV.Empresa))
            {

                facturaV.AddExternalError("Empresa", "Empresa no existe o no se ha ingresado correctamente");
                errorProviderCabecera.SetError(objZalvovexTextEditorCodigoEmpresa, "Empresa no existe o no se ha ingresado correctamente");
                isOk = false;
            }
            

            if (facturaV.FormaPago.Trim().Equals(String.Empty))
            {
                facturaV.AddExternalError("FormaPago", "Debe seleccionar una forma de pago");
                errorProviderCabecera.SetError(objZalvovexTextEditorFPago, "Debe seleccionar una forma de pago");
                isOk = false;
            }
            else if (!getCore().existsFormaDePago(facturaV.FormaPago))
            {
                facturaV.AddExternalError("FormaPago", "Forma de Pago no existe o no se ha ingresado correctamente");
                errorProviderCabecera.SetError(objZalvovexTextEditorFPago, "Forma de Pago no existe o no se ha ingresado correctamente");
                isOk = false;
            }


            if (facturaV.MonedaOrigen.Trim().Equals(String.Empty))
            {
                facturaV.AddExternalError("MonedaOrigen", "Debe seleccionar una moneda");
                errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "Debe seleccionar una moneda");
                isOk = false;
            }
            else if (!getCore().existsMoneda(facturaV.MonedaOrigen))
            {
                facturaV.AddExternalError("MonedaOrigen", "Moneda no existe o no se ha ingresado correctamente");
                errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "Moneda no existe o no se ha ingresado correctamente");
                isOk = false;
            }


            // Only zero is rejected; any non-zero total, negative included, passes this check.
            if (facturaV.ImpTotalMOrigen == 0)
            {
                facturaV.AddExternalError("ImporteOrigen", "Debe introducir el importe total de la factura");
                errorProviderCabecera.SetError(objZalvovexMaskedEditTotal, "Debe introducir el importe total de la factura");
                isOk = false;
            }

            // An empty number never reaches this point, because CompletarDatosNuevaFactura fails
            // first; zero here means the user typed 0.
            if (facturaV.NroFactura == 0)
            {
                facturaV.AddExternalError("NroFactura", "Debe introducir un número de factura");
                errorProviderCabecera.SetError(objZalvovexTextEditorNumeroFactura, "Debe introducir un número de factura");
                isOk = false;
            }


            //Comprobaciones en las líneas de la factura
            ObraBCtl objObra;
            // Both lookup variables are reused across iterations and checked for null before use.
            EmpresaBCtl objEmpresaBCtl;

            foreach (FacturaDeVentaLinea facturaVline in facturaV.Lineas)
            {
                // Lines deleted or marked for deletion are skipped, so their amounts and codes are
                // not checked.
                if (facturaVline.PersistenceState != PersistenceStateEnum.Deleted && facturaVline.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                {
                    if (facturaVline.ImpBIMOrigen == 0)
                    {
                        facturaVline.AddExternalError("BaseImpOrigen", "Las lineas de la factura deben tener un importe");
                        isOk = false;
                    }

                    // The code is trimmed before the existence lookup. This check also guarantees
                    // ControlarDescuadre finds a TipoIva for every active line, since F2 runs it
                    // only after this method returns true.
                    if (facturaVline.TipoIva.Trim().Equals(String.Empty))
                    {
                        facturaVline.AddExternalError("CodIva", "Debe ingresar los códigos de iva");
                        isOk = false;
                    }
                    else if (!getCore().existsTipoIva(facturaVline.TipoIva.Trim()))
                    {
                        facturaVline.AddExternalError("CodIva", "El código de iva ingresado no existe");
                        isOk = false;
                    }


                    // Only lines with a work assigned are checked: the legal currency of that
                    // work's company must equal the invoice's MonedaLegal.
                    if (!facturaVline.Obra.Trim().Equals(String.Empty))
                    {
                        objObra = getCore().readObraBCtl(facturaVline.Obra);

                        if (objObra != null)
                        {
                            objEmpresaBCtl = getCore().readEmpresaBCtl(objObra.Empresa);
                            if ((objEmpresaBCtl != null) && (objEmpresaBCtl.MonedaLegal != facturaV.MonedaLegal))
                            {
                                facturaVline.AddExternalError("CodLinea", "La Moneda de la Empresa es diferente a la Moneda de la Obra");
                                isOk = false;
                            }
                        }
                    }
                }  

                if (!isOk)
                    break;
            }

            // Besides the marker, a successful lookup refreshes facturaV.ImpTipoCambio, which
            // ControlarDescuadre then uses for converted bases. The lookup result does not change
            // the return value.
            if (!getCore().ObtenerImporteTipoCambioFactura(facturaV))
                errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "No hay cotización válida");

            // Redraws the line grid so the external errors just added to lines become visible.
            objZalvovexWinGridDetalle.Refresh();

            return isOk;
        }

        /// <summary>
        /// Método que comprueba que no exista un descuadre de céntimos en la factura
        /// </summary>
        /// <returns>Devuelve un boolean indicando si el mensaje puede guardarse.</returns>
        private bool ControlarDescuadre()
        {
            // Adds base plus VAT for each active line and compares the sum exactly with the header
            // total, with no tolerance. Example: lines of 100 at 21% and 50 at 10% give 121 + 55 =
            // 176. A total of 176.00 passes; 176.01 reports a difference of 0.01.
            decimal TotalControl = 0; //El Total calculado a partir de las líneas de la factura
            TipoIva iva;
            decimal PorCalculo; //El porcentaje Iva de cada línea            

            //Calcular el total de la base imponible
            foreach (FacturaDeVentaLinea facturaLin in facturaV.Lineas)
            {
                if (facturaLin.PersistenceState != PersistenceStateEnum.Deleted && facturaLin.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                {

                    // No null check is needed here when called from F2, because ValidarCambios has
                    // already confirmed every active line's VAT code exists.
                    iva = getCore().readTipoIva(facturaLin.TipoIva);
                    PorCalculo = iva.Porcentaje;

                    TotalControl += facturaLin.ImpBIMOrigen + ((facturaLin.ImpBIMOrigen * PorCalculo) / 100);

                    // Side effect: each active line's converted base is set to its origin base
                    // times the current exchange rate, even when the method then returns false.
                    facturaLin.ImpBIMConvertida = (facturaLin.ImpBIMOrigen * facturaV.ImpTipoCambio);
                }
            }

            if (facturaV.ImpTotalMOrigen - TotalControl == 0)
            {
                return true;
            }
            else
            {
                // The message shows header total minus computed total, so a positive figure means
                // the header total is larger.
                MessageBox.Show("La factura tiene un descuadre de " + (facturaV.ImpTotalMOrigen - TotalControl).ToString());
                return false;
            }
        }

        /// <summary>
        /// Método que limpia los errores
        /// </summary>
        private void LimpiarErrores()
        {
            // Resets the same six header markers that validation and conversion can set. Markers
            // set by lookups on Leave are reset as well.
            errorProviderCabecera.SetError(objZalvovexTextEditorCodigoSerie, "");
            errorProviderCabecera.SetError(objZalvovexTextEditorCodigoEmpresa, "");
            errorProviderCabecera.SetError(objZalvovexTextEditorFPago, "");
            errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "");            
            errorProviderCabecera.SetError(objZalvovexTextEditorNumeroFactura, "");
            errorProviderCabecera.SetError(objZalvovexMaskedEditTotal, "");

            //Busqueda y limpio de errores
            facturaV.CleanExternalErrors();

            // Only the invoice and its lines lose their external errors; the due date objects are
            // not touched.
            foreach (FacturaDeVentaLinea facturaVline in facturaV.Lineas)
            {
                facturaVline.CleanExternalErrors();
            }
        }

        /// <summary>
        /// Método para generar los vencimientos de una factura, dependiendo de la forma de pago seleccionada, es decir, si la división es homogénea
        /// (Mensual, trimestral...) o no (60% a tanto % a tanto %)
        /// </summary>
        private bool GenerarVencimientos()
        {
            // Always clears the due dates first, so repeated calls replace them instead of adding
            // duplicates.
            FormaDePago objFormaPagoVenta = null;
            try
            {
                objFormaPagoVenta = getCore().readFormaDePago(facturaV.FormaPago);

                //Limpiamos siempre que se haga una llamada a este método
                facturaV.Vencimientos.Clear();

                if (objFormaPagoVenta != null)
                {
                    //Calculamos los vencimientos dependiendo de si son del mismo tipo o los vencimientos en la BDD son diferentes
                    if (objFormaPagoVenta.RecibosIguales.Equals("S"))
                    {
                        DateTime fechaVtos = new DateTime(1, 1, 1);
                        decimal ImporteAcum = 0;

                        // With zero or fewer instalments, no due dates are created and the method
                        // still returns true with an empty container.
                        if (objFormaPagoVenta.NroVencimientos > 0)
                        {
                            decimal ImporteFactVencimiento = 0;
                            // Each instalment is the total divided by the count, rounded to 2
                            // decimals. Math.Round on decimal uses banker's rounding by default,
                            // so 0.125 becomes 0.12.
                            ImporteFactVencimiento = Convert.ToDecimal(Math.Round(facturaV.ImpTotalMOrigen / objFormaPagoVenta.NroVencimientos, 2));

                            for (int i = 1; i < (objFormaPagoVenta.NroVencimientos + 1); i++)
                            {
                                if (i == 1)
                                {
                                    // The first date is the invoice date plus DiasPrimerVto; each
                                    // later one adds DiasEntreVto to the previous. With 30 and 30,
                                    // the dates fall 30, 60 and 90 days after the invoice.
                                    fechaVtos = facturaV.Fecha.AddDays(objFormaPagoVenta.DiasPrimerVto);
                                }
                                else
                                {
                                    fechaVtos = fechaVtos.AddDays(objFormaPagoVenta.DiasEntreVto);
                                }

                                // The last instalment takes whatever remains, so rounding never
                                // changes the sum. Example: total 100.00 in 3 gives 33.33, 33.33
                                // and 100 − 66.66 = 33.34.
                                if (i == objFormaPagoVenta.NroVencimientos)
                                {   
                                    //El Vencimiento que queda pendiente
                                    facturaV.Vencimientos.Add(CrearVencimiento(i, objFormaPagoVenta.Tipo, facturaV.ImpTotalMOrigen - ImporteAcum,
                                                                               facturaV.ImpTipoCambio, fechaVtos));
                                }
                                else
                                {                                    
                                    facturaV.Vencimientos.Add(CrearVencimiento(i, objFormaPagoVenta.Tipo, ImporteFactVencimiento, facturaV.ImpTipoCambio, fechaVtos));                                                                        
                                    ImporteAcum += ImporteFactVencimiento;
                                }
                            }
                        }
                    }
                    else
                    {                        
                        // Every entry except the last takes its percentage of the total without
                        // rounding. The last takes the remainder, so its own percentage is not
                        // used.
                        decimal importeCuota = 0;
                        decimal importeAcum = 0;
                        int indice = 0;

                        DateTime fechaVto = facturaV.Fecha;

                        BusinessContainer<FormaDePagoVto> lisVtos = getCore().readFormaDePagoVtos(facturaV.FormaPago);

                        foreach (FormaDePagoVto objFormaPagoVto in lisVtos)
                        {
                            indice++;

                            if (indice != lisVtos.Count)
                            {
                                // Example: total 1000 with 60% and 40%. The first due date is 600
                                // at the invoice date plus DiasPrimerVto; the second is the
                                // remaining 400.
                                importeCuota = facturaV.ImpTotalMOrigen * (objFormaPagoVto.Porcentaje / 100);
                                importeAcum += importeCuota;                                
                            
                                if (indice == 1)
                                {
                                    fechaVto = fechaVto.AddDays(objFormaPagoVenta.DiasPrimerVto);
                                }
                                else
                                {
                                    fechaVto = fechaVto.AddDays(objFormaPagoVenta.DiasEntreVto);
                                }
                            }
                            else
                            {
                                importeCuota = facturaV.ImpTotalMOrigen - importeAcum;
                                // The last entry always adds DiasEntreVto. With a single entry,
                                // the only due date is therefore the invoice date plus
                                // DiasEntreVto, for the full total.
                                fechaVto = fechaVto.AddDays(objFormaPagoVenta.DiasEntreVto);
                            }                                                        

                            facturaV.Vencimientos.Add(CrearVencimiento(indice, objFormaPagoVenta.Tipo, importeCuota, facturaV.ImpTipoCambio, fechaVto));                            
                        }
                    }
                }
                else
                {
                    // The only branch that returns false: the payment code was not found.
                    MessageBox.Show("Forma de pago no definida");

                    return false;
                }

            }
            catch (Exception ex)
            {
                // The exception is shown in FormException, and after the dialog closes control
                // reaches the final return, which yields true.
                ex.Source = "Error al generar vencimientos";
                FormException f = new FormException(ex);
                f.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Método que crea un vencimiento pasándole los parámetros necesarios
        /// </summary>
        /// <param name="nroVto">Código del vencimiento</param>
        /// <param name="tipoVto">Código del tipo de vencimiento</param>
        /// <param name="importeCuota">Importe de la factura en la moneda de origen</param>
        /// <param name="tipoCambio">Tipo de cambios</param>
        /// <param name="fechaVto">Fecha del vencimiento</param>
        /// <returns></returns>
        private FacturaDeVentaVencimiento CrearVencimiento(int nroVto, string tipoVto, decimal importeCuota, decimal tipoCambio, DateTime fechaVto)
        {
            // Uses the invoice's current company, series and number as the due date's key, so
            // these must be set before this is called. The converted amount is the origin amount
            // times the rate; for example, 33.34 × 1.10 = 36.674.
            return new FacturaDeVentaVencimiento(facturaV.Empresa, facturaV.Serie, facturaV.NroFactura, nroVto)
                {
                    FechaVencimiento = fechaVto,
                    ReciboRetencion = "N",
                    TipoRecibo = tipoVto,
                    ImpMOrigen = importeCuota,
                    ImpMConver = importeCuota * tipoCambio
                };
        }

        /// <summary>
        /// Método que actualiza la descripción de la forma de pago en la caja de texto de la descripción
        /// </summary>
        private void ActualizarFormaDePago()
        {
            // Reads the code from the text box and updates only the description.
            // facturaV.FormaPago is written at save time by CompletarDatosNuevaFactura.
            FormaDePago objFormaPagoVenta = getCore().readFormaDePago(objZalvovexTextEditorFPago.Text);

            if (objFormaPagoVenta != null)
                objZalvovexTextEditorDescripcionFPago.Text = objFormaPagoVenta.Descripcion;
            else
                objZalvovexTextEditorDescripcionFPago.Text = string.Empty;
        }

        /// <summary>
        /// Método que actualiza la descripción de la moneda en el control de texto de la descripcion
        /// </summary>
        private void ActualizarMoneda()
        {
            Moneda objMonedaVenta = getCore().readMoneda(objZalvovexTextEditorMoneda.Text);

            if (objMonedaVenta != null)
            {
                // Without a legal currency (no company chosen yet), the marker is set and the
                // description box is left unchanged.
                if (facturaV.MonedaLegal.Equals(String.Empty))
                {                    
                    errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "Debe seleccionar una empresa y luego especificar la moneda");
                }   
                else
                {
                    objZalvovexTextEditorDescripcionMoneda.Text = objMonedaVenta.Descripcion;
                    // The core lookup receives the whole invoice, so the currency and the date
                    // from the date editor are stored on facturaV before the call.
                    facturaV.MonedaOrigen = objMonedaVenta.Codigo;
                    facturaV.Fecha = objZalvovexDateTimeEditorFecha.DateTime;

                    //Rellenamos el valor de cambio
                    if (getCore().ObtenerImporteTipoCambioFactura(facturaV))
                    {
                        // On success the rate and its date are shown. The rate boxes are disabled
                        // in the designer, so the user only sees these values.
                        objZalvovexNumericEditorValorCambio.Value = facturaV.ImpTipoCambio;
                        objZalvovexDateTimeEditorFechaCambio.Value = facturaV.FechaTipoCambio;

                        errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "");
                    }
                    else
                    {
                        // Without a quotation, 1 is shown in the rate box; facturaV.ImpTipoCambio
                        // itself is not assigned here.
                        objZalvovexNumericEditorValorCambio.Value = 1;
                        errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "No hay cotización válida");
                    }
                }                
            }
            else
                objZalvovexTextEditorDescripcionMoneda.Text = string.Empty;
        }

        /// <summary>
        /// Método que actualiza la descripción de la empresa a partir del código de empresa
        /// </summary>
        private void ActualizarEmpresa()
        {
            // Looks up the code currently typed, not facturaV.Empresa, which is only copied from
            // the box at save time.
            EmpresaOrathor objEmpresaOrathor = getCore().readEmpresaOrathor(objZalvovexTextEditorCodigoEmpresa.Text);

            if (objEmpresaOrathor != null)
            {                
                // The company colour is applied only when every component is 255 or less;
                // otherwise the previous background remains.
                if ((objEmpresaOrathor.Rojo <= 255) && (objEmpresaOrathor.Verde <= 255) && (objEmpresaOrathor.Azul <= 255))
                {
                    objZalvovexTextEditorDescripcionEmpresa.Appearance.BackColor = Color.FromArgb(objEmpresaOrathor.Rojo, objEmpresaOrathor.Verde, objEmpresaOrathor.Azul);
                }

                objZalvovexTextEditorDescripcionEmpresa.Text = objEmpresaOrathor.Denominacion;
                // Sets the legal currency that ActualizarMoneda and the line currency check in
                // ValidarCambios depend on.
                facturaV.MonedaLegal = objEmpresaOrathor.MonedaLegal;
            }
            else
                objZalvovexTextEditorDescripcionEmpresa.Text = string.Empty;
        }

        /// <summary>
        /// Método que comprueba si la factura que se está introduciendo ya se ha generado o no.
        /// </summary>
        /// <returns>True o false</returns>
        private bool ValidarFactura()
        {
            // Returns true when the core reports a record for the typed key. Empty or non-numeric
            // series text throws FormatException in int.Parse, which yields false, so no duplicate
            // is reported.
            bool isOk = false;

            try
            {                
                int serie = int.Parse(objZalvovexTextEditorCodigoSerie.Text);
                string empresa = objZalvovexTextEditorCodigoEmpresa.Text;
                string nroFactura = objZalvovexTextEditorNumeroFactura.Text;
                DateTime fecha = objZalvovexDateTimeEditorFecha.DateTime;

                // Passes the typed company, the literal "F", the parsed series, the number as text
                // and the date; only a true result locks the form.
                if (getCore().existsFacturaDeCompra(empresa, "F", serie, nroFactura, fecha))
                    isOk = true;
            }
            catch (FormatException)
            {
                isOk = false;
            }


            return isOk;
        }

        /// <summary>
        /// Método que comprueba que la factura no ha sido previamente ingresada
        /// </summary>
        private void BloqueoFactura()
        {
            // On a match, the key is locked, a message is shown and the save button is disabled.
            // No method enables it again, so the form can then only be closed.
            if (ValidarFactura())
            {
                DeshabilitarCamposClaves(); 
            
                ZalvovexMessageBox.Show("La factura Nº " + facturaV.NroFactura + " ya ha sido ingresada.\nVuela introduccir una nueva factura.", "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                objZalvovexBtnGuardar.Enabled = false;
            }
        }   
        #endregion

        #region Eventos
        #region Gestión de Grids
        /// <summary>
        /// Método que se lanza cuando el objeto al que se intenta acceder ya está bloqueado
        /// </summary>
        /// <param name="e"></param>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // Shown for both grids whenever the manager reports the record is locked by another
            // user.
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a la factura", "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
        }

        ///<summary>
        /// Método que intercepta la interfaz cuando se está utilizando el botón de detalle.
        ///</summary>
        private void objUltraGridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            // Comprobar si está el registro modificado por otro usuario
            if (e.BaseEvent.Cell != null &&
                (e.LockingResult == VelvoRia.Utils.Enums.LockingResult.Success ||
                e.LockingResult == VelvoRia.Utils.Enums.LockingResult.PreviouslyLocked))
            {
                #region Botón de Empresa
                // Gestión del botón Empresa
                if (e.BaseEvent.Cell.Column.Key == "Empresa")
                {
                    // Each branch follows the same pattern: open a modal search, and only on OK
                    // with a non-null selection copy the chosen values onto facturaV or the row.
                    using (EmpresasSearchBoundForm objEmpresasSearchBoundForm = new EmpresasSearchBoundForm(DatosUserGeneral.Nombre))
                    {
                        if (objEmpresasSearchBoundForm.ShowDialog() == DialogResult.OK)
                        {
                            EmpresaBCtl seleccionEmpresa = (EmpresaBCtl)objEmpresasSearchBoundForm.getSelectedObject();

                            // si retorna una empresa
                            if (seleccionEmpresa != null)
                            {
                                if ((seleccionEmpresa.Rojo <= 255) && (seleccionEmpresa.Verde <= 255) && (seleccionEmpresa.Azul <= 255))
                                {
                                    // Unlike the header search, this tints the clicked cell, not
                                    // the description box, using the same 255 limit per component.
                                    e.BaseEvent.Cell.Appearance.BackColor = Color.FromArgb(seleccionEmpresa.Rojo, seleccionEmpresa.Verde, seleccionEmpresa.Azul);
                                }

                                //Asignamos los valores correspondientes a este nuevo valor seleccionado
                                facturaV.Empresa = seleccionEmpresa.CodEmpresa;
                                facturaV.MonedaLegal = seleccionEmpresa.MonedaLegal;                                
                            }
                        }
                    }
                }
                #endregion

                #region Botón de Delegación
                else if (e.BaseEvent.Cell.Column.Key == "CodDelegacion")
                {
                    // The delegation search is filtered by the invoice's current company code.
                    using (DelegacionSearchBoundForm objDelegacionSearchBoundForm = new DelegacionSearchBoundForm(facturaV.Empresa))
                    {
                        if (objDelegacionSearchBoundForm.ShowDialog() == DialogResult.OK)
                        {
                            Delegacion seleccionDelegacion = (Delegacion)objDelegacionSearchBoundForm.getSelectedObject();

                            // si retorna una delegación
                            if (seleccionDelegacion != null)
                            {
                                facturaV.CodDelegacion = seleccionDelegacion.Codigo;
                            }
                        }
                    }
                }
                #endregion

                #region Botón de Serie
                else if (e.BaseEvent.Cell.Column.Key == "Serie")
                {
                    using (SerieSearchBoundForm objSerieSearchBoundForm = new SerieSearchBoundForm(facturaV.Empresa))
                    {
                        if (objSerieSearchBoundForm.ShowDialog() == DialogResult.OK)
                        {
                            Serie seleccionSerie = (Serie)objSerieSearchBoundForm.getSelectedObject();

                            if (seleccionSerie != null)
                            {
                                facturaV.Serie = seleccionSerie.SerieLibre;
                                // The number is proposed as the series' invoice count plus one;
                                // for example, 41 invoices gives 42.
                                facturaV.NroFactura = seleccionSerie.CantFacturas + 1;
                            }
                        }
                    }
                }
                #endregion

                #region Botón de Forma de Pago
                else if (e.BaseEvent.Cell.Column.Key == "FormaPago")
                {                    
                    using (FormaDePagoSearchBoundForm objFormaPagoSearchBoundForm = new FormaDePagoSearchBoundForm())
                    {
                        if (objFormaPagoSearchBoundForm.ShowDialog() == DialogResult.OK)
                        {
                            FormaDePago objFormaPago = (FormaDePago)objFormaPagoSearchBoundForm.getSelectedObject();

                            // si retorna una forma de pago
                            if (objFormaPago != null)
                            {
                                facturaV.FormaPago = objFormaPago.Codigo;
                            }
                        }
                    }
                }
                #endregion                

                #region Botón de Moneda
                else if (e.BaseEvent.Cell.Column.Key == "MonedaOrigen")
                {                    
                    using (MonedaSearchBoundForm objMonedaSearchBoundForm = new MonedaSearchBoundForm())
                    {
                        if (objMonedaSearchBoundForm.ShowDialog() == DialogResult.OK)
                        {
                            Moneda objMoneda = (Moneda)objMonedaSearchBoundForm.getSelectedObject();

                            // Si retorna una moneda
                            if (objMoneda != null)
                            {
                                facturaV.MonedaOrigen = objMoneda.Codigo;

                                // After the currency changes, a successful rate lookup recomputes
                                // every line's converted base, deleted lines included.
                                if (getCore().ObtenerImporteTipoCambioFactura(facturaV))
                                {
                                    foreach (FacturaDeVentaLinea linea in facturaV.Lineas)
                                        linea.ImpBIMConvertida = linea.ImpBIMOrigen * facturaV.ImpTipoCambio;                               
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Botón de Iva
                else if (e.BaseEvent.Cell.Column.Key == "TipoIva")
                {
                    using (TipoIvaSearchBoundForm objTipoIvaSearchBoundForm = new TipoIvaSearchBoundForm())
                    {
                        if (objTipoIvaSearchBoundForm.ShowDialog() == DialogResult.OK)
                        {
                            TipoIva seleccionTipoIva = (TipoIva)objTipoIvaSearchBoundForm.getSelectedObject();

                            if (seleccionTipoIva != null)
                            {
                                // The code is written to the object bound to the clicked row, so
                                // the grid shows it. Its existence is checked later in
                                // ValidarCambios.
                                FacturaDeVentaLinea objInsercion = ((FacturaDeVentaLinea)e.BaseEvent.Cell.Row.ListObject);
                                objInsercion.TipoIva = seleccionTipoIva.Codigo;
                            }
                        }
                    }
                }
                #endregion
                
            }
        }        

        ///<summary>
        /// Método para indicar los nuevos valores en una nueva linea
        ///</summary>
        private void GridDet_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Numbers follow grid position, not insertion order. Each time the grid raises
            // InitializeRow for a row, the third row shows 3, even after earlier rows are removed.
            e.Row.Cells["CodLinea"].Value = e.Row.Index + 1;
        }

        /// <summary>
        /// Método que se lanza cuando el usuario está intentando eliminar una línea
        /// </summary>
        /// <param name="e">Línea que obtiene el método</param>
        private void GridDet_BeforeDelete(object sender, GridBeforeDeleteEventArgs e)
        {
        }
        #endregion

        #region Controles de la Cabecera
        
        /// <summary>
        /// Método que asigna a un nuevo valor a la caja de texto de descripción de la empresa, al recibir el código de la misma
        /// </summary>
        private void objZalvovexTextEditorCodigoEmpresa_Leave(object sender, EventArgs e)
        {
            // The description, colour and legal currency are refreshed first, then the typed key
            // is checked for an existing record.
            ActualizarEmpresa();
            BloqueoFactura();            
        }

        /// <summary>
        /// Método que asigna a un nuevo valor a la caja de texto de descripción de la forma de pago, al recibir el código de la misma
        /// </summary>
        private void objZalvovexTextEditorFPago_Leave(object sender, EventArgs e)
        {
            // Only the description is refreshed; an unknown code leaves it empty, and validation
            // reports the error at save time.
            ActualizarFormaDePago();
        }        

        /// <summary>
        /// Método que asigna a un nuevo valor a la caja de texto de descripción de la moneda, al recibir el código de la misma
        /// </summary>
        private void objZalvovexTextEditorMoneda_Leave(object sender, EventArgs e)
        {
            // Runs the full currency refresh, including the exchange-rate lookup and its marker.
            ActualizarMoneda();
        }
        
        /// <summary>
        /// Método que abre la búsqueda de los tipos de pago
        /// </summary>
        private void objZalvovexButtonFPago_Click(object sender, EventArgs e)
        {
            // Setting the text raises ValueChanged, which clears the payment marker.
            // facturaV.FormaPago is still updated only at save time.
            using (FormaDePagoSearchBoundForm objFormaPagoSearchBoundForm = new FormaDePagoSearchBoundForm())
            {
                if (objFormaPagoSearchBoundForm.ShowDialog() == DialogResult.OK)
                {
                    FormaDePago objFormaPago = (FormaDePago)objFormaPagoSearchBoundForm.getSelectedObject();

                    // si retorna una forma de pago
                    if (objFormaPago != null)
                    {
                        objZalvovexTextEditorFPago.Text = objFormaPago.Codigo;
                        objZalvovexTextEditorDescripcionFPago.Text = objFormaPago.Descripcion;
                    }
                }
            }
        }        

        /// <summary>
        /// Método que abre la búsqueda de monedas
        /// </summary>
        private void objZalvovexButtonBusquedaMoneda_Click(object sender, EventArgs e)
        {
            // Unlike ActualizarMoneda, this path does not check for a legal currency and sets no
            // marker when no quotation exists.
            using (MonedaSearchBoundForm objMonedaSearchBoundForm = new MonedaSearchBoundForm())
            {
                if (objMonedaSearchBoundForm.ShowDialog() == DialogResult.OK)
                {
                    Moneda objMoneda = (Moneda)objMonedaSearchBoundForm.getSelectedObject();

                    // si retorna una moneda
                    if (objMoneda != null)
                    {
                        objZalvovexTextEditorMoneda.Text = objMoneda.Codigo;
                        objZalvovexTextEditorDescripcionMoneda.Text = objMoneda.Descripcion;
                        facturaV.MonedaOrigen = objMoneda.Codigo;
                        facturaV.Fecha = objZalvovexDateTimeEditorFecha.DateTime;

                        //Rellenamos el valor de cambio
                        if (getCore().ObtenerImporteTipoCambioFactura(facturaV))
                        {
                            objZalvovexNumericEditorValorCambio.Value = facturaV.ImpTipoCambio;
                            objZalvovexDateTimeEditorFechaCambio.Value = facturaV.FechaTipoCambio;
                        }
                        else
                        {
                            objZalvovexNumericEditorValorCambio.Value = 1;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Método que abre la búsqueda de las empresas y actualiza el código de empresa
        /// por la seleccionada.
        /// </summary>
        private void objZalvovexButtonBusquedaEmpresa_Click(object sender, EventArgs e)
        {
            // The header search uses the parameterless constructor and casts the result to
            // EmpresaOrathor.
            using (EmpresasSearchBoundForm objEmpresasSearchBoundForm = new EmpresasSearchBoundForm())
            {
                if (objEmpresasSearchBoundForm.ShowDialog() == DialogResult.OK)
                {
                    EmpresaOrathor seleccionEmpresa = (EmpresaOrathor)objEmpresasSearchBoundForm.getSelectedObject();

                    // si retorna una empresa
                    if (seleccionEmpresa != null)
                    {
                        if ((seleccionEmpresa.Rojo <= 255) && (seleccionEmpresa.Verde <= 255) && (seleccionEmpresa.Azul <= 255))
                        {
                            objZalvovexTextEditorDescripcionEmpresa.Appearance.BackColor = Color.FromArgb(seleccionEmpresa.Rojo, seleccionEmpresa.Verde, seleccionEmpresa.Azul);
                        }

                        objZalvovexTextEditorCodigoEmpresa.Text = seleccionEmpresa.CodEmpresa;
                        objZalvovexTextEditorDescripcionEmpresa.Text = seleccionEmpresa.Denominacion;                        
                        facturaV.MonedaLegal = seleccionEmpresa.MonedaLegal;
                    }
                }
            }

            // Runs whether or not a company was chosen, so cancelling the search still checks the
            // currently typed key.
            BloqueoFactura();
        }

        #region GetFocus al limpiar errores

        /// <summary>
        /// In InitializeComponent this handler is wired to the series box, so it clears the series
        /// marker when the user edits it.
        /// </summary>
        private void objZalvovexTextEditorCodigoProveedor_ValueChanged(object sender, EventArgs e)
        {
            errorProviderCabecera.SetError(objZalvovexTextEditorCodigoSerie, "");
        }

        /// <summary>
        /// Each of these handlers clears only its own control's marker as soon as the value
        /// changes.
        /// </summary>
        private void objZalvovexTextEditorCodigoEmpresa_ValueChanged(object sender, EventArgs e)
        {
            errorProviderCabecera.SetError(objZalvovexTextEditorCodigoEmpresa, "");
        }       

        private void objZalvovexTextEditorNumeroFactura_ValueChanged(object sender, EventArgs e)
        {
            errorProviderCabecera.SetError(objZalvovexTextEditorNumeroFactura, "");
        }

        private void objZalvovexTextEditorFPago_ValueChanged(object sender, EventArgs e)
        {
            errorProviderCabecera.SetError(objZalvovexTextEditorFPago, "");
        }
        
        private void objZalvovexTextEditorMoneda_ValueChanged(object sender, EventArgs e)
        {
            errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "");
        }

        private void objZalvovexMaskedEditTotal_ValueChanged(object sender, EventArgs e)
        {
            errorProviderCabecera.SetError(objZalvovexMaskedEditTotal, "");
        }

        #endregion

        #region Control de Pérdida de foco
        /// <summary>
        /// Leaving the number or the date re-checks the whole typed key, the same as leaving the
        /// company box.
        /// </summary>
        private void objZalvovexTextEditorNumeroFactura_Leave(object sender, EventArgs e)
        {            
            BloqueoFactura();
        }        

        private void objZalvovexDateTimeEditorFecha_Leave(object sender, EventArgs e)
        {
            BloqueoFactura();
        }
        #endregion
        
        #endregion

        #region Eventos de Controles de Grid

        /// <summary>
        /// Método que sirve para añadir líneas en blanco, en el grid.
        /// </summary>
        private void objZalvovexBtnNuevo_Click(object sender, EventArgs e)
        {           
            // The new line starts with the header key currently in facturaV.
            // CompletarDatosNuevaFactura overwrites it at save time, so lines added before the
            // header is complete still end up consistent.
            FacturaDeVentaLinea objLineaVenta = new FacturaDeVentaLinea();

            objLineaVenta.Empresa = facturaV.Empresa;
            objLineaVenta.Serie = facturaV.Serie;
            objLineaVenta.NroFactura = facturaV.NroFactura;

            facturaV.Lineas.Add(objLineaVenta);
            // The refresh is needed for the grid to show the object just added to its bound
            // container.
            objZalvovexWinGridDetalle.Refresh();
        }
        #endregion

        #region Eventos de Botones

        private void objZalvovexBtnGuardar_Click(object sender, EventArgs e)
        {
            // The button and the F2 key share one save path.
            F2();
        }        

        /// <summary>
        /// Evento para cerrar la caja de dialogo o activacion del boton cancelar
        /// </summary>        
        private void objZalvovexBtnCalcelar_Click(object sender, System.EventArgs e)
        {
            // Closing is left to the inherited Escape handling.
            Escape();
        }
        #endregion
        /// <summary>
        /// Este evento le indica al grid que asigne un valor si el usuario ha cancelado la búsqueda de la obra o el personal.
        /// </summary>
        private void GridDet_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // The bound line object is taken first; every branch then edits that object or passes
            // it to a dialog.
            BusinessObject facturaLinea = (BusinessObject)e.Cell.Row.ListObject;

            if ((e.Cell != null) && (e.Cell.Column.Key == "CentroCosto"))
            {
                // Switches on the displayed text, so these labels must match the value list built
                // in InicializarGridDetalleVenta.
                switch (e.Cell.Text)
                {
                    case "Obra":
                        using (ImputacionObraBoundForm objImputacionObraBoundForm = new ImputacionObraBoundForm(facturaLinea))
                        {
                            if (objImputacionObraBoundForm.ShowDialog() == DialogResult.OK)
                            {
                                FacturaDeVentaLinea facturaLin = (FacturaDeVentaLinea)facturaLinea;
                                // The variable is replaced by the dialog's selected object, and
                                // GPTrabajador is zeroed on that object. The row object was given
                                // to the dialog's constructor.
                                facturaLin = (FacturaDeVentaLinea)objImputacionObraBoundForm.getSelectedObject();
                                facturaLin.GPTrabajador = 0;
                            }
                        }

                        break;
                    case "Gasto de Personal":                        
                        using (ImputacionTrabajadorBoundForm objImputacionTrabajadorBoundForm = new ImputacionTrabajadorBoundForm(facturaLinea))
                        {
                            if (objImputacionTrabajadorBoundForm.ShowDialog() == DialogResult.OK)
                            {
                                FacturaDeVentaLinea facturaLin = (FacturaDeVentaLinea)objImputacionTrabajadorBoundForm.getSelectedObject();
                                FacturaDeVentaLinea certiLin = ((FacturaDeVentaLinea)facturaLinea);

                                // Copies the personnel imputation onto the row and clears every
                                // work field, so a line is imputed either to a work or to
                                // personnel.
                                certiLin.CentroCosto = facturaLin.CentroCosto;
                                certiLin.GPTrabajador = facturaLin.GPTrabajador;
                                certiLin.DescCCosto = facturaLin.DescCCosto;
                                certiLin.Obra = String.Empty;
                                certiLin.Capitulo = String.Empty;
                                certiLin.Descompuesto = String.Empty;
                                certiLin.Contrato = 0;
                                certiLin.Unitario = String.Empty;
                            }
                        }

                        break;
                    default:
                        // Any other text, including the blank choice, resets every imputation
                        // field, with CentroCosto set to the single space used as NULO_GX.
                        FacturaDeVentaLinea objCertiLin = (FacturaDeVentaLinea)facturaLinea;

                        objCertiLin.CentroCosto = " ";
                        objCertiLin.GPTrabajador = 0;
                        objCertiLin.DescCCosto = String.Empty;
                        objCertiLin.Obra = String.Empty;
                        objCertiLin.Capitulo = String.Empty;
                        objCertiLin.Descompuesto = String.Empty;
                        objCertiLin.Contrato = 0;
                        objCertiLin.Unitario = String.Empty;

                        break;
                }

                // Redraws so the description and codes written to the line object show in the row.
                objUltraGridManagerDetalle.Grid.Refresh();
            }
        }
        #endregion

        #region Botón de Guardar/Confirmar
        /// <summary>
        /// Gestión del botones guardar (F2) en el que se guarda los datos en la base de datos.
        /// </summary>
        protected override bool F2()
        {   
            // Returns false only when the core reports a save error. Conversion failures,
            // validation failures, a total mismatch and caught exceptions all end in true.
            try
            {
                bool guardar;

                //Limpiar errores
                LimpiarErrores();

                //Completar los campos que no rellena el gestor del Grid
                guardar = CompletarDatosNuevaFactura();

                if (guardar)
                { 
                    //Validamos los campos de la cabecera
                    if (objUltraGridManagerDetalle != null && ValidarCambios() && ControlarDescuadre())
                    {
                        // Ends any cell edit still open in the line grid before the invoice goes
                        // to the core.
                        objUltraGridManagerDetalle.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

                        //Generar Vencimientos aunque en teoria ya estén generados pero por si se ha realizado una modificación
                        getCore().generarVencimientosFacturacion(facturaV);

                        //Confirmar cambios                           
                        if (getCore().existsFacturaDeVenta(facturaV.Empresa, facturaV.Serie, facturaV.NroFactura))
                            getCore().updateFacturaDeVenta(facturaV);
                        else 
                            getCore().writeFacturaDeVenta(facturaV);

                        // The core reports failure through facturaV.Error instead of an exception;
                        // a non-empty value stops here and returns false.
                        if (facturaV.Error != string.Empty)
                        {
                            MessageBox.Show("No se pudo guardar el objeto. Errores: " + facturaV.Error);
                            return false;
                        }


                        // Locking the key after a save means later saves from this form find the
                        // record and update it.
                        DeshabilitarCamposClaves();                        
                        MessageBox.Show("La factura se guardó correctamente");                        
                    }
                }
            }
            catch (Exception Ex)
            {
                Ex.Source = "Error al grabar los datos";
                FormException f = new FormException(Ex);
                f.ShowDialog();
            }            

            return true;
        }
        #endregion

        #region Utilidades para resaltar cambios en las celdas        

        private void objZalvovexCurrencyEditorTotal_ValueChanged(object sender, EventArgs e)
        {
            // If the currency equals the legal one, the converted total equals the origin total.
            // Otherwise a successful rate lookup recomputes every line's converted base.
            facturaV.ImpTotalMOrigen = Convert.ToDecimal(objZalvovexMaskedEditTotal.Value);

            if (facturaV.MonedaOrigen.Equals(facturaV.MonedaLegal))
            {
                facturaV.ImpTotalMConver = facturaV.ImpTotalMOrigen;
            }
            else
            {
                //Se busca el cambio de valor para rellenar el cambio de la moneda
                if (getCore().ObtenerImporteTipoCambioFactura(facturaV))
                {
                    foreach (FacturaDeVentaLinea line in facturaV.Lineas)
                    {
                        line.ImpBIMConvertida = line.ImpBIMOrigen * facturaV.ImpTipoCambio;
                    }
                }
            }
        }

        #endregion

        #region Background

        /// <summary>
        /// Método para liberar los recursos utilizados por el formulario.
        /// </summary>
        /// <param name="disposing">True si los recursos gestionados deberán ser desechados; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: releases the components container when called for
            // managed disposal, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridDetalle = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridVtos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexBtnNuevo = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnCalcelar = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnGuardar = new WelriTor.ZalvovexButton();
            this.zalvovexTabControl1 = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorCodigoSerie = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexMaskedEditTotal = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexTextCodDelegacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexDateTimeEditorFechaCambio = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorDescripcionProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPostal = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorValorCambio = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelTotal = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaMoneda = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionMoneda = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorMoneda = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonFPago = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionFPago = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorFPago = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFormaPago = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorNumeroFactura = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumero = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxContrato = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoEmpresa = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaEmpresa = new WelriTor.ZalvovexButton();
            this.errorProviderCabecera = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDetalle)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridVtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).BeginInit();
            this.zalvovexTabControl1.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            this.zalvovexGroupBox2.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextCodDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorValorCambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroFactura)).BeginInit();
            this.objZalvovexGroupBoxContrato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCabecera)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridDetalle);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(717, 295);
            // 
            // objZalvovexWinGridDetalle
            // 
            this.objZalvovexWinGridDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDetalle.Clave = false;
            this.objZalvovexWinGridDetalle.ColorDeFondo = System.Drawing.Color.Empty;
            appearance4.FontData.BoldAsString = "False";
            this.objZalvovexWinGridDetalle.DisplayLayout.Appearance = appearance4;
            this.objZalvovexWinGridDetalle.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            this.objZalvovexWinGridDetalle.DisplayLayout.Override.RowAppearance = appearance1;
            appearance20.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance20.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            this.objZalvovexWinGridDetalle.DisplayLayout.Override.RowSelectorAppearance = appearance20;
            this.objZalvovexWinGridDetalle.EventCounter = 0;
            this.objZalvovexWinGridDetalle.Location = new System.Drawing.Point(9, 11);
            this.objZalvovexWinGridDetalle.ModificableDiseño = true;
            this.objZalvovexWinGridDetalle.ModificableHabilitado = true;
            this.objZalvovexWinGridDetalle.ModificableVisible = false;
            this.objZalvovexWinGridDetalle.Name = "objZalvovexWinGridDetalle";
            this.objZalvovexWinGridDetalle.ZalvovexVisible = true;
            this.objZalvovexWinGridDetalle.Size = new System.Drawing.Size(695, 277);
            this.objZalvovexWinGridDetalle.SoloLectura = true;
            this.objZalvovexWinGridDetalle.TabIndex = 0;
            this.objZalvovexWinGridDetalle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridVtos);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(717, 295);
            // 
            // objZalvovexWinGridVtos
            // 
            this.objZalvovexWinGridVtos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridVtos.Clave = false;
            this.objZalvovexWinGridVtos.ColorDeFondo = System.Drawing.Color.Empty;
            appearance5.FontData.BoldAsString = "False";
            this.objZalvovexWinGridVtos.DisplayLayout.Appearance = appearance5;
            this.objZalvovexWinGridVtos.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            this.objZalvovexWinGridVtos.DisplayLayout.Override.RowAppearance = appearance6;
            appearance21.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance21.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            this.objZalvovexWinGridVtos.DisplayLayout.Override.RowSelectorAppearance = appearance21;
            this.objZalvovexWinGridVtos.EventCounter = 0;
            this.objZalvovexWinGridVtos.Location = new System.Drawing.Point(9, 11);
            this.objZalvovexWinGridVtos.ModificableDiseño = true;
            this.objZalvovexWinGridVtos.ModificableHabilitado = true;
            this.objZalvovexWinGridVtos.ModificableVisible = false;
            this.objZalvovexWinGridVtos.Name = "objZalvovexWinGridVtos";
            this.objZalvovexWinGridVtos.ZalvovexVisible = true;
            this.objZalvovexWinGridVtos.Size = new System.Drawing.Size(678, 225);
            this.objZalvovexWinGridVtos.SoloLectura = true;
            this.objZalvovexWinGridVtos.TabIndex = 0;
            this.objZalvovexWinGridVtos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexBtnNuevo
            // 
            this.objZalvovexBtnNuevo.Clave = false;
            this.objZalvovexBtnNuevo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnNuevo.Location = new System.Drawing.Point(19, 267);
            this.objZalvovexBtnNuevo.ModificableDiseño = true;
            this.objZalvovexBtnNuevo.ModificableHabilitado = true;
            this.objZalvovexBtnNuevo.ModificableVisible = true;
            this.objZalvovexBtnNuevo.Name = "objZalvovexBtnNuevo";
            this.objZalvovexBtnNuevo.ZalvovexVisible = true;
            this.objZalvovexBtnNuevo.Size = new System.Drawing.Size(116, 23);
            this.objZalvovexBtnNuevo.SoloLectura = false;
            this.objZalvovexBtnNuevo.TabIndex = 1;
            this.objZalvovexBtnNuevo.Text = "Nueva Línea";
            this.objZalvovexBtnNuevo.Click += new System.EventHandler(this.objZalvovexBtnNuevo_Click);
            // 
            // objZalvovexBtnCalcelar
            // 
            this.objZalvovexBtnCalcelar.Clave = false;
            this.objZalvovexBtnCalcelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnCalcelar.Location = new System.Drawing.Point(580, 13);
            this.objZalvovexBtnCalcelar.ModificableDiseño = true;
            this.objZalvovexBtnCalcelar.ModificableHabilitado = true;
            this.objZalvovexBtnCalcelar.ModificableVisible = true;
            this.objZalvovexBtnCalcelar.Name = "objZalvovexBtnCalcelar";
            this.objZalvovexBtnCalcelar.ZalvovexVisible = true;
            this.objZalvovexBtnCalcelar.Size = new System.Drawing.Size(106, 23);
            this.objZalvovexBtnCalcelar.SoloLectura = false;
            this.objZalvovexBtnCalcelar.TabIndex = 1;
            this.objZalvovexBtnCalcelar.Text = "Cerrar [Esc]";
            this.objZalvovexBtnCalcelar.Click += new System.EventHandler(this.objZalvovexBtnCalcelar_Click);
            // 
            // objZalvovexBtnGuardar
            // 
            this.objZalvovexBtnGuardar.Clave = false;
            this.objZalvovexBtnGuardar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnGuardar.Location = new System.Drawing.Point(451, 13);
            this.objZalvovexBtnGuardar.ModificableDiseño = true;
            this.objZalvovexBtnGuardar.ModificableHabilitado = true;
            this.objZalvovexBtnGuardar.ModificableVisible = true;
            this.objZalvovexBtnGuardar.Name = "objZalvovexBtnGuardar";
            this.objZalvovexBtnGuardar.ZalvovexVisible = true;
            this.objZalvovexBtnGuardar.Size = new System.Drawing.Size(123, 23);
            this.objZalvovexBtnGuardar.SoloLectura = false;
            this.objZalvovexBtnGuardar.TabIndex = 0;
            this.objZalvovexBtnGuardar.Text = "Confirmar [F2]";
            this.objZalvovexBtnGuardar.Click += new System.EventHandler(this.objZalvovexBtnGuardar_Click);
            // 
            // zalvovexTabControl1
            // 
            this.zalvovexTabControl1.Clave = false;
            this.zalvovexTabControl1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.zalvovexTabControl1.Location = new System.Drawing.Point(8, 296);
            this.zalvovexTabControl1.ModificableDiseño = true;
            this.zalvovexTabControl1.ModificableHabilitado = true;
            this.zalvovexTabControl1.ModificableVisible = true;
            this.zalvovexTabControl1.Name = "zalvovexTabControl1";
            this.zalvovexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.zalvovexTabControl1.ZalvovexVisible = true;
            this.zalvovexTabControl1.Size = new System.Drawing.Size(721, 321);
            this.zalvovexTabControl1.SoloLectura = false;
            this.zalvovexTabControl1.TabIndex = 2;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Líneas Factura";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Vencimientos";
            this.zalvovexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(717, 295);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexBtnCalcelar);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexBtnGuardar);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 2);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(718, 48);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 3;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Acciones";
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox3);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexGroupBoxContrato);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 52);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(718, 209);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 0;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Datos Cabezal";
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorCodigoSerie);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelProveedor);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexMaskedEditTotal);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextCodDelegacion);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexDateTimeEditorFechaCambio);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorDescripcionProvincia);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelPostal);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel6);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexNumericEditorValorCambio);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelTotal);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButtonBusquedaMoneda);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorDescripcionMoneda);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorMoneda);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButtonFPago);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorDescripcionFPago);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorFPago);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelFormaPago);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorNumeroFactura);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelNumero);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexLabelFecha);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(11, 70);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(696, 133);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 2;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Datos de Factura";
            // 
            // objZalvovexTextEditorCodigoSerie
            // 
            appearance26.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorCodigoSerie.Appearance = appearance26;
            this.objZalvovexTextEditorCodigoSerie.AutoSize = false;
            this.objZalvovexTextEditorCodigoSerie.Clave = false;
            this.objZalvovexTextEditorCodigoSerie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoSerie.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoSerie.Location = new System.Drawing.Point(62, 19);
            this.objZalvovexTextEditorCodigoSerie.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoSerie.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoSerie.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoSerie.Name = "objZalvovexTextEditorCodigoSerie";
            this.objZalvovexTextEditorCodigoSerie.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoSerie.Size = new System.Drawing.Size(65, 21);
            this.objZalvovexTextEditorCodigoSerie.SoloLectura = false;
            this.objZalvovexTextEditorCodigoSerie.TabIndex = 1;
            this.objZalvovexTextEditorCodigoSerie.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoProveedor_ValueChanged);
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(16, 21);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 0;
            this.objZalvovexLabelProveedor.Text = "Serie";
            // 
            // objZalvovexMaskedEditTotal
            // 
            appearance17.TextHAlignAsString = "Right";
            this.objZalvovexMaskedEditTotal.Appearance = appearance17;
            this.objZalvovexMaskedEditTotal.Clave = false;
            this.objZalvovexMaskedEditTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexMaskedEditTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexMaskedEditTotal.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.objZalvovexMaskedEditTotal.InputMask = "nn,nnn,nnn.nn";
            this.objZalvovexMaskedEditTotal.Location = new System.Drawing.Point(573, 57);
            this.objZalvovexMaskedEditTotal.ModificableDiseño = true;
            this.objZalvovexMaskedEditTotal.ModificableHabilitado = true;
            this.objZalvovexMaskedEditTotal.ModificableVisible = true;
            this.objZalvovexMaskedEditTotal.Name = "objZalvovexMaskedEditTotal";
            this.objZalvovexMaskedEditTotal.PromptChar = ' ';
            this.objZalvovexMaskedEditTotal.ZalvovexVisible = true;
            this.objZalvovexMaskedEditTotal.Size = new System.Drawing.Size(107, 20);
            this.objZalvovexMaskedEditTotal.SoloLectura = false;
            this.objZalvovexMaskedEditTotal.TabIndex = 9;
            this.objZalvovexMaskedEditTotal.ValueChanged += new System.EventHandler(this.objZalvovexMaskedEditTotal_ValueChanged);
            // 
            // objZalvovexTextCodDelegacion
            // 
            this.objZalvovexTextCodDelegacion.AutoSize = false;
            this.objZalvovexTextCodDelegacion.Clave = false;
            this.objZalvovexTextCodDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextCodDelegacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextCodDelegacion.Enabled = false;
            this.objZalvovexTextCodDelegacion.Location = new System.Drawing.Point(271, 19);
            this.objZalvovexTextCodDelegacion.MaxLength = 20;
            this.objZalvovexTextCodDelegacion.ModificableDiseño = true;
            this.objZalvovexTextCodDelegacion.ModificableHabilitado = true;
            this.objZalvovexTextCodDelegacion.ModificableVisible = false;
            this.objZalvovexTextCodDelegacion.Name = "objZalvovexTextCodDelegacion";
            this.objZalvovexTextCodDelegacion.ZalvovexVisible = true;
            this.objZalvovexTextCodDelegacion.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextCodDelegacion.SoloLectura = false;
            this.objZalvovexTextCodDelegacion.TabIndex = 7;
            this.objZalvovexTextCodDelegacion.TabStop = false;
            // 
            // objZalvovexDateTimeEditorFechaCambio
            // 
            this.objZalvovexDateTimeEditorFechaCambio.AutoSize = false;
            this.objZalvovexDateTimeEditorFechaCambio.Clave = false;
            this.objZalvovexDateTimeEditorFechaCambio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaCambio.Enabled = false;
            this.objZalvovexDateTimeEditorFechaCambio.Location = new System.Drawing.Point(594, 97);
            this.objZalvovexDateTimeEditorFechaCambio.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaCambio.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaCambio.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaCambio.Name = "objZalvovexDateTimeEditorFechaCambio";
            this.objZalvovexDateTimeEditorFechaCambio.Nullable = false;
            this.objZalvovexDateTimeEditorFechaCambio.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaCambio.Size = new System.Drawing.Size(86, 21);
            this.objZalvovexDateTimeEditorFechaCambio.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaCambio.TabIndex = 17;
            // 
            // objZalvovexTextEditorDescripcionProvincia
            // 
            this.objZalvovexTextEditorDescripcionProvincia.AutoSize = false;
            this.objZalvovexTextEditorDescripcionProvincia.Clave = false;
            this.objZalvovexTextEditorDescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionProvincia.Enabled = false;
            this.objZalvovexTextEditorDescripcionProvincia.Location = new System.Drawing.Point(357, 19);
            this.objZalvovexTextEditorDescripcionProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionProvincia.Name = "objZalvovexTextEditorDescripcionProvincia";
            this.objZalvovexTextEditorDescripcionProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionProvincia.Size = new System.Drawing.Size(226, 21);
            this.objZalvovexTextEditorDescripcionProvincia.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionProvincia.TabIndex = 8;
            this.objZalvovexTextEditorDescripcionProvincia.TabStop = false;
            // 
            // objZalvovexLabelPostal
            // 
            this.objZalvovexLabelPostal.Clave = false;
            this.objZalvovexLabelPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPostal.Location = new System.Drawing.Point(201, 21);
            this.objZalvovexLabelPostal.ModificableDiseño = true;
            this.objZalvovexLabelPostal.ModificableHabilitado = true;
            this.objZalvovexLabelPostal.ModificableVisible = true;
            this.objZalvovexLabelPostal.Name = "objZalvovexLabelPostal";
            this.objZalvovexLabelPostal.ZalvovexVisible = true;
            this.objZalvovexLabelPostal.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelPostal.SoloLectura = false;
            this.objZalvovexLabelPostal.TabIndex = 6;
            this.objZalvovexLabelPostal.Text = "Delegacion";
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(491, 99);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(111, 16);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 16;
            this.zalvovexLabel6.Text = "Fecha Tipo Cambio";
            // 
            // objZalvovexNumericEditorValorCambio
            // 
            this.objZalvovexNumericEditorValorCambio.Clave = false;
            this.objZalvovexNumericEditorValorCambio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorValorCambio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorValorCambio.Enabled = false;
            this.objZalvovexNumericEditorValorCambio.Location = new System.Drawing.Point(416, 97);
            this.objZalvovexNumericEditorValorCambio.MaskInput = "nnnnn.nn";
            this.objZalvovexNumericEditorValorCambio.MaxValue = 99999.99M;
            this.objZalvovexNumericEditorValorCambio.MinValue = 0;
            this.objZalvovexNumericEditorValorCambio.ModificableDiseño = true;
            this.objZalvovexNumericEditorValorCambio.ModificableHabilitado = true;
            this.objZalvovexNumericEditorValorCambio.ModificableVisible = true;
            this.objZalvovexNumericEditorValorCambio.Name = "objZalvovexNumericEditorValorCambio";
            this.objZalvovexNumericEditorValorCambio.Nullable = true;
            this.objZalvovexNumericEditorValorCambio.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.objZalvovexNumericEditorValorCambio.PromptChar = ' ';
            this.objZalvovexNumericEditorValorCambio.ZalvovexVisible = true;
            this.objZalvovexNumericEditorValorCambio.Size = new System.Drawing.Size(64, 21);
            this.objZalvovexNumericEditorValorCambio.SoloLectura = false;
            this.objZalvovexNumericEditorValorCambio.TabIndex = 15;
            this.objZalvovexNumericEditorValorCambio.Value = null;
            // 
            // objZalvovexLabelTotal
            // 
            this.objZalvovexLabelTotal.Clave = false;
            this.objZalvovexLabelTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotal.Location = new System.Drawing.Point(538, 60);
            this.objZalvovexLabelTotal.ModificableDiseño = true;
            this.objZalvovexLabelTotal.ModificableHabilitado = true;
            this.objZalvovexLabelTotal.ModificableVisible = true;
            this.objZalvovexLabelTotal.Name = "objZalvovexLabelTotal";
            this.objZalvovexLabelTotal.ZalvovexVisible = true;
            this.objZalvovexLabelTotal.Size = new System.Drawing.Size(54, 14);
            this.objZalvovexLabelTotal.SoloLectura = false;
            this.objZalvovexLabelTotal.TabIndex = 8;
            this.objZalvovexLabelTotal.Text = "Total";
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(348, 100);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(98, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 14;
            this.zalvovexLabel3.Text = "Tipo Cambio";
            // 
            // objZalvovexButtonBusquedaMoneda
            // 
            this.objZalvovexButtonBusquedaMoneda.Clave = false;
            this.objZalvovexButtonBusquedaMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaMoneda.Location = new System.Drawing.Point(125, 97);
            this.objZalvovexButtonBusquedaMoneda.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaMoneda.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaMoneda.ModificableVisible = true;
            this.objZalvovexButtonBusquedaMoneda.Name = "objZalvovexButtonBusquedaMoneda";
            this.objZalvovexButtonBusquedaMoneda.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaMoneda.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaMoneda.SoloLectura = false;
            this.objZalvovexButtonBusquedaMoneda.TabIndex = 12;
            this.objZalvovexButtonBusquedaMoneda.TabStop = false;
            this.objZalvovexButtonBusquedaMoneda.Text = "B";
            this.objZalvovexButtonBusquedaMoneda.Click += new System.EventHandler(this.objZalvovexButtonBusquedaMoneda_Click);
            // 
            // objZalvovexTextEditorDescripcionMoneda
            // 
            this.objZalvovexTextEditorDescripcionMoneda.AutoSize = false;
            this.objZalvovexTextEditorDescripcionMoneda.Clave = false;
            this.objZalvovexTextEditorDescripcionMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionMoneda.Enabled = false;
            this.objZalvovexTextEditorDescripcionMoneda.Location = new System.Drawing.Point(154, 97);
            this.objZalvovexTextEditorDescripcionMoneda.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionMoneda.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionMoneda.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionMoneda.Name = "objZalvovexTextEditorDescripcionMoneda";
            this.objZalvovexTextEditorDescripcionMoneda.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionMoneda.Size = new System.Drawing.Size(188, 21);
            this.objZalvovexTextEditorDescripcionMoneda.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionMoneda.TabIndex = 13;
            this.objZalvovexTextEditorDescripcionMoneda.TabStop = false;
            // 
            // objZalvovexTextEditorMoneda
            // 
            this.objZalvovexTextEditorMoneda.AutoSize = false;
            this.objZalvovexTextEditorMoneda.Clave = false;
            this.objZalvovexTextEditorMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorMoneda.Location = new System.Drawing.Point(63, 97);
            this.objZalvovexTextEditorMoneda.ModificableDiseño = true;
            this.objZalvovexTextEditorMoneda.ModificableHabilitado = true;
            this.objZalvovexTextEditorMoneda.ModificableVisible = false;
            this.objZalvovexTextEditorMoneda.Name = "objZalvovexTextEditorMoneda";
            this.objZalvovexTextEditorMoneda.ZalvovexVisible = true;
            this.objZalvovexTextEditorMoneda.Size = new System.Drawing.Size(58, 21);
            this.objZalvovexTextEditorMoneda.SoloLectura = false;
            this.objZalvovexTextEditorMoneda.TabIndex = 11;
            this.objZalvovexTextEditorMoneda.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorMoneda_ValueChanged);
            this.objZalvovexTextEditorMoneda.Leave += new System.EventHandler(this.objZalvovexTextEditorMoneda_Leave);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(16, 100);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(48, 15);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 10;
            this.zalvovexLabel1.Text = "Moneda";
            // 
            // objZalvovexButtonFPago
            // 
            this.objZalvovexButtonFPago.Clave = false;
            this.objZalvovexButtonFPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFPago.Location = new System.Drawing.Point(373, 57);
            this.objZalvovexButtonFPago.ModificableDiseño = true;
            this.objZalvovexButtonFPago.ModificableHabilitado = true;
            this.objZalvovexButtonFPago.ModificableVisible = true;
            this.objZalvovexButtonFPago.Name = "objZalvovexButtonFPago";
            this.objZalvovexButtonFPago.ZalvovexVisible = true;
            this.objZalvovexButtonFPago.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonFPago.SoloLectura = false;
            this.objZalvovexButtonFPago.TabIndex = 6;
            this.objZalvovexButtonFPago.TabStop = false;
            this.objZalvovexButtonFPago.Text = "B";
            this.objZalvovexButtonFPago.Click += new System.EventHandler(this.objZalvovexButtonFPago_Click);
            // 
            // objZalvovexTextEditorDescripcionFPago
            // 
            this.objZalvovexTextEditorDescripcionFPago.AutoSize = false;
            this.objZalvovexTextEditorDescripcionFPago.Clave = false;
            this.objZalvovexTextEditorDescripcionFPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionFPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionFPago.Enabled = false;
            this.objZalvovexTextEditorDescripcionFPago.Location = new System.Drawing.Point(400, 57);
            this.objZalvovexTextEditorDescripcionFPago.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionFPago.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionFPago.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionFPago.Name = "objZalvovexTextEditorDescripcionFPago";
            this.objZalvovexTextEditorDescripcionFPago.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionFPago.Size = new System.Drawing.Size(134, 21);
            this.objZalvovexTextEditorDescripcionFPago.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionFPago.TabIndex = 7;
            this.objZalvovexTextEditorDescripcionFPago.TabStop = false;
            // 
            // objZalvovexTextEditorFPago
            // 
            this.objZalvovexTextEditorFPago.AutoSize = false;
            this.objZalvovexTextEditorFPago.Clave = false;
            this.objZalvovexTextEditorFPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorFPago.Location = new System.Drawing.Point(315, 57);
            this.objZalvovexTextEditorFPago.ModificableDiseño = true;
            this.objZalvovexTextEditorFPago.ModificableHabilitado = true;
            this.objZalvovexTextEditorFPago.ModificableVisible = false;
            this.objZalvovexTextEditorFPago.Name = "objZalvovexTextEditorFPago";
            this.objZalvovexTextEditorFPago.ZalvovexVisible = true;
            this.objZalvovexTextEditorFPago.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexTextEditorFPago.SoloLectura = false;
            this.objZalvovexTextEditorFPago.TabIndex = 5;
            this.objZalvovexTextEditorFPago.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorFPago_ValueChanged);
            this.objZalvovexTextEditorFPago.Leave += new System.EventHandler(this.objZalvovexTextEditorFPago_Leave);
            // 
            // objZalvovexLabelFormaPago
            // 
            this.objZalvovexLabelFormaPago.Clave = false;
            this.objZalvovexLabelFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFormaPago.Location = new System.Drawing.Point(270, 60);
            this.objZalvovexLabelFormaPago.ModificableDiseño = true;
            this.objZalvovexLabelFormaPago.ModificableHabilitado = true;
            this.objZalvovexLabelFormaPago.ModificableVisible = true;
            this.objZalvovexLabelFormaPago.Name = "objZalvovexLabelFormaPago";
            this.objZalvovexLabelFormaPago.ZalvovexVisible = true;
            this.objZalvovexLabelFormaPago.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelFormaPago.SoloLectura = false;
            this.objZalvovexLabelFormaPago.TabIndex = 4;
            this.objZalvovexLabelFormaPago.Text = "F. Pago";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.AutoSize = false;
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(179, 57);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.Nullable = false;
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(86, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 3;
            this.objZalvovexDateTimeEditorFecha.Leave += new System.EventHandler(this.objZalvovexDateTimeEditorFecha_Leave);
            // 
            // objZalvovexTextEditorNumeroFactura
            // 
            this.objZalvovexTextEditorNumeroFactura.AutoSize = false;
            this.objZalvovexTextEditorNumeroFactura.Clave = false;
            this.objZalvovexTextEditorNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroFactura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroFactura.Location = new System.Drawing.Point(63, 57);
            this.objZalvovexTextEditorNumeroFactura.MaxLength = 30;
            this.objZalvovexTextEditorNumeroFactura.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroFactura.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroFactura.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroFactura.Name = "objZalvovexTextEditorNumeroFactura";
            this.objZalvovexTextEditorNumeroFactura.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroFactura.Size = new System.Drawing.Size(73, 21);
            this.objZalvovexTextEditorNumeroFactura.SoloLectura = false;
            this.objZalvovexTextEditorNumeroFactura.TabIndex = 1;
            this.objZalvovexTextEditorNumeroFactura.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorNumeroFactura_ValueChanged);
            this.objZalvovexTextEditorNumeroFactura.Leave += new System.EventHandler(this.objZalvovexTextEditorNumeroFactura_Leave);
            // 
            // objZalvovexLabelNumero
            // 
            this.objZalvovexLabelNumero.Clave = false;
            this.objZalvovexLabelNumero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumero.Location = new System.Drawing.Point(16, 60);
            this.objZalvovexLabelNumero.ModificableDiseño = true;
            this.objZalvovexLabelNumero.ModificableHabilitado = true;
            this.objZalvovexLabelNumero.ModificableVisible = true;
            this.objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
            this.objZalvovexLabelNumero.ZalvovexVisible = true;
            this.objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelNumero.SoloLectura = false;
            this.objZalvovexLabelNumero.TabIndex = 0;
            this.objZalvovexLabelNumero.Text = "Número";
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(141, 59);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 2;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexGroupBoxContrato
            // 
            this.objZalvovexGroupBoxContrato.Clave = false;
            this.objZalvovexGroupBoxContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorCodigoEmpresa);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexButtonBusquedaEmpresa);
            this.objZalvovexGroupBoxContrato.Location = new System.Drawing.Point(11, 17);
            this.objZalvovexGroupBoxContrato.ModificableDiseño = true;
            this.objZalvovexGroupBoxContrato.ModificableHabilitado = true;
            this.objZalvovexGroupBoxContrato.ModificableVisible = true;
            this.objZalvovexGroupBoxContrato.Name = "objZalvovexGroupBoxContrato";
            this.objZalvovexGroupBoxContrato.ZalvovexVisible = true;
            this.objZalvovexGroupBoxContrato.Size = new System.Drawing.Size(696, 47);
            this.objZalvovexGroupBoxContrato.SoloLectura = false;
            this.objZalvovexGroupBoxContrato.TabIndex = 0;
            this.objZalvovexGroupBoxContrato.TabStop = false;
            this.objZalvovexGroupBoxContrato.Text = "Empresa";
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.AutoSize = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(166, 15);
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(509, 21);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionEmpresa.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoEmpresa
            // 
            this.objZalvovexTextEditorCodigoEmpresa.AutoSize = false;
            this.objZalvovexTextEditorCodigoEmpresa.Clave = false;
            this.objZalvovexTextEditorCodigoEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoEmpresa.Location = new System.Drawing.Point(71, 15);
            this.objZalvovexTextEditorCodigoEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoEmpresa.Name = "objZalvovexTextEditorCodigoEmpresa";
            this.objZalvovexTextEditorCodigoEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoEmpresa.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorCodigoEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorCodigoEmpresa.TabIndex = 1;
            this.objZalvovexTextEditorCodigoEmpresa.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoEmpresa_ValueChanged);
            this.objZalvovexTextEditorCodigoEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoEmpresa_Leave);
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(11, 18);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(61, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 0;
            this.zalvovexLabel2.Text = "Empresa";
            // 
            // objZalvovexButtonBusquedaEmpresa
            // 
            this.objZalvovexButtonBusquedaEmpresa.Clave = false;
            this.objZalvovexButtonBusquedaEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaEmpresa.Location = new System.Drawing.Point(136, 15);
            this.objZalvovexButtonBusquedaEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBusquedaEmpresa.Name = "objZalvovexButtonBusquedaEmpresa";
            this.objZalvovexButtonBusquedaEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaEmpresa.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaEmpresa.SoloLectura = false;
            this.objZalvovexButtonBusquedaEmpresa.TabIndex = 2;
            this.objZalvovexButtonBusquedaEmpresa.TabStop = false;
            this.objZalvovexButtonBusquedaEmpresa.Text = "B";
            this.objZalvovexButtonBusquedaEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBusquedaEmpresa_Click);
            // 
            // errorProviderCabecera
            // 
            this.errorProviderCabecera.ContainerControl = this;
            // 
            // FacturaManualBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 621);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.objZalvovexBtnNuevo);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.zalvovexTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FacturaManualBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturas Manuales";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDetalle)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridVtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).EndInit();
            this.zalvovexTabControl1.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextCodDelegacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorValorCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroFactura)).EndInit();
            this.objZalvovexGroupBoxContrato.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCabecera)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
