/*
 * Lets a user enter a new purchase invoice or edit an existing one: a header, cost lines in an
 * editable grid, and due dates in a second grid. Every method shares facturaC, the invoice being
 * edited, whose Lineas and Vencimientos containers are bound to the two grids, and one core object
 * created on first use that serves every lookup and the final write. On opening, the header
 * controls are filled from facturaC. Leaving a key field (company, provider, number, date)
 * refreshes its description, and BloqueoFactura then checks whether that invoice already exists.
 * Saving through F2 runs in a fixed order: clear errors, copy controls into facturaC, validate,
 * check the lines against the total, then let the core build due dates and update or insert the
 * invoice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.ImputacionCostos;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.Terceros;
using VelvoRia.Utils.Enums;
using VelvoRia.LogicaNegocio;
using Infragistics.Win.UltraWinEditors;
using VelvoRia.Core.PresupuestosObra.Obras;
using WelriTor;


namespace VelvoRia.WinForms.ModuloImputacionCostos.Facturas
{
    /// <summary>
    /// Derives from FormKey, whose F2 and Escape members are called by the Confirmar [F2] and
    /// Cerrar [Esc] buttons; F2 is overridden below as the save routine.
    /// </summary>
    public class FacturaGlobalBoundForm : FormKey, IScreenId
    {
        #region << INICIO Campos y Propiedades >>
        /// <summary>
        /// A single space, written into CentroCosto and Capitulo on lines that have no value for
        /// them; it matches the blank item of the imputation combo, whose stored value is also one
        /// space.
        /// </summary>
        private const string NULO_GX = " ";
        private VelvoRia.Core.ICore core;
        /// <summary>
        /// Creates the core through CoreFactory on the first call and reuses it afterwards, so
        /// every read, existence check and write in this form goes through one instance; call
        /// getCore rather than reading the field, which stays null until then.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }
        #endregion << FIN Campos y Metodos >>

        private Color colorEmp;
        public void setScreenId() { }
        /// <summary>
        /// Drives the lines grid: its columns, its binding to facturaC.Lineas and the cell events
        /// handled below.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerDetalle;
        /// <summary>
        /// Holds only facturaC; both constructors add it after its line and due-date containers are
        /// set.
        /// </summary>
        private BusinessContainer<FacturaDeCompra> bcFacturasC;
        /// <summary>
        /// The invoice being edited, shared by every method. Company, provider, number, payment and
        /// total reach it from the controls in CompletarDatosNuevaFactura at save time; currency,
        /// date and legal currency are also written earlier by the lookup handlers.
        /// </summary>
        private FacturaDeCompra facturaC;
        /// <summary>
        /// Drives the due-dates grid bound to facturaC.Vencimientos.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerVtos;
        #region << INICIO Constructores >>
        /// <summary>
        /// Opens an empty invoice for entry.
        /// </summary>
        public FacturaGlobalBoundForm()
            : base()
        {
            InicializarForm();
            //Agrego una factura vacia al contenedor y en el objetvo principal inicializo los contenedores de líneas y de vencimíentos
            facturaC = new FacturaDeCompra();
            bcFacturasC = new BusinessContainer<FacturaDeCompra>();
            // Both containers must exist before InicializarGridDetalleCompra and
            // InicializarGridVencimientosCompra run, because those methods bind the grids to them.
            facturaC.Lineas = new BusinessContainer<FacturaDeCompraLinea>();
            facturaC.Vencimientos = new BusinessContainer<FacturaDeCompraVencimiento>();
            //Agrego una línea nueva a la lista de líneas de la factura
            FacturaDeCompraLinea facturaLinea = new FacturaDeCompraLinea();
            // The blank line gives the grid a row to type into, since the fixed add-row is turned
            // off; further rows come from the Nueva Línea button.
            facturaC.Lineas.Add(facturaLinea);
            //Agrego un vencimieto a la lista de vencimientos de la factura
            FacturaDeCompraVencimiento facturaVto = new FacturaDeCompraVencimiento();
            facturaC.Vencimientos.Add(facturaVto);
            //Agrego la factura al contenedor
            bcFacturasC.Add(facturaC);
            // The header is filled first from facturaC, then the grids are bound to its
            // containers; the grid managers get the same core through getCore, which the header
            // lookups have already created.
            InicializarCabezalCompra();
            InicializarGridDetalleCompra();
            InicializarGridVencimientosCompra();
            // Input starts at the company code, the first key field; leaving it triggers
            // ActualizarEmpresa and BloqueoFactura.
            objZalvovexTextEditorCodigoEmpresa.Focus();
        }

        /// <summary>
        /// Opens an existing invoice. facturaSel must be a FacturaDeCompra, or the cast below
        /// throws InvalidCastException. Its lines and due dates are read from the core, and the key
        /// fields are locked so the save in F2 updates this same invoice.
        /// </summary>
        public FacturaGlobalBoundForm(BusinessObject facturaSel):base()
        {
            getCore();
            InicializarForm();
            bcFacturasC = new BusinessContainer<FacturaDeCompra>();
            facturaC = (FacturaDeCompra)facturaSel;
            objZalvovexTextEditorNumeroFactura.Enabled = false;
            // Fills MonedaLegal and the company, payment and currency descriptions on facturaC
            // from the core before the header is drawn.
            CompletarDatosFactura();
            // Replaces any containers already on facturaSel with those stored in the core, before
            // the grids bind to them.
            facturaC.Lineas = getCore().readFacturaDeCompraLineas(facturaC);
            facturaC.Vencimientos = getCore().readFacturaDeCompraVencimientos(facturaC);
            bcFacturasC.Add(facturaC);
            InicializarCabezalCompra();
            InicializarGridDetalleCompra();
            InicializarGridVencimientosCompra();
            // BloqueoFactura is not run here, so the existing key does not disable Guardar; F2
            // then finds the invoice and updates it.
            DeshabilitarCamposClaves();
        }
        #endregion << FIN Cosntructores >>
        #region << INICIO Metodos privados >>
        /// <summary>
        /// Locks the four key fields and their two search buttons. Used when editing an existing
        /// invoice, after a successful save, and when BloqueoFactura finds the key already stored.
        /// Focus moves to the payment field first, so it is not left on a control that is being
        /// disabled.
        /// </summary>
        private void DeshabilitarCamposClaves()
        {
            objZalvovexTextEditorFPago.Focus();
            objZalvovexTextEditorCodigoEmpresa.Enabled = false;
            objZalvovexTextEditorCodigoProveedor.Enabled = false;
            objZalvovexDateTimeEditorFecha.Enabled = false;
            objZalvovexTextEditorNumeroFactura.Enabled = false;
            objZalvovexButtonBusquedaEmpresa.Enabled = false;
            objZalvovexButtonBusquedaProveedores.Enabled = false;
        }
        /// <summary>
        /// Shared start of both constructors. InitializeComponent must run before any control is
        /// touched. Regionalizar then walks the controls to set their texts for this screen's code
        /// and the user's language, and the button images are loaded last.
        /// </summary>
        private void InicializarForm()
        {
            InitializeComponent();
            setScreenId();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700155", DatosUser.Idioma);
            CargarDibujosBotones();
        }
        /// <summary>
        /// Sets the confirm, exit and insert-line images on the action buttons; the four search
        /// buttons share one image.
        /// </summary>
        private void CargarDibujosBotones()
        {
            objZalvovexBtnGuardar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexBtnCalcelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            objZalvovexBtnNuevo.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonFPago.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaEmpresa.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaMoneda.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaProveedores.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
        }
        #region << INICIO Métodos de Cabecera >>
        /// <summary>
        /// Shows facturaC's header in the controls. Each code is written to its text box, and the
        /// matching Actualizar method then looks it up and fills the description. Company must come
        /// before currency: ActualizarEmpresa sets facturaC.MonedaLegal, and ActualizarMoneda stops
        /// with an error while that is empty.
        /// </summary>
        private void InicializarCabezalCompra()
        {
            objZalvovexTextEditorCodigoEmpresa.Text = facturaC.Empresa;
            ActualizarEmpresa();

            // The numeric provider code goes in as text; ActualizarProveedor parses it back and
            // marks the field if the parse fails.
            objZalvovexTextEditorCodigoProveedor.Text = facturaC.CodProveedor.ToString();
            ActualizarProveedor();

            objZalvovexTextEditorNumeroFactura.Text = facturaC.NroFactura;
            // The date control must be set before ActualizarMoneda, because that method copies the
            // control's date into facturaC before asking the core for the exchange rate.
            objZalvovexDateTimeEditorFecha.Value = facturaC.FechaFactura;

            objZalvovexTextEditorMoneda.Text = facturaC.MonedaOrigen;
            ActualizarMoneda();

            objZalvovexTextEditorFPago.Text = facturaC.FormaPago;
            ActualizarFormaDePago();
            //Total
            objZalvovexMaskedEditTotal.Value = facturaC.ImporteOrigen;
            // Postal code, then province, then country are read in a chain. Each level is shown
            // only if the previous one was found, and the controls for missing levels keep their
            // current text.
            CodigoPostal codPos = getCore().readCodigoPostal(facturaC.CodPostal);
            if (codPos != null)
            {
                objZalvovexTextEditorPostal.Text = codPos.CodPos;
                objZalvovexTextEditorDescripcionProvincia.Text = codPos.Poblacion;
                Provincia provincia = getCore().readProvincia(codPos.Provincia);
                if (provincia != null)
                {
                    objZalvovexTextEditorProvincia.Text = provincia.REGIDEN;
                    Pais pais = getCore().readPais(provincia.PAISCOD);
                    if (pais != null)
                    {
                        objZalvovexTextEditorPais.Text = pais.Nombre;
                    }
                }
            }
        }
        #endregion << FIN Métodos de Cabecera >>
        #region << INICIO Métodos de Grid Detalle >>
        /// <summary>
        /// Defines the lines grid and binds it to facturaC.Lineas. One column-info object is filled
        /// and added column by column, so any setting not reassigned carries over from the previous
        /// column. For example, CodIva keeps ReadOnly false from Importe, and CentroCosto keeps the
        /// cell-button event flag that was set for CodIva.
        /// </summary>
        private void InicializarGridDetalleCompra()
        {
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            objUltraGridManagerDetalle = new ZalvovexUltraGridManager(objZalvovexWinGridDetalle);
            // Edit-button clicks arrive through the manager, which also reports the row-lock
            // result that the handler checks before opening a search.
            objUltraGridManagerDetalle.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            objUltraGridManagerDetalle.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            // InitializeRow numbers each row; AfterCellUpdate recomputes the legal-currency amount
            // when Importe changes.
            objUltraGridManagerDetalle.Grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridDet_InitializeRow);
            objUltraGridManagerDetalle.Grid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridDet_AfterCellUpdate);
            objUltraGridManagerDetalle.BeforeDelete += new GridBeforeDeleteEventHandler(GridDet_BeforeDelete);
            //Permite interceptar cuando se cierra la lista asociada al combo de imputación
            objUltraGridManagerDetalle.Grid.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridDet_AfterCellListCloseUp);
            //linea
            objStructColumnInfo.BandName = "FacturaDeCompraLinea";
            // Settings shared by every column of the band. Far alignment applies to CodLinea and
            // is switched to Near for Concepto.
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = false;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Far;

            objStructColumnInfo.ColumnName = "CodLinea";
            objStructColumnInfo.ColumnCaption = "Linea";
            // Line numbers are set by GridDet_InitializeRow, so the column is read-only.
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.Width = 40;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Concepto";
            objStructColumnInfo.ColumnCaption = "Concepto";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 200;
            objStructColumnInfo.ValueList = null;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Near;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            // The amount in the invoice currency, typed by the user; changes to it drive
            // BaseImponible.
            objStructColumnInfo.ColumnName = "BaseImpOrigen";
            objStructColumnInfo.ColumnCaption = "Importe";
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Far;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            // VAT code with an edit button that opens the VAT search; ValidarCambios checks that
            // the code exists.
            objStructColumnInfo.ColumnName = "CodIva";
            objStructColumnInfo.ColumnCaption = "I.V.A.";
            objStructColumnInfo.Width = 50;
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.Decimal = false;
            objStructColumnInfo.RaiseManagedClickCellButton = true;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            //Combo de imputación
            Infragistics.Win.ValueList comboImputacion = new Infragistics.Win.ValueList();
            // The stored values are OB, GP and one space, and the grid shows the second argument
            // of each. GridDet_AfterCellListCloseUp switches on the shown text, so renaming a
            // caption here also requires changing that switch.
            comboImputacion.ValueListItems.Add("OB", "Obra");
            comboImputacion.ValueListItems.Add("GP", "Gasto de Personal");
            comboImputacion.ValueListItems.Add(" ", string.Empty);
            objStructColumnInfo.ColumnName = "CentroCosto";
            objStructColumnInfo.ColumnCaption = "Imputación";
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.Decimal = false;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Near;
            objStructColumnInfo.ValueList = comboImputacion;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            // Read-only description filled by the imputation dialogs; CompletarDatosNuevaFactura
            // cuts it to 30 characters before saving.
            objStructColumnInfo.ColumnName = "DescCCosto";
            objStructColumnInfo.ColumnCaption = "Código de Imputación";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.EditButton = false;
            objStructColumnInfo.Width = 170;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            // Read-only amount in the legal currency, equal to BaseImpOrigen times
            // facturaC.TipoCambio. GridDet_AfterCellUpdate writes it, and ControlarDescuadre
            // recomputes it on save.
            objStructColumnInfo.ColumnName = "BaseImponible";
            objStructColumnInfo.ColumnCaption = "Contravalor";
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Far;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            //Guardado del grid TRUE ó FASLE
            objUltraGridManagerDetalle.Autosave = false;

            //Agregar datos nuevos
            objUltraGridManagerDetalle.UseFixedAddRowFeature = false;

            // Binds the grid to the invoice's own container, so rows added by
            // objZalvovexBtnNuevo_Click and edits made in cells land directly in facturaC.Lineas.
            objUltraGridManagerDetalle.SetSource(facturaC.Lineas);

            objUltraGridManagerDetalle.CoreAccess = getCore();

            // Called only after the columns, the source and the core access are set.
            objUltraGridManagerDetalle.Start();

        }
        #endregion << FIN Métodos de Grid Detalle >>
        #region << INICIO Métodos de Grid de Vencimientos >>
        /// <summary>
        /// Defines the due-dates grid and binds it to facturaC.Vencimientos. It has no cell-button
        /// or update handlers. Its rows come from the constructors and from the core when F2 asks
        /// it to generate due dates.
        /// </summary>
        private void InicializarGridVencimientosCompra()
        {
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            objUltraGridManagerVtos = new ZalvovexUltraGridManager(objZalvovexWinGridVtos);
            objUltraGridManagerVtos.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objStructColumnInfo.BandName = "FacturaDeCompraVencimiento";
            objStructColumnInfo.ColHAlignment = ColHAlignment.Default;
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = false;

            objStructColumnInfo.ColumnName = "Numero";
            objStructColumnInfo.ColumnCaption = "Número";
            // ReadOnly is never reset afterwards, so Fecha and Importe are read-only too.
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.Width = 50;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "FechaVencimiento";
            objStructColumnInfo.ColumnCaption = "Fecha";
            objStructColumnInfo.Width = 100;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            // Right alignment applies from here on, to the amount column.
            objStructColumnInfo.ColHAlignment = ColHAlignment.Far;
            objStructColumnInfo.ColumnName = "ImporteOrigen";
            objStructColumnInfo.ColumnCaption = "Importe";
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.Decimal = true;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            //Guardado del grid TRUE ó FASLE
            objUltraGridManagerVtos.Autosave = false;

            //Agregar datos nuevos
            objUltraGridManagerVtos.UseFixedAddRowFeature = false;

            objUltraGridManagerVtos.SetSource(facturaC.Vencimientos);

            objUltraGridManagerVtos.CoreAccess = getCore();

            objUltraGridManagerVtos.Start();
        }
        #endregion << FIN Métodos de Grid de Vencimientos >>
        #region << INICIO Métodos de Datos auxiliares de FACTURA >>
        /// <summary>
        /// Fills derived fields on an existing invoice from the core. Legal currency and company
        /// name come from the company record; the payment and currency descriptions follow when
        /// their codes are not blank.
        /// </summary>
        private void CompletarDatosFactura()
        {
            EmpresaBCtl empresaBCtl = getCore().readEmpresaBCtl(facturaC.Empresa);
            facturaC.MonedaLegal = empresaBCtl.MonedaLegal;
            facturaC.DescEmpresa = empresaBCtl.Denominacion;
            // Color.FromArgb accepts 0 to 255 per component, so the color is built only when all
            // three components are below 256.
            if ((empresaBCtl.Rojo < 256) &
                (empresaBCtl.Verde < 256) &
                (empresaBCtl.Azul < 256))
            {
                this.colorEmp = System.Drawing.Color.FromArgb(empresaBCtl.Rojo, empresaBCtl.Verde, empresaBCtl.Azul);
            }

            // A blank or space-only code skips the lookup and leaves the description as it was.
            if (!facturaC.FormaPago.Trim().Equals(string.Empty))
            {
                facturaC.DescFormaPago = getCore().readFormaDePago(facturaC.FormaPago).Descripcion;
            }

            if (!facturaC.MonedaOrigen.Trim().Equals(string.Empty))
            {
                facturaC.DescMonedaOri = getCore().readMoneda(facturaC.MonedaOrigen).Descripcion;
            }
        }
        /// <summary>
        /// Copies the header controls into facturaC and stamps each line with the header key before
        /// validation. Returns false when a FormatException is raised, for example by a provider
        /// code of "12A" or an empty one; the error is then shown on the provider field.
        /// </summary>
        private bool CompletarDatosNuevaFactura()
        {
            bool todoOk = true;
            try
            {
                facturaC.Empresa = objZalvovexTextEditorCodigoEmpresa.Text;
                // If the company is not found, MonedaLegal keeps the value set earlier by the
                // lookups.
                EmpresaBCtl empresaBCtl = getCore().readEmpresaBCtl(facturaC.Empresa);
                if (empresaBCtl != null)
                {   
                    facturaC.MonedaLegal = empresaBCtl.MonedaLegal;
                }
                int codProveedor = int.Parse(objZalvovexTextEditorCodigoProveedor.Text);
                facturaC.CodProveedor = codProveedor;
                facturaC.NroFactura = objZalvovexTextEditorNumeroFactura.Text;
                facturaC.FechaFactura = objZalvovexDateTimeEditorFecha.DateTime;
                facturaC.FormaPago = objZalvovexTextEditorFPago.Text;
                facturaC.MonedaOrigen = objZalvovexTextEditorMoneda.Text;
                // The masked editor edits as Double; Convert.ToDecimal turns its value into the
                // decimal total.
                facturaC.ImporteOrigen = Convert.ToDecimal(objZalvovexMaskedEditTotal.Value);
                // Fixed document and invoice type codes are written on every save. The same "F" is
                // the document type used in ValidarFactura's existence check, and F2 passes
                // facturaC.TipoDocumento to its own check.
                facturaC.TipoDocumento = "F";
                facturaC.TipoFactura = "O";
                facturaC.NomProveedor = objZalvovexTextEditorNombreProveedor.Text;
                facturaC.NIF = objZalvovexTextEditorNif.Text;
                facturaC.Direccion = objZalvovexTextEditorDireccion.Text;
                // The postal code is stored only when the core knows it; otherwise
                // facturaC.CodPostal keeps its previous value.
                if (!objZalvovexTextEditorPostal.Text.Equals(string.Empty))
                {
                    if (getCore().existsCodigoPostal(Convert.ToInt64(objZalvovexTextEditorPostal.Text.Trim())))
                    {
                        facturaC.CodPostal = Convert.ToInt64(objZalvovexTextEditorPostal.Text.Trim());
                    }
                }
                // Every line, new or loaded, gets the header key, one unit, and a price equal to
                // its BaseImponible as it stands at this moment.
                foreach (FacturaDeCompraLinea facturaLinea in facturaC.Lineas)
                {
                    facturaLinea.Empresa = facturaC.Empresa;
                    facturaLinea.NroFactura = facturaC.NroFactura;
                    facturaLinea.TipoDocumento = "F";
                    facturaLinea.CodProveedor = facturaC.CodProveedor;
                    facturaLinea.FechaFactura = facturaC.FechaFactura;
                    facturaLinea.Unidades = 1;
                    facturaLinea.Precio = facturaLinea.BaseImponible;
                    // Descriptions are cut to their first 30 characters; a 45-character
                    // description keeps characters 0 to 29.
                    if (facturaLinea.DescCCosto.Length > 30)
                    {
                        facturaLinea.DescCCosto = facturaLinea.DescCCosto.Substring(0, 30);
                    }
                    // A blank or space-only Capitulo is replaced by NULO_GX rather than left
                    // empty.
                    if (facturaLinea.Capitulo.Trim().Equals(string.Empty))
                    {
                        facturaLinea.Capitulo = NULO_GX;
                    }
                }
            }
            catch (System.FormatException)
            {
                errorProviderCabecera.SetError(objZalvovexTextEditorCodigoProveedor, "El código de proveedor introducido debe ser numérico");
                todoOk = false;
            }
            return todoOk;
        }
        /// <summary>
        /// Checks facturaC after CompletarDatosNuevaFactura has filled it. Each header failure is
        /// recorded twice, on the business object through AddExternalError and on the control
        /// through errorProviderCabecera, and all header checks run even after one fails. Then the
        /// lines are checked and the exchange rate is fetched. Returns true only if nothing failed.
        /// </summary>
        private bool ValidarCambios()
        {
            bool todoOk = true;
            // A blank field fails as missing, and a filled one must exist in the core, so the two
            // messages tell the cases apart.
            if (facturaC.Empresa.Trim().Equals(string.Empty))
            {
                facturaC.AddExternalError("Empresa", "Debe seleccionar una empresa");
                errorProviderCabecera.SetError(objZalvovexTextEditorCodigoEmpresa, "Debe seleccionar una empresa");
                todoOk = false;
            }
            else
            {
                if (!getCore().existsEmpresaOrathor(facturaC.Empresa))
                {
                    facturaC.AddExternalError("Empresa", "Empresa no existe o no se ha ingresado correctamente");
                    errorProviderCabecera.SetError(objZalvovexTextEditorCodigoEmpresa, "Empresa no existe o no se ha ingresado correctamente");
                    todoOk = false;
                }
            }
            // Zero counts as no provider, since CodProveedor is numeric.
            if (facturaC.CodProveedor == 0)
            {
                facturaC.AddExternalError("CodProveedor", "Debe seleccionar un proveedor");
                errorProviderCabecera.SetError(objZalvovexTextEditorCodigoProveedor, "Debe seleccionar un proveedor");
                todoOk = false;
            }
            else
            {
                if (!getCore().existsProveedorOrathor(facturaC.CodProveedor))
                {
                    facturaC.AddExternalError("CodProveedor", "Proveedor no existe o no se ha ingresado correctamente");
                    errorProviderCabecera.SetError(objZalvovexTextEditorCodigoProveedor, "Proveedor no existe o no se ha ingresado correctamente");
                    todoOk = false;
                }
            }
            if (facturaC.FormaPago.Trim().Equals(string.Empty))
            {
                facturaC.AddExternalError("FormaPago", "Debe seleccionar una forma de pago");
                errorProviderCabecera.SetError(objZalvovexTextEditorFPago, "Debe seleccionar una forma de pago");
                todoOk = false;
            }
            else
            {
                if (!getCore().existsFormaDePago(facturaC.FormaPago))
                {
                    facturaC.AddExternalError("FormaPago", "Forma de Pago no existe o no se ha ingresado correctamente");
                    errorProviderCabecera.SetError(objZalvovexTextEditorFPago, "Forma de Pago no existe o no se ha ingresado correctamente");
                    todoOk = false;
                }
            }
            if (facturaC.MonedaOrigen.Trim().Equals(string.Empty))
            {
                facturaC.AddExternalError("MonedaOrigen", "Debe seleccionar una moneda");
                errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "Debe seleccionar una moneda");
                todoOk = false;
            }
            else
            {
                if (!getCore().existsMoneda(facturaC.MonedaOrigen))
                {
                    facturaC.AddExternalError("MonedaOrigen", "Moneda no existe o no se ha ingresado correctamente");
                    errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "Moneda no existe o no se ha ingresado correctamente");
                    todoOk = false;
                }
            }
            // A zero total is refused; ControlarDescuadre later compares the total with the lines.
            if (facturaC.ImporteOrigen == 0)
            {
                facturaC.AddExternalError("ImporteOrigen", "Debe introducir el importe total de la factura");
                errorProviderCabecera.SetError(objZalvovexMaskedEditTotal, "Debe introducir el importe total de la factura");
                todoOk = false;
            }
            if (facturaC.NroFactura == string.Empty)
            {
                facturaC.AddExternalError("NroFactura", "Debe introducir un número de factura");
                errorProviderCabecera.SetError(objZalvovexTextEditorNumeroFactura, "Debe introducir un número de factura");
                todoOk = false;
            }
            // Only lines whose PersistenceState is neither Inserted nor NotModified are checked.
            // Line errors go only to the line object, through AddExternalError.
            foreach (FacturaDeCompraLinea facturaLinea in facturaC.Lineas)
            {
                if ((facturaLinea.PersistenceState != PersistenceStateEnum.Inserted) &
                    (facturaLinea.PersistenceState != PersistenceStateEnum.NotModified))
                {
                    if (facturaLinea.BaseImpOrigen == 0)
                    {
                        facturaLinea.AddExternalError("BaseImpOrigen", "Las lineas de la factura deben tener un importe");
                        todoOk = false;
                    }
                    if (facturaLinea.CodIva.Trim().Equals(string.Empty))
                    {
                        facturaLinea.AddExternalError("CodIva", "Debe ingresar los códigos de iva");
                        todoOk = false;
                    }
                    else
                    {
                        if (!getCore().existsTipoIva(facturaLinea.CodIva.Trim()))
                        {
                            facturaLinea.AddExternalError("CodIva", "El código de iva ingresado no existe");
                            todoOk = false;
                        }
                    }
                    // A line imputed to an Obra must belong to a company with the same legal
                    // currency as the invoice; a missing obra or company is not treated as an
                    // error here.
                    if (!facturaLinea.Obra.Trim().Equals(string.Empty))
                    {
                        ObraBCtl obra = getCore().readObraBCtl(facturaLinea.Obra);
                        if (obra != null)
                        {
                            EmpresaBCtl empresa = getCore().readEmpresaBCtl(obra.Empresa);
                            if (empresa != null)
                            {
                                if (empresa.MonedaLegal != facturaC.MonedaLegal)
                                {
                                    facturaLinea.AddExternalError("CodLinea", "La Moneda de la Empresa es diferente a la Moneda de la Obra");
                                    todoOk = false;
                                }
                            }
                        }
                    }
                }
                //Al primer error salgo del validar
                if (!todoOk)
                {
                    break;
                }
            }
            //Obtengo el importe del tipo de cambio para obtener el importe en la Moneda de curso legal
            if (!getCore().ObtenerImporteTipoCambioFactura(facturaC))
            {
                // The rate lookup runs even when earlier checks failed. It leaves
                // facturaC.TipoCambio set for ControlarDescuadre, which F2 runs next.
                errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "No hay cotización válida");
                todoOk = false;
            }
            // Redraws the lines grid after line errors and values have changed.
            objZalvovexWinGridDetalle.Refresh();
            return todoOk;
        }
        /// <summary>
        /// Checks that the header total equals the sum of the invoice's lines with their VAT added.
        /// Example: a line of 100 at 21 % adds 121, so a total of 121 balances. Any difference,
        /// however small, blocks saving and is shown to the user.
        /// </summary>
        private bool ControlarDescuadre()
        {
            // Running sum of each counted line's amount plus its VAT, in the invoice currency.
            decimal importesInsertados = 0;
            TipoIva tipoIva;
            decimal porcentajeIva;
            foreach (FacturaDeCompraLinea facturaLinea in facturaC.Lineas)
            {
                // Every line of the invoice is summed, saved or not, except those deleted from
                // the grid.
                if ((facturaLinea.PersistenceState != PersistenceStateEnum.MarkedForDeletion) &
                    (facturaLinea.PersistenceState != PersistenceStateEnum.Deleted))
                {
                    // The VAT percentage is read again from the code stored on the line;
                    // ValidarCambios has already checked the code of each edited line.
                    tipoIva = getCore().readTipoIva(facturaLinea.CodIva);
                    porcentajeIva = tipoIva.Porcentaje;
                    importesInsertados = importesInsertados + facturaLinea.BaseImpOrigen + (facturaLinea.BaseImpOrigen * porcentajeIva / 100);
                    // BaseImponible is recomputed here with the rate fetched by ValidarCambios,
                    // without rounding, unlike the six-decimal value set while typing: 100 at a
                    // rate of 1.5 gives 150.
                    facturaLinea.BaseImponible = facturaLinea.BaseImpOrigen * facturaC.TipoCambio;
                }
            }
            // The comparison is exact on decimals, with both sides in the invoice currency.
            if ((facturaC.ImporteOrigen - importesInsertados) == 0)
            {
                return true;
            }

            // The amount shown is the total minus the lines, so it is positive when the header
            // total is higher: a total of 121 against lines summing to 120 shows 1.
            MessageBox.Show("La factura tiene un descuadre de " + ((facturaC.ImporteOrigen - importesInsertados)).ToString());
            return false;
        }
        /// <summary>
        /// Clears every error mark before a save attempt, so none from an earlier attempt remains.
        /// SetError with an empty string removes a control's icon, and the header and each line
        /// drop their external errors.
        /// </summary>
        private void LimpiarErrores()
        {
            errorProviderCabecera.SetError(objZalvovexTextEditorCodigoProveedor, "");
            errorProviderCabecera.SetError(objZalvovexTextEditorCodigoEmpresa, "");
            errorProviderCabecera.SetError(objZalvovexTextEditorFPago, "");
            errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "");
            errorProviderCabecera.SetError(objZalvovexTextEditorNumeroFactura, "");
            errorProviderCabecera.SetError(objZalvovexMaskedEditTotal, "");
            facturaC.CleanExternalErrors();
            foreach (FacturaDeCompraLinea linea in facturaC.Lineas)
            {
                linea.CleanExternalErrors();
            }
        }
        #endregion << FIN Métodos de Operacion >>
        #region << INICIO Métodos de Vencimientos >>
        private bool GenerarVencimientos()
        {
            FormaDePago formaDePago = null;
            try
            {
                formaDePago = getCore().readFormaDePago(facturaC.FormaPago);
                facturaC.Vencimientos.Clear();
                if (formaDePago != null)
                {
                    //Si los recibos son Iguales
                    if (formaDePago.RecibosIguales.Equals("S"))
                    {
                        DateTime fechaAuxiliar;
                        fechaAuxiliar = new DateTime(1, 1, 1);
                        decimal importesGenerados = 0;
                        //Calculo el importe que corresponde a cada vencimiento
                        if (formaDePago.NroVencimientos > 0)
                        {
                            decimal importePorVto = 0;
                            importePorVto = Convert.ToDecimal(Math.Round((facturaC.ImporteOrigen / formaDePago.NroVencimientos), 2));
                            for (int i = 1; i < formaDePago.NroVencimientos + 1; i++)
                            {
                                if (i == 1)
                                {
                                    fechaAuxiliar = facturaC.FechaFactura.AddDays(formaDePago.DiasPrimerVto);
                                }
                                else
                                {
                                    fechaAuxiliar = fechaAuxiliar.AddDays(formaDePago.DiasEntreVto);
                                }
                                if (i == formaDePago.NroVencimientos)
                                {
                                    facturaC.Vencimientos.Add(CrearVencimientoCpa(i, formaDePago.Tipo, facturaC.ImporteOrigen - importesGenerados, facturaC.TipoCambio, fechaAuxiliar));
                                }
                                else
                                {
                                    facturaC.Vencimientos.Add(CrearVencimientoCpa(i, formaDePago.Tipo, importePorVto, facturaC.TipoCambio, fechaAuxiliar));
                                    importesGenerados = importesGenerados + importePorVto;
                                }
                            }
                        }
                    }
                    else //Si los recibos no son iguales
                    {
                        decimal importeVto = 0;
                        decimal sumaImportes = 0;
                        int contVtos = 0;
                        DateTime fechaAux = facturaC.FechaFactura;
                        BusinessContainer<FormaDePagoVto> vtosFormaDePago = getCore().readFormaDePagoVtos(facturaC.FormaPago);
                        foreach (FormaDePagoVto vtoFormaDePago in vtosFormaDePago)
                        {
                            contVtos++;
                            if (contVtos != vtosFormaDePago.Count)
                            {
                                importeVto = facturaC.ImporteOrigen * (vtoFormaDePago.Porcentaje / 100);
                                sumaImportes = sumaImportes + importeVto;
                                //Calculo la fecha del vencimiento
                                if (contVtos == 1)
                                {
                                    fechaAux = fechaAux.AddDays(formaDePago.DiasPrimerVto);
                                }
                                else
                                {
                                    fechaAux = fechaAux.AddDays(formaDePago.DiasEntreVto);
                                }
                            }
                            else //Si es el último vencimiento la diferencia va aca
                            {
                                importeVto = facturaC.ImporteOrigen - sumaImportes;
                                fechaAux = fechaAux.AddDays(formaDePago.DiasEntreVto);
                            }
                            facturaC.Vencimientos.Add(CrearVencimientoCpa(contVtos, formaDePago.Tipo, importeVto, facturaC.TipoCambio, fechaAux));
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Forma de pago no definida");
                    return false;
                }
            }
            catch (Exception ex)
            {
                ex.Source = "Error al generar vencimientos";
                FormException frmex = new FormException(ex);
                frmex.ShowDialog();
            }
            return true;
        }
        private FacturaDeCompraVencimiento CrearVencimientoCpa(int nroVto, string tipoVto, decimal importeCuota, decimal tipoCambio, DateTime fechaVto)
        {
            return new FacturaDeCompraVencimiento(facturaC.Empresa, facturaC.TipoDocumento, facturaC.CodProveedor, facturaC.NroFactura, facturaC.FechaFactura, nroVto)
            {
                FechaVencimiento = fechaVto,
                ReciboRetencion = "N",
                TipoVencimiento = tipoVto,
                ImporteOrigen = Math.Round(importeCuota, 2),
                ImporteLegal = Math.Round((importeCuota * tipoCambio), 2)
            };
        }
        #endregion << FIN Métodos de Vencimientos >>
        #region << INICIO Métodos de Auxiliar >>
        /// <summary>
        /// Shows the description for the typed payment code, or clears it if the core has no such
        /// code; facturaC.FormaPago is taken from this text box at save.
        /// </summary>
        private void ActualizarFormaDePago()
        {
            FormaDePago formaDePago = getCore().readFormaDePago(objZalvovexTextEditorFPago.Text);
            if (formaDePago != null)
            {
                objZalvovexTextEditorDescripcionFPago.Text = formaDePago.Descripcion;
            }
            else
            {
                objZalvovexTextEditorDescripcionFPago.Text = string.Empty;
            }
        }
        /// <summary>
        /// Looks up the typed currency. When it is found, the currency and the control's date are
        /// set on facturaC and the core is asked for the exchange rate. While facturaC.MonedaLegal
        /// is empty, it stops with an error instead, because the company must be chosen first. A
        /// failed rate lookup shows 1 as the rate and marks the field; an unknown currency only
        /// clears the description.
        /// </summary>
        private void ActualizarMoneda()
        {
            Moneda moneda = getCore().readMoneda(objZalvovexTextEditorMoneda.Text);
            if (moneda != null)
            {
                if (facturaC.MonedaLegal.Equals(string.Empty))
                {
                    errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "Debe seleccionar una empresa y luego especificar la moneda");
                    return;
                }
                objZalvovexTextEditorDescripcionMoneda.Text = moneda.Descripcion;
                facturaC.MonedaOrigen = moneda.Codigo;
                facturaC.FechaFactura = objZalvovexDateTimeEditorFecha.DateTime;
                // ObtenerImporteTipoCambioFactura receives the whole invoice; on success, its
                // TipoCambio and FechaTipoCambio are shown and the field's error is cleared.
                if (getCore().ObtenerImporteTipoCambioFactura(facturaC))
                {
                    objZalvovexNumericEditorValorCambio.Value = facturaC.TipoCambio;
                    objZalvovexDateTimeEditorFechaCambio.Value = facturaC.FechaTipoCambio;
                    errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "");
                }
                else
                {
                    objZalvovexNumericEditorValorCambio.Value = 1;
                    errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "No hay cotización válida");
                }
            }
            else
            {
                objZalvovexTextEditorDescripcionMoneda.Text = string.Empty;
            }
        }
        /// <summary>
        /// Parses the provider code, then fills the name, NIF, address, postal, province and
        /// country fields from the core; all of them are cleared when no provider has that code.
        /// Returns false only when the code fails int.Parse with a FormatException, which includes
        /// an empty field; the Leave handler then skips the duplicate check.
        /// </summary>
        private bool ActualizarProveedor()
        {
            bool todoOk = true;
            //controlo el campo codigo de proveedor
            try
            {
                int codProveedor = int.Parse(objZalvovexTextEditorCodigoProveedor.Text.Trim());
                if (!objZalvovexTextEditorCodigoProveedor.Text.Equals(string.Empty))
                {
                    ProveedorOrathor proveedor = getCore().readProveedorOrathor(codProveedor);
                    if (proveedor != null)
                    {
                        objZalvovexTextEditorNombreProveedor.Text = proveedor.NombreCompleto;
                        objZalvovexTextEditorNif.Text = proveedor.Dni;
                        objZalvovexTextEditorDireccion.Text = proveedor.Direccion;
                        // The provider's own postal text is shown first and is replaced when the
                        // postal record is found.
                        objZalvovexTextEditorPostal.Text = proveedor.CodigoPostal;
                        CodigoPostal codPos = getCore().readCodigoPostal(proveedor.CodPostal);
                        if (codPos != null)
                        {
                            objZalvovexTextEditorPostal.Text = codPos.CodPos;
                            // The values found are also copied onto the provider object read from
                            // the core, not onto facturaC; the header reaches facturaC from the
                            // controls at save.
                            proveedor.CodigoPostal = codPos.CodPos;
                            objZalvovexTextEditorDescripcionProvincia.Text = codPos.Poblacion;
                            proveedor.Poblacion = codPos.Poblacion;
                            Provincia provincia = getCore().readProvincia(codPos.Provincia);
                            if (provincia != null)
                            {
                                objZalvovexTextEditorProvincia.Text = provincia.REGIDEN;
                                proveedor.Provincia = provincia.REGIDEN;
                                Pais pais = getCore().readPais(provincia.PAISCOD);
                                if (pais != null)
                                {
                                    objZalvovexTextEditorPais.Text = pais.Nombre;
                                    proveedor.Pais = pais.Nombre;
                                }
                            }
                        }
                    }
                    else
                    {
                        objZalvovexTextEditorNombreProveedor.Text = string.Empty;
                        objZalvovexTextEditorNif.Text = string.Empty;
                        objZalvovexTextEditorDireccion.Text = string.Empty;
                        objZalvovexTextEditorPostal.Text = string.Empty;
                        objZalvovexTextEditorDescripcionProvincia.Text = string.Empty;
                        objZalvovexTextEditorProvincia.Text = string.Empty;
                        objZalvovexTextEditorPais.Text = string.Empty;
                    }
                }
            }
            catch (System.FormatException)
            {
                errorProviderCabecera.SetError(objZalvovexTextEditorCodigoProveedor, "El código de proveedor introducido debe ser numérico");
                todoOk = false;
            }
            return todoOk;
        }
        /// <summary>
        /// Shows the company's name, tints the description with the company color when each
        /// component is below 256, and sets facturaC.MonedaLegal. An unknown code clears only the
        /// name; MonedaLegal and the tint keep their earlier values.
        /// </summary>
        private void ActualizarEmpresa()
        {
            EmpresaOrathor empresa = getCore().readEmpresaOrathor(objZalvovexTextEditorCodigoEmpresa.Text);
            if (empresa != null)
            {
                if ((empresa.Rojo < 256) & (empresa.Verde < 256) & (empresa.Azul < 256))
                {
                    objZalvovexTextEditorDescripcionEmpresa.Appearance.BackColor = System.Drawing.Color.FromArgb(empresa.Rojo, empresa.Verde, empresa.Azul);
                }
                objZalvovexTextEditorDescripcionEmpresa.Text = empresa.Denominacion;
                facturaC.MonedaLegal = empresa.MonedaLegal;
            }
            else
            {
                objZalvovexTextEditorDescripcionEmpresa.Text = string.Empty;
            }
        }
        /// <summary>
        /// Returns true when the core already holds an invoice with the key typed in the controls:
        /// company, document type F, provider, number and date. A provider code that int.Parse
        /// rejects gives false, so the check waits until the code is numeric.
        /// </summary>
        private bool ValidarFactura()
        {
            bool encontrado = false;
            try
            {
                int codProveedor = int.Parse(objZalvovexTextEditorCodigoProveedor.Text);
                string empresa = objZalvovexTextEditorCodigoEmpresa.Text;
                string nroFactura = objZalvovexTextEditorNumeroFactura.Text;
                DateTime fechaFactura = objZalvovexDateTimeEditorFecha.DateTime;
                if (getCore().existsFacturaDeCompra(empresa, "F", codProveedor, nroFactura, fechaFactura))
                {
                    encontrado = true;
                }
            }
            catch (System.FormatException)
            {
                encontrado = false;
            }
            return encontrado;
        }
        /// <summary>
        /// Runs whenever a key field is left or a company or provider search closes. If the key
        /// already exists, the key fields are locked, the user is told, and Guardar is disabled; no
        /// handler in this form enables it again.
        /// </summary>
        private void BloqueoFactura()
        {
            if (ValidarFactura())
            {
                DeshabilitarCamposClaves();
                ZalvovexMessageBox.Show("La factura Nº " + facturaC.NroFactura + " ya ha sido ingresada.\nVuela introduccir una nueva factura.", "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                objZalvovexBtnGuardar.Enabled = false;               
            }


        }

        #endregion
        #endregion << Fin Metodos privados >>
        #region << INICIO Metodos de Eventos >>
        #region << INICIO Metodos de Eventos de Grillas >>

        #region << INICIO Metodos de Eventos del objetoUltraGridManager >>
        //Prevencion de dos usuarios editando al mismo tiempo
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a la factura", "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
        }
        //Eventos de la grilla
        private void objUltraGridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            if (e.BaseEvent.Cell != null)
            {
                if ((e.LockingResult == LockingResult.Locked) | (e.LockingResult == LockingResult.LockedAlreadyByTheUser))
                {
                    switch (e.BaseEvent.Cell.Column.Key)
                    {
                        case "Empresa":
                            using (EmpresasSearchBoundForm frmSearchEmpresa = new EmpresasSearchBoundForm(BrariTor.DatosUserGeneral.Nombre))
                            {
                                //Abrir el buscador de manera modal
                                if (frmSearchEmpresa.ShowDialog() == DialogResult.OK)
                                {
                                    Empresa empresa = (EmpresaBCtl)frmSearchEmpresa.getSelectedObject();
                                    if (empresa != null)
                                    {
                                        if ((empresa.Rojo < 256) & (empresa.Verde < 256) & (empresa.Azul < 256))
                                        {
                                            e.BaseEvent.Cell.Appearance.BackColor = System.Drawing.Color.FromArgb(empresa.Rojo, empresa.Verde, empresa.Azul);
                                        }
                                        facturaC.Empresa = empresa.CodEmpresa;
                                        facturaC.DescEmpresa = empresa.Denominacion;
                                        facturaC.MonedaLegal = empresa.MonedaLegal;
                                    }
                                }
                            }
                            break;
                        case "FormaPago":
                            using (FormaDePagoSearchBoundForm frmFormaDePago = new FormaDePagoSearchBoundForm())
                            {
                                if (frmFormaDePago.ShowDialog() == DialogResult.OK)
                                {
                                    FormaDePago formapago = (FormaDePago)frmFormaDePago.getSelectedObject();
                                    if (formapago != null)
                                    {
                                        facturaC.FormaPago = formapago.Codigo;
                                        facturaC.DescFormaPago = getCore().readFormaDePago(facturaC.FormaPago).Descripcion;
                                    }
                                }
                            }
                            break;
                        case "MonedaOrigen":
                            using (MonedaSearchBoundForm frmSearchMoneda = new MonedaSearchBoundForm())
                            {
                                if (frmSearchMoneda.ShowDialog() == DialogResult.OK)
                                {
                                    Moneda moneda = (Moneda)frmSearchMoneda.getSelectedObject();
                                    if (moneda != null)
                                    {
                                        facturaC.MonedaOrigen = moneda.Codigo;
                                        facturaC.DescMonedaOri = moneda.Descripcion;
                                        //Obtengo el importe del tipo de cambio para obtener el importe en la Moneda de curso legal
                                        if (getCore().ObtenerImporteTipoCambioFactura(facturaC))
                                        {
                                            foreach (FacturaDeCompraLinea facturaLinea in facturaC.Lineas)
                                            {
                                                facturaLinea.BaseImponible = facturaLinea.BaseImpOrigen * facturaC.TipoCambio;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case "TipoIva":
                            using (TipoIvaSearchBoundForm frmSearchTipoIva = new TipoIvaSearchBoundForm())
                            {
                                if (frmSearchTipoIva.ShowDialog() == DialogResult.OK)
                                {
                                    TipoIva tipoIva = (TipoIva)frmSearchTipoIva.getSelectedObject();
                                    if (tipoIva != null)
                                    {
                                        FacturaDeCompraLinea linea = (FacturaDeCompraLinea)e.BaseEvent.Cell.Row.ListObject;
                                        linea.CodIva = tipoIva.Codigo;
                                    }
                                }
                            }
                            break;
                        // Writes the chosen code to both the line object and the cell, so the grid
                        // shows it at once; a cancelled search leaves the code unchanged.
                        case "CodIva":
                            using (TipoIvaSearchBoundForm frmSearchTipoIva = new TipoIvaSearchBoundForm())
                            {
                                if (frmSearchTipoIva.ShowDialog() == DialogResult.OK)
                                {
                                    TipoIva tipoIva = (TipoIva)frmSearchTipoIva.getSelectedObject();
                                    if (tipoIva != null)
                                    {
                                        FacturaDeCompraLinea linea = (FacturaDeCompraLinea)e.BaseEvent.Cell.Row.ListObject;
                                        linea.CodIva = tipoIva.Codigo;
                                        e.BaseEvent.Cell.Value = tipoIva.Codigo;
                                    }
                                }
                            }
                            break;
                        case "CodProveedor":
                            using (ProveedoresSearchBoundForm frmSearchProveedor = new ProveedoresSearchBoundForm())
                            {
                                if (frmSearchProveedor.ShowDialog() == DialogResult.OK)
                                {
                                    ProveedorBCtl proveedorCtl = (ProveedorBCtl)frmSearchProveedor.getSelectedObject();
                                    if (proveedorCtl != null)
                                    {
                                        facturaC.CodProveedor = proveedorCtl.Codigo;
                                        facturaC.NomProveedor = proveedorCtl.NombreCompleto;
                                        facturaC.NIF = proveedorCtl.Dni;
                                        facturaC.Direccion = proveedorCtl.Direccion;
                                        facturaC.CodPostal = proveedorCtl.CodPostal;
                                        facturaC.CodigoPostal = proveedorCtl.CodigoPostal;
                                        facturaC.Provincia = proveedorCtl.Provincia;
                                        facturaC.Pais = proveedorCtl.Pais;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }
        #endregion

        #region << INICIO Metodos de Eventos del objUltraGridManagerDetail Detalle >>
        //Inicialización de la fila
        private void GridDet_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells["CodLinea"].Value = e.Row.Index + 1;
        }
        //Actualiza el importe de la linea en la moneda legal
        private void GridDet_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            FacturaDeCompraLinea linea = (FacturaDeCompraLinea)e.Cell.Row.ListObject;
            if (e.Cell.Column.Key.Equals("BaseImpOrigen"))
            {
                linea.BaseImponible = Math.Round((linea.BaseImpOrigen * facturaC.TipoCambio), 6);
                e.Cell.Row.Cells["BaseImponible"].Value = linea.BaseImponible;
            }
        }

        private void GridDet_BeforeDelete(object sender, GridBeforeDeleteEventArgs e)
        {
        }
        #endregion
        #endregion << FIN Metodos de Eventos de Grillas >>

        #region << INICIO Metodos de Eventos de Acción >>
        /// <summary>
        /// Adds a line carrying the header key fields as they are on facturaC at this moment;
        /// CompletarDatosNuevaFactura restamps every line from the controls at save. Refresh makes
        /// the new row appear.
        /// </summary>
        private void objZalvovexBtnNuevo_Click(object sender, EventArgs e)
        {
            //Agrego una línea nueva a la lista de líneas de la factura
            FacturaDeCompraLinea facturaLinea = new FacturaDeCompraLinea();
            facturaLinea.Empresa = facturaC.Empresa;
            facturaLinea.TipoDocumento = facturaC.TipoDocumento;
            facturaLinea.CodProveedor = facturaC.CodProveedor;
            facturaLinea.NroFactura = facturaC.NroFactura;
            facturaLinea.FechaFactura = facturaC.FechaFactura;
            facturaC.Lineas.Add(facturaLinea);
            objZalvovexWinGridDetalle.Refresh();
        }

        /// <summary>
        /// The Confirmar button runs the same save as the F2 key.
        /// </summary>
        private void objZalvovexBtnGuardar_Click(object sender, EventArgs e)
        {
            F2();
        }
        /// <summary>
        /// Closing goes through the base form's Escape.
        /// </summary>
        private void objZalvovexBtnCalcelar_Click(object sender, EventArgs e)
        {
            Escape();
        }

        /// <summary>
        /// Runs when the imputation combo's list closes. The chosen text picks the action: Obra
        /// opens ImputacionObraBoundForm with the line, Gasto de Personal opens
        /// ImputacionTrabajadorBoundForm, and any other text, such as the blank item, clears the
        /// imputation.
        /// </summary>
        private void GridDet_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            BusinessObject busObj = (BusinessObject)e.Cell.Row.ListObject;
            if (e.Cell != null && e.Cell.Column.Key == "CentroCosto")
            {
                switch (e.Cell.Text)
                {
                    case "Obra":
                        using (ImputacionObraBoundForm imputacion = new ImputacionObraBoundForm(busObj))
                        {
                            if (imputacion.ShowDialog() == DialogResult.OK)
                            {
                                FacturaDeCompraLinea linea = (FacturaDeCompraLinea)busObj;
                                linea = (FacturaDeCompraLinea)imputacion.getSelectedObject();
                                (linea).GPTrabajador = 0;
                            }
                        }
                        break;
                    case "Gasto de Personal":
                        using (ImputacionTrabajadorBoundForm imputacion = new ImputacionTrabajadorBoundForm(busObj))
                        {
                            if (imputacion.ShowDialog() == DialogResult.OK)
                            {
                                // On OK, the staff imputation is copied from the dialog's result,
                                // and the work-related fields are emptied so the line no longer
                                // keeps an earlier Obra imputation.
                                FacturaDeCompraLinea lineaAux = (FacturaDeCompraLinea)imputacion.getSelectedObject();
                                FacturaDeCompraLinea linea = ((FacturaDeCompraLinea)busObj);
                                linea.CentroCosto = lineaAux.CentroCosto;
                                linea.GPTrabajador = lineaAux.GPTrabajador;
                                linea.DescCCosto = lineaAux.DescCCosto;
                                //Limpio antiguos valores
                                linea.Obra = string.Empty;
                                linea.Capitulo = string.Empty;
                                linea.Descompuesto = string.Empty;
                                linea.Contrato = 0;
                                linea.Unitario = string.Empty;
                            }
                        }
                        break;
                    default:
                        {
                            // The blank choice resets CentroCosto to NULO_GX and clears both kinds
                            // of imputation.
                            FacturaDeCompraLinea linea = ((FacturaDeCompraLinea)busObj);
                            linea.CentroCosto = NULO_GX;
                            linea.GPTrabajador = 0;
                            linea.DescCCosto = string.Empty;
                            //Limpio antiguos valores
                            linea.Obra = string.Empty;
                            linea.Capitulo = string.Empty;
                            linea.Descompuesto = string.Empty;
                            linea.Contrato = 0;
                            linea.Unitario = string.Empty;
                        }
                        break;
                }
                // Redraws the grid so that DescCCosto and the other changed fields appear.
                objUltraGridManagerDetalle.Grid.Refresh();
            }
        }

        private void objZalvovexButtonBusquedaTipoCambio_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Puts the chosen payment code and description in the controls; facturaC.FormaPago is read
        /// from the text box at save.
        /// </summary>
        private void objZalvovexButtonFPago_Click(object sender, EventArgs e)
        {
            using (FormaDePagoSearchBoundForm frmFormaDePago = new FormaDePagoSearchBoundForm())
            {
                if (frmFormaDePago.ShowDialog() == DialogResult.OK)
                {
                    FormaDePago formapago = (FormaDePago)frmFormaDePago.getSelectedObject();
                    if (formapago != null)
                    {
                        objZalvovexTextEditorFPago.Text = formapago.Codigo;
                        objZalvovexTextEditorDescripcionFPago.Text = formapago.Descripcion;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as ActualizarMoneda for the chosen currency, except that it does
        /// not first require a legal currency and does not set or clear the field's error.
        /// </summary>
        private void objZalvovexButtonBusquedaMoneda_Click(object sender, EventArgs e)
        {
            using (MonedaSearchBoundForm frmSearchMoneda = new MonedaSearchBoundForm())
            {
                if (frmSearchMoneda.ShowDialog() == DialogResult.OK)
                {
                    Moneda moneda = (Moneda)frmSearchMoneda.getSelectedObject();
                    if (moneda != null)
                    {
                        objZalvovexTextEditorMoneda.Text = moneda.Codigo;
                        objZalvovexTextEditorDescripcionMoneda.Text = moneda.Descripcion;
                        facturaC.MonedaOrigen = moneda.Codigo;
                        facturaC.FechaFactura = objZalvovexDateTimeEditorFecha.DateTime;
                        if (getCore().ObtenerImporteTipoCambioFactura(facturaC))
                        {
                            objZalvovexNumericEditorValorCambio.Value = facturaC.TipoCambio;
                            objZalvovexDateTimeEditorFechaCambio.Value = facturaC.FechaTipoCambio;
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
        /// Fills the provider fields from the chosen record and its postal chain, then runs
        /// BloqueoFactura to check the current key, even if the search was cancelled.
        /// </summary>
        private void objZalvovexButtonBusquedaProveedores_Click(object sender, EventArgs e)
        {
            using (ProveedoresSearchBoundForm frmSearchProveedor = new ProveedoresSearchBoundForm())
            {
                if (frmSearchProveedor.ShowDialog() == DialogResult.OK)
                {
                    ProveedorOrathor proveedorOrathor = (ProveedorOrathor)frmSearchProveedor.getSelectedObject();
                    if (proveedorOrathor != null)
                    {
                        objZalvovexTextEditorCodigoProveedor.Text = proveedorOrathor.Codigo.ToString();
                        objZalvovexTextEditorNombreProveedor.Text = proveedorOrathor.NombreCompleto;
                        objZalvovexTextEditorNif.Text = proveedorOrathor.Dni;
                        objZalvovexTextEditorDireccion.Text = proveedorOrathor.Direccion;
                        CodigoPostal codPos = getCore().readCodigoPostal(proveedorOrathor.CodPostal);
                        if (codPos != null)
                        {
                            objZalvovexTextEditorPostal.Text = codPos.CodPos;
                            proveedorOrathor.CodigoPostal = codPos.CodPos;
                            objZalvovexTextEditorDescripcionProvincia.Text = codPos.Poblacion;
                            proveedorOrathor.Poblacion = codPos.Poblacion;
                            Provincia provincia = getCore().readProvincia(codPos.Provincia);
                            if (provincia != null)
                            {
                                objZalvovexTextEditorProvincia.Text = provincia.REGIDEN;
                                proveedorOrathor.Provincia = provincia.REGIDEN;
                                Pais pais = getCore().readPais(provincia.PAISCOD);
                                if (pais != null)
                                {
                                    objZalvovexTextEditorPais.Text = pais.Nombre;
                                    proveedorOrathor.Pais = pais.Nombre;
                                }
                            }
                        }

                    }
                }
            }
            BloqueoFactura();
        }

        /// <summary>
        /// Sets the code, name, tint and facturaC.MonedaLegal from the chosen company, then checks
        /// the key with BloqueoFactura whatever the dialog result.
        /// </summary>
        private void objZalvovexButtonBusquedaEmpresa_Click(object sender, EventArgs e)
        {
            using (EmpresasSearchBoundForm frmSearchEmpresa = new EmpresasSearchBoundForm())
            {
                if (frmSearchEmpresa.ShowDialog() == DialogResult.OK)
                {
                    EmpresaOrathor empresa = (EmpresaOrathor)frmSearchEmpresa.getSelectedObject();
                    if (empresa != null)
                    {
                        if ((empresa.Rojo < 256) & (empresa.Verde < 256) & (empresa.Azul < 256))
                        {
                            objZalvovexTextEditorDescripcionEmpresa.Appearance.BackColor = System.Drawing.Color.FromArgb(empresa.Rojo, empresa.Verde, empresa.Azul);
                        }
                        objZalvovexTextEditorCodigoEmpresa.Text = empresa.CodEmpresa;
                        objZalvovexTextEditorDescripcionEmpresa.Text = empresa.Denominacion;
                        facturaC.MonedaLegal = empresa.MonedaLegal;
                    }
                }
            }
            BloqueoFactura();
        }
        /// <summary>
        /// Leaving the company field refreshes its name and legal currency before the duplicate
        /// check.
        /// </summary>
        private void objZalvovexTextEditorCodigoEmpresa_Leave(object sender, EventArgs e)
        {
            ActualizarEmpresa();
            BloqueoFactura();
        }
        /// <summary>
        /// The duplicate check runs only when the provider code parsed as an integer.
        /// </summary>
        private void objZalvovexNumericEditorCodigoProveedor_Leave(object sender, EventArgs e)
        {
            if (ActualizarProveedor())
            {
                BloqueoFactura();
            }
        }

        /// <summary>
        /// Only refreshes the description; the code itself is validated at save.
        /// </summary>
        private void objZalvovexTextEditorFPago_Leave(object sender, EventArgs e)
        {
            ActualizarFormaDePago();
        }

        /// <summary>
        /// Refreshes the currency and the exchange rate each time the field is left.
        /// </summary>
        private void objZalvovexTextEditorMoneda_Leave(object sender, EventArgs e)
        {
            ActualizarMoneda();
        }
        #endregion << FIN Metodos de Eventos de Acción >>
        #region << INICIO Métodos de Eventos Grabar/Cancelar/Cerrar >>
        /// <summary>
        /// Saves the invoice. The steps run in order, and each gates the next: clear errors, copy
        /// the controls into facturaC, validate, check the totals, then end grid editing, have the
        /// core generate due dates, and update or insert. Returns false only when the core reports
        /// an error string after the write; failed checks and caught exceptions return true.
        /// </summary>
        protected override bool F2()
        {
            try
            {
                LimpiarErrores();
                if (CompletarDatosNuevaFactura())
                {
                    if ((objUltraGridManagerDetalle != null) && ValidarCambios())
                    {
                        if (ControlarDescuadre())
                        {
                            // Ends any cell edit still in progress in the lines grid before the
                            // core works with the lines.
                            objUltraGridManagerDetalle.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                            // The core generates the due dates for the invoice as it is now
                            // filled, before the invoice is written.
                            getCore().generarVencimientosFacturaCompra(facturaC);
                            // The same key used in ValidarFactura decides between update and
                            // insert, so an invoice opened for editing is found and updated.
                            if (getCore().existsFacturaDeCompra(facturaC.Empresa, facturaC.TipoDocumento, facturaC.CodProveedor, facturaC.NroFactura, facturaC.FechaFactura))
                            {
                            getCore().updateFacturaDeCompra(facturaC);
                            }
                            else
                            {
                                getCore().writeFacturaDeCompra(facturaC);
                            }
                            //Errores
                            if (facturaC.Error != string.Empty)
                            {
                                // The core leaves its messages in facturaC.Error; a non-empty
                                // value is shown and the save reports failure.
                                System.Windows.Forms.MessageBox.Show("No se pudo guardar el objeto. Errores: " + facturaC.Error);
                                return false;
                            }
                            else
                            {
                                // After a successful save, the key fields are locked so later
                                // saves from this form update the same invoice.
                                DeshabilitarCamposClaves();
                                System.Windows.Forms.MessageBox.Show("La factura se guardó correctamente");
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is shown in FormException, with this caption
                // set as its Source.
                ex.Source = "Error al grabar los datos";
                FormException frmex = new FormException(ex);
                frmex.ShowDialog();
            }
            return true;
        }

        private void objZalvovexCurrencyEditorTotal_ValueChanged(object sender, EventArgs e)
        {
            facturaC.ImporteOrigen = Convert.ToDecimal(objZalvovexMaskedEditTotal.Value);
            if (facturaC.MonedaOrigen.Equals(facturaC.MonedaLegal))
            {
                facturaC.ImporteLegal = facturaC.ImporteOrigen;
            }
            else
            {
                if (getCore().ObtenerImporteTipoCambioFactura(facturaC))
                {
                    foreach (FacturaDeCompraLinea linea in facturaC.Lineas)
                    {
                        linea.BaseImponible = linea.BaseImpOrigen * facturaC.TipoCambio;
                    }
                }
            }
        }
        #endregion << FIN Métodos de Eventos Grabar/Cancelar/Cerrar >>

        /// <summary>
        /// Typing in the currency field clears its error mark; the handlers below follow the same
        /// pattern for provider, company, number, payment and total.
        /// </summary>
        private void objZalvovexTextEditorMoneda_ValueChanged(object sender, EventArgs e)
        {
            errorProviderCabecera.SetError(objZalvovexTextEditorMoneda, "");
        }
        #region << Bloqueo Factura >>
        /// <summary>
        /// Leaving the number field re-runs the duplicate check with the new key.
        /// </summary>
        private void objZalvovexTextEditorNumeroFactura_Leave(object sender, EventArgs e)
        {
         BloqueoFactura();
        }

        /// <summary>
        /// Leaving the date field re-runs the duplicate check, since the date is part of the key.
        /// </summary>
        private void objZalvovexDateTimeEditorFecha_Leave(object sender, EventArgs e)
        {
            BloqueoFactura();
        }
        #endregion

        private void objZalvovexTextEditorCodigoProveedor_ValueChanged(object sender, EventArgs e)
        {
            errorProviderCabecera.SetError(objZalvovexTextEditorCodigoProveedor, "");
        }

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

        /// <summary>
        /// This is the handler wired to the total's ValueChanged in InitializeComponent. It only
        /// clears the error; the total reaches facturaC at save.
        /// </summary>
        private void objZalvovexMaskedEditTotal_ValueChanged(object sender, EventArgs e)
        {
            errorProviderCabecera.SetError(objZalvovexMaskedEditTotal, "");
        }
        #endregion << FIN Metodos de Eventos >>

        #region << INICIO Diseñador >>
        /// <summary>
        /// Holds non-visual components such as errorProviderCabecera; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Standard form disposal: the components container is released when disposing, then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an Acciones box with Confirmar and Cerrar; a Datos Cabezal box
        /// holding the company, provider and invoice-data boxes; the Nueva Línea button; and a tab
        /// control with the lines and due-dates grids. It also wires the Click, Leave and
        /// ValueChanged handlers above. The description fields, the provider's derived fields, and
        /// the exchange-rate value and date are disabled and used for display only.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            objZalvovexWinGridDetalle = new ZalvovexWinGrid();
            ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            objZalvovexWinGridVtos = new ZalvovexWinGrid();
            objZalvovexBtnNuevo = new ZalvovexButton();
            objZalvovexBtnCalcelar = new ZalvovexButton();
            objZalvovexBtnGuardar = new ZalvovexButton();
            zalvovexTabControl1 = new ZalvovexTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            zalvovexGroupBox1 = new ZalvovexGroupBox();
            zalvovexGroupBox2 = new ZalvovexGroupBox();
            zalvovexGroupBox3 = new ZalvovexGroupBox();
            objZalvovexMaskedEditTotal = new ZalvovexMaskedEdit();
            objZalvovexDateTimeEditorFechaCambio = new ZalvovexDateTimeEditor();
            zalvovexLabel6 = new ZalvovexLabel();
            objZalvovexNumericEditorValorCambio = new ZalvovexNumericEditor();
            objZalvovexLabelTotal = new ZalvovexLabel();
            zalvovexLabel3 = new ZalvovexLabel();
            objZalvovexButtonBusquedaMoneda = new ZalvovexButton();
            objZalvovexTextEditorDescripcionMoneda = new ZalvovexTextEditor();
            objZalvovexTextEditorMoneda = new ZalvovexTextEditor();
            zalvovexLabel1 = new ZalvovexLabel();
            objZalvovexButtonFPago = new ZalvovexButton();
            objZalvovexTextEditorDescripcionFPago = new ZalvovexTextEditor();
            objZalvovexTextEditorFPago = new ZalvovexTextEditor();
            objZalvovexLabelFormaPago = new ZalvovexLabel();
            objZalvovexDateTimeEditorFecha = new ZalvovexDateTimeEditor();
            objZalvovexTextEditorNumeroFactura = new ZalvovexTextEditor();
            objZalvovexLabelNumero = new ZalvovexLabel();
            objZalvovexLabelFecha = new ZalvovexLabel();
            objZalvovexGroupBoxFactura = new ZalvovexGroupBox();
            objZalvovexTextEditorCodigoProveedor = new ZalvovexTextEditor();
            objZalvovexTextEditorPais = new ZalvovexTextEditor();
            zalvovexLabel5 = new ZalvovexLabel();
            objZalvovexTextEditorProvincia = new ZalvovexTextEditor();
            zalvovexLabel4 = new ZalvovexLabel();
            objZalvovexTextEditorDireccion = new ZalvovexTextEditor();
            objZalvovexLabelDireccion = new ZalvovexLabel();
            objZalvovexTextEditorPostal = new ZalvovexTextEditor();
            objZalvovexTextEditorDescripcionProvincia = new ZalvovexTextEditor();
            objZalvovexLabelPostal = new ZalvovexLabel();
            objZalvovexTextEditorNombreProveedor = new ZalvovexTextEditor();
            objZalvovexButtonBusquedaProveedores = new ZalvovexButton();
            objZalvovexLabelProveedor = new ZalvovexLabel();
            objZalvovexLabelNif = new ZalvovexLabel();
            objZalvovexTextEditorNif = new ZalvovexTextEditor();
            objZalvovexGroupBoxContrato = new ZalvovexGroupBox();
            objZalvovexTextEditorDescripcionEmpresa = new ZalvovexTextEditor();
            objZalvovexTextEditorCodigoEmpresa = new ZalvovexTextEditor();
            zalvovexLabel2 = new ZalvovexLabel();
            objZalvovexButtonBusquedaEmpresa = new ZalvovexButton();
            errorProviderCabecera = new System.Windows.Forms.ErrorProvider(components);
            ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexWinGridDetalle)).BeginInit();
            ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexWinGridVtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zalvovexTabControl1)).BeginInit();
            zalvovexTabControl1.SuspendLayout();
            zalvovexGroupBox1.SuspendLayout();
            zalvovexGroupBox2.SuspendLayout();
            zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeEditorFechaCambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexNumericEditorValorCambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDescripcionMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDescripcionFPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorFPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNumeroFactura)).BeginInit();
            objZalvovexGroupBoxFactura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDescripcionProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNombreProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNif)).BeginInit();
            objZalvovexGroupBoxContrato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodigoEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(errorProviderCabecera)).BeginInit();
            SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            ultraTabPageControl1.Controls.Add(objZalvovexWinGridDetalle);
            ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new System.Drawing.Size(891, 243);
            // 
            // objZalvovexWinGridDetalle
            // 
            objZalvovexWinGridDetalle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexWinGridDetalle.Clave = false;
            objZalvovexWinGridDetalle.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.FontData.BoldAsString = "False";
            objZalvovexWinGridDetalle.DisplayLayout.Appearance = appearance1;
            objZalvovexWinGridDetalle.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            objZalvovexWinGridDetalle.DisplayLayout.Override.RowAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            objZalvovexWinGridDetalle.DisplayLayout.Override.RowSelectorAppearance = appearance3;
            objZalvovexWinGridDetalle.EventCounter = 0;
            objZalvovexWinGridDetalle.Location = new System.Drawing.Point(9, 11);
            objZalvovexWinGridDetalle.ModificableDiseño = true;
            objZalvovexWinGridDetalle.ModificableHabilitado = true;
            objZalvovexWinGridDetalle.ModificableVisible = false;
            objZalvovexWinGridDetalle.Name = "objZalvovexWinGridDetalle";
            objZalvovexWinGridDetalle.ZalvovexVisible = true;
            objZalvovexWinGridDetalle.Size = new System.Drawing.Size(870, 225);
            objZalvovexWinGridDetalle.SoloLectura = true;
            objZalvovexWinGridDetalle.TabIndex = 0;
            objZalvovexWinGridDetalle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl2
            // 
            ultraTabPageControl2.Controls.Add(objZalvovexWinGridVtos);
            ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTabPageControl2.Size = new System.Drawing.Size(891, 243);
            // 
            // objZalvovexWinGridVtos
            // 
            objZalvovexWinGridVtos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexWinGridVtos.Clave = false;
            objZalvovexWinGridVtos.ColorDeFondo = System.Drawing.Color.Empty;
            appearance4.FontData.BoldAsString = "False";
            objZalvovexWinGridVtos.DisplayLayout.Appearance = appearance4;
            objZalvovexWinGridVtos.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            objZalvovexWinGridVtos.DisplayLayout.Override.RowAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            objZalvovexWinGridVtos.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            objZalvovexWinGridVtos.EventCounter = 0;
            objZalvovexWinGridVtos.Location = new System.Drawing.Point(9, 11);
            objZalvovexWinGridVtos.ModificableDiseño = true;
            objZalvovexWinGridVtos.ModificableHabilitado = true;
            objZalvovexWinGridVtos.ModificableVisible = false;
            objZalvovexWinGridVtos.Name = "objZalvovexWinGridVtos";
            objZalvovexWinGridVtos.ZalvovexVisible = true;
            objZalvovexWinGridVtos.Size = new System.Drawing.Size(695, 225);
            objZalvovexWinGridVtos.SoloLectura = true;
            objZalvovexWinGridVtos.TabIndex = 0;
            objZalvovexWinGridVtos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexBtnNuevo
            // 
            objZalvovexBtnNuevo.Clave = false;
            objZalvovexBtnNuevo.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexBtnNuevo.Location = new System.Drawing.Point(19, 321);
            objZalvovexBtnNuevo.ModificableDiseño = true;
            objZalvovexBtnNuevo.ModificableHabilitado = true;
            objZalvovexBtnNuevo.ModificableVisible = true;
            objZalvovexBtnNuevo.Name = "objZalvovexBtnNuevo";
            objZalvovexBtnNuevo.ZalvovexVisible = true;
            objZalvovexBtnNuevo.Size = new System.Drawing.Size(116, 23);
            objZalvovexBtnNuevo.SoloLectura = false;
            objZalvovexBtnNuevo.TabIndex = 1;
            objZalvovexBtnNuevo.Text = "Nueva Línea";
            objZalvovexBtnNuevo.Click += new System.EventHandler(objZalvovexBtnNuevo_Click);
            // 
            // objZalvovexBtnCalcelar
            // 
            objZalvovexBtnCalcelar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexBtnCalcelar.Clave = false;
            objZalvovexBtnCalcelar.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexBtnCalcelar.Location = new System.Drawing.Point(774, 13);
            objZalvovexBtnCalcelar.ModificableDiseño = true;
            objZalvovexBtnCalcelar.ModificableHabilitado = true;
            objZalvovexBtnCalcelar.ModificableVisible = true;
            objZalvovexBtnCalcelar.Name = "objZalvovexBtnCalcelar";
            objZalvovexBtnCalcelar.ZalvovexVisible = true;
            objZalvovexBtnCalcelar.Size = new System.Drawing.Size(106, 23);
            objZalvovexBtnCalcelar.SoloLectura = false;
            objZalvovexBtnCalcelar.TabIndex = 1;
            objZalvovexBtnCalcelar.Text = "Cerrar [Esc]";
            objZalvovexBtnCalcelar.Click += new System.EventHandler(objZalvovexBtnCalcelar_Click);
            // 
            // objZalvovexBtnGuardar
            // 
            objZalvovexBtnGuardar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexBtnGuardar.Clave = false;
            objZalvovexBtnGuardar.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexBtnGuardar.Location = new System.Drawing.Point(645, 13);
            objZalvovexBtnGuardar.ModificableDiseño = true;
            objZalvovexBtnGuardar.ModificableHabilitado = true;
            objZalvovexBtnGuardar.ModificableVisible = true;
            objZalvovexBtnGuardar.Name = "objZalvovexBtnGuardar";
            objZalvovexBtnGuardar.ZalvovexVisible = true;
            objZalvovexBtnGuardar.Size = new System.Drawing.Size(123, 23);
            objZalvovexBtnGuardar.SoloLectura = false;
            objZalvovexBtnGuardar.TabIndex = 0;
            objZalvovexBtnGuardar.Text = "Confirmar [F2]";
            objZalvovexBtnGuardar.Click += new System.EventHandler(objZalvovexBtnGuardar_Click);
            // 
            // zalvovexTabControl1
            // 
            zalvovexTabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            zalvovexTabControl1.Clave = false;
            zalvovexTabControl1.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexTabControl1.Controls.Add(ultraTabSharedControlsPage1);
            zalvovexTabControl1.Controls.Add(ultraTabPageControl1);
            zalvovexTabControl1.Controls.Add(ultraTabPageControl2);
            zalvovexTabControl1.Location = new System.Drawing.Point(8, 348);
            zalvovexTabControl1.ModificableDiseño = true;
            zalvovexTabControl1.ModificableHabilitado = true;
            zalvovexTabControl1.ModificableVisible = true;
            zalvovexTabControl1.Name = "zalvovexTabControl1";
            zalvovexTabControl1.SharedControlsPage = ultraTabSharedControlsPage1;
            zalvovexTabControl1.ZalvovexVisible = true;
            zalvovexTabControl1.Size = new System.Drawing.Size(895, 269);
            zalvovexTabControl1.SoloLectura = false;
            zalvovexTabControl1.TabIndex = 2;
            ultraTab1.TabPage = ultraTabPageControl1;
            ultraTab1.Text = "Líneas Factura";
            ultraTab2.TabPage = ultraTabPageControl2;
            ultraTab2.Text = "Vencimientos";
            zalvovexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new System.Drawing.Size(891, 243);
            // 
            // zalvovexGroupBox1
            // 
            zalvovexGroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            zalvovexGroupBox1.Clave = false;
            zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexGroupBox1.Controls.Add(objZalvovexBtnCalcelar);
            zalvovexGroupBox1.Controls.Add(objZalvovexBtnGuardar);
            zalvovexGroupBox1.Location = new System.Drawing.Point(8, 2);
            zalvovexGroupBox1.ModificableDiseño = true;
            zalvovexGroupBox1.ModificableHabilitado = true;
            zalvovexGroupBox1.ModificableVisible = true;
            zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            zalvovexGroupBox1.ZalvovexVisible = true;
            zalvovexGroupBox1.Size = new System.Drawing.Size(892, 48);
            zalvovexGroupBox1.SoloLectura = false;
            zalvovexGroupBox1.TabIndex = 3;
            zalvovexGroupBox1.TabStop = false;
            zalvovexGroupBox1.Text = "Acciones";
            // 
            // zalvovexGroupBox2
            // 
            zalvovexGroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            zalvovexGroupBox2.Clave = false;
            zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexGroupBox2.Controls.Add(zalvovexGroupBox3);
            zalvovexGroupBox2.Controls.Add(objZalvovexGroupBoxFactura);
            zalvovexGroupBox2.Controls.Add(objZalvovexGroupBoxContrato);
            zalvovexGroupBox2.Location = new System.Drawing.Point(8, 52);
            zalvovexGroupBox2.ModificableDiseño = true;
            zalvovexGroupBox2.ModificableHabilitado = true;
            zalvovexGroupBox2.ModificableVisible = true;
            zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            zalvovexGroupBox2.ZalvovexVisible = true;
            zalvovexGroupBox2.Size = new System.Drawing.Size(892, 263);
            zalvovexGroupBox2.SoloLectura = false;
            zalvovexGroupBox2.TabIndex = 0;
            zalvovexGroupBox2.TabStop = false;
            zalvovexGroupBox2.Text = "Datos Cabezal";
            // 
            // zalvovexGroupBox3
            // 
            zalvovexGroupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            zalvovexGroupBox3.Clave = false;
            zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexGroupBox3.Controls.Add(objZalvovexMaskedEditTotal);
            zalvovexGroupBox3.Controls.Add(objZalvovexDateTimeEditorFechaCambio);
            zalvovexGroupBox3.Controls.Add(zalvovexLabel6);
            zalvovexGroupBox3.Controls.Add(objZalvovexNumericEditorValorCambio);
            zalvovexGroupBox3.Controls.Add(objZalvovexLabelTotal);
            zalvovexGroupBox3.Controls.Add(zalvovexLabel3);
            zalvovexGroupBox3.Controls.Add(objZalvovexButtonBusquedaMoneda);
            zalvovexGroupBox3.Controls.Add(objZalvovexTextEditorDescripcionMoneda);
            zalvovexGroupBox3.Controls.Add(objZalvovexTextEditorMoneda);
            zalvovexGroupBox3.Controls.Add(zalvovexLabel1);
            zalvovexGroupBox3.Controls.Add(objZalvovexButtonFPago);
            zalvovexGroupBox3.Controls.Add(objZalvovexTextEditorDescripcionFPago);
            zalvovexGroupBox3.Controls.Add(objZalvovexTextEditorFPago);
            zalvovexGroupBox3.Controls.Add(objZalvovexLabelFormaPago);
            zalvovexGroupBox3.Controls.Add(objZalvovexDateTimeEditorFecha);
            zalvovexGroupBox3.Controls.Add(objZalvovexTextEditorNumeroFactura);
            zalvovexGroupBox3.Controls.Add(objZalvovexLabelNumero);
            zalvovexGroupBox3.Controls.Add(objZalvovexLabelFecha);
            zalvovexGroupBox3.Location = new System.Drawing.Point(11, 176);
            zalvovexGroupBox3.ModificableDiseño = true;
            zalvovexGroupBox3.ModificableHabilitado = true;
            zalvovexGroupBox3.ModificableVisible = true;
            zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            zalvovexGroupBox3.ZalvovexVisible = true;
            zalvovexGroupBox3.Size = new System.Drawing.Size(870, 78);
            zalvovexGroupBox3.SoloLectura = false;
            zalvovexGroupBox3.TabIndex = 2;
            zalvovexGroupBox3.TabStop = false;
            zalvovexGroupBox3.Text = "Datos de Factura";
            // 
            // objZalvovexMaskedEditTotal
            // 
            objZalvovexMaskedEditTotal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance7.TextHAlignAsString = "Right";
            objZalvovexMaskedEditTotal.Appearance = appearance7;
            objZalvovexMaskedEditTotal.Clave = false;
            objZalvovexMaskedEditTotal.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexMaskedEditTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexMaskedEditTotal.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            objZalvovexMaskedEditTotal.InputMask = "nn,nnn,nnn.nn";
            objZalvovexMaskedEditTotal.Location = new System.Drawing.Point(742, 18);
            objZalvovexMaskedEditTotal.ModificableDiseño = true;
            objZalvovexMaskedEditTotal.ModificableHabilitado = true;
            objZalvovexMaskedEditTotal.ModificableVisible = true;
            objZalvovexMaskedEditTotal.Name = "objZalvovexMaskedEditTotal";
            objZalvovexMaskedEditTotal.PromptChar = ' ';
            objZalvovexMaskedEditTotal.ZalvovexVisible = true;
            objZalvovexMaskedEditTotal.Size = new System.Drawing.Size(107, 20);
            objZalvovexMaskedEditTotal.SoloLectura = false;
            objZalvovexMaskedEditTotal.TabIndex = 4;
            objZalvovexMaskedEditTotal.ValueChanged += new System.EventHandler(objZalvovexMaskedEditTotal_ValueChanged);
            // 
            // objZalvovexDateTimeEditorFechaCambio
            // 
            objZalvovexDateTimeEditorFechaCambio.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexDateTimeEditorFechaCambio.AutoSize = false;
            objZalvovexDateTimeEditorFechaCambio.Clave = false;
            objZalvovexDateTimeEditorFechaCambio.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexDateTimeEditorFechaCambio.Enabled = false;
            objZalvovexDateTimeEditorFechaCambio.Location = new System.Drawing.Point(763, 47);
            objZalvovexDateTimeEditorFechaCambio.ModificableDiseño = true;
            objZalvovexDateTimeEditorFechaCambio.ModificableHabilitado = true;
            objZalvovexDateTimeEditorFechaCambio.ModificableVisible = true;
            objZalvovexDateTimeEditorFechaCambio.Name = "objZalvovexDateTimeEditorFechaCambio";
            objZalvovexDateTimeEditorFechaCambio.Nullable = false;
            objZalvovexDateTimeEditorFechaCambio.ZalvovexVisible = true;
            objZalvovexDateTimeEditorFechaCambio.Size = new System.Drawing.Size(86, 21);
            objZalvovexDateTimeEditorFechaCambio.SoloLectura = false;
            objZalvovexDateTimeEditorFechaCambio.TabIndex = 17;
            // 
            // zalvovexLabel6
            // 
            zalvovexLabel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            zalvovexLabel6.Clave = false;
            zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel6.Location = new System.Drawing.Point(660, 49);
            zalvovexLabel6.ModificableDiseño = true;
            zalvovexLabel6.ModificableHabilitado = true;
            zalvovexLabel6.ModificableVisible = true;
            zalvovexLabel6.Name = "zalvovexLabel6";
            zalvovexLabel6.ZalvovexVisible = true;
            zalvovexLabel6.Size = new System.Drawing.Size(111, 16);
            zalvovexLabel6.SoloLectura = false;
            zalvovexLabel6.TabIndex = 40;
            zalvovexLabel6.Text = "Fecha Tipo Cambio";
            // 
            // objZalvovexNumericEditorValorCambio
            // 
            objZalvovexNumericEditorValorCambio.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexNumericEditorValorCambio.Clave = false;
            objZalvovexNumericEditorValorCambio.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexNumericEditorValorCambio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexNumericEditorValorCambio.Enabled = false;
            objZalvovexNumericEditorValorCambio.Location = new System.Drawing.Point(585, 47);
            objZalvovexNumericEditorValorCambio.MaskInput = "nnnnn.nnnnnn";
            objZalvovexNumericEditorValorCambio.MaxValue = new decimal(new int[] {
            1215752191,
            23,
            0,
            393216});
            objZalvovexNumericEditorValorCambio.MinValue = 0;
            objZalvovexNumericEditorValorCambio.ModificableDiseño = true;
            objZalvovexNumericEditorValorCambio.ModificableHabilitado = true;
            objZalvovexNumericEditorValorCambio.ModificableVisible = true;
            objZalvovexNumericEditorValorCambio.Name = "objZalvovexNumericEditorValorCambio";
            objZalvovexNumericEditorValorCambio.Nullable = true;
            objZalvovexNumericEditorValorCambio.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            objZalvovexNumericEditorValorCambio.PromptChar = ' ';
            objZalvovexNumericEditorValorCambio.ZalvovexVisible = true;
            objZalvovexNumericEditorValorCambio.Size = new System.Drawing.Size(64, 21);
            objZalvovexNumericEditorValorCambio.SoloLectura = false;
            objZalvovexNumericEditorValorCambio.TabIndex = 15;
            objZalvovexNumericEditorValorCambio.Value = null;
            // 
            // objZalvovexLabelTotal
            // 
            objZalvovexLabelTotal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexLabelTotal.Clave = false;
            objZalvovexLabelTotal.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelTotal.Location = new System.Drawing.Point(701, 21);
            objZalvovexLabelTotal.ModificableDiseño = true;
            objZalvovexLabelTotal.ModificableHabilitado = true;
            objZalvovexLabelTotal.ModificableVisible = true;
            objZalvovexLabelTotal.Name = "objZalvovexLabelTotal";
            objZalvovexLabelTotal.ZalvovexVisible = true;
            objZalvovexLabelTotal.Size = new System.Drawing.Size(35, 14);
            objZalvovexLabelTotal.SoloLectura = false;
            objZalvovexLabelTotal.TabIndex = 40;
            objZalvovexLabelTotal.Text = "Total";
            // 
            // zalvovexLabel3
            // 
            zalvovexLabel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            zalvovexLabel3.Clave = false;
            zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel3.Location = new System.Drawing.Point(517, 50);
            zalvovexLabel3.ModificableDiseño = true;
            zalvovexLabel3.ModificableHabilitado = true;
            zalvovexLabel3.ModificableVisible = true;
            zalvovexLabel3.Name = "zalvovexLabel3";
            zalvovexLabel3.ZalvovexVisible = true;
            zalvovexLabel3.Size = new System.Drawing.Size(72, 15);
            zalvovexLabel3.SoloLectura = false;
            zalvovexLabel3.TabIndex = 40;
            zalvovexLabel3.Text = "Tipo Cambio";
            // 
            // objZalvovexButtonBusquedaMoneda
            // 
            objZalvovexButtonBusquedaMoneda.Clave = false;
            objZalvovexButtonBusquedaMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonBusquedaMoneda.Location = new System.Drawing.Point(120, 47);
            objZalvovexButtonBusquedaMoneda.ModificableDiseño = true;
            objZalvovexButtonBusquedaMoneda.ModificableHabilitado = true;
            objZalvovexButtonBusquedaMoneda.ModificableVisible = true;
            objZalvovexButtonBusquedaMoneda.Name = "objZalvovexButtonBusquedaMoneda";
            objZalvovexButtonBusquedaMoneda.ZalvovexVisible = true;
            objZalvovexButtonBusquedaMoneda.Size = new System.Drawing.Size(24, 21);
            objZalvovexButtonBusquedaMoneda.SoloLectura = false;
            objZalvovexButtonBusquedaMoneda.TabIndex = 12;
            objZalvovexButtonBusquedaMoneda.TabStop = false;
            objZalvovexButtonBusquedaMoneda.Text = "B";
            objZalvovexButtonBusquedaMoneda.Click += new System.EventHandler(objZalvovexButtonBusquedaMoneda_Click);
            // 
            // objZalvovexTextEditorDescripcionMoneda
            // 
            objZalvovexTextEditorDescripcionMoneda.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexTextEditorDescripcionMoneda.AutoSize = false;
            objZalvovexTextEditorDescripcionMoneda.Clave = false;
            objZalvovexTextEditorDescripcionMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorDescripcionMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorDescripcionMoneda.Enabled = false;
            objZalvovexTextEditorDescripcionMoneda.Location = new System.Drawing.Point(149, 47);
            objZalvovexTextEditorDescripcionMoneda.ModificableDiseño = true;
            objZalvovexTextEditorDescripcionMoneda.ModificableHabilitado = true;
            objZalvovexTextEditorDescripcionMoneda.ModificableVisible = false;
            objZalvovexTextEditorDescripcionMoneda.Name = "objZalvovexTextEditorDescripcionMoneda";
            objZalvovexTextEditorDescripcionMoneda.ZalvovexVisible = true;
            objZalvovexTextEditorDescripcionMoneda.Size = new System.Drawing.Size(362, 21);
            objZalvovexTextEditorDescripcionMoneda.SoloLectura = false;
            objZalvovexTextEditorDescripcionMoneda.TabIndex = 41;
            objZalvovexTextEditorDescripcionMoneda.TabStop = false;
            // 
            // objZalvovexTextEditorMoneda
            // 
            objZalvovexTextEditorMoneda.AutoSize = false;
            objZalvovexTextEditorMoneda.Clave = false;
            objZalvovexTextEditorMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorMoneda.Location = new System.Drawing.Point(58, 47);
            objZalvovexTextEditorMoneda.ModificableDiseño = true;
            objZalvovexTextEditorMoneda.ModificableHabilitado = true;
            objZalvovexTextEditorMoneda.ModificableVisible = false;
            objZalvovexTextEditorMoneda.Name = "objZalvovexTextEditorMoneda";
            objZalvovexTextEditorMoneda.ZalvovexVisible = true;
            objZalvovexTextEditorMoneda.Size = new System.Drawing.Size(58, 21);
            objZalvovexTextEditorMoneda.SoloLectura = false;
            objZalvovexTextEditorMoneda.TabIndex = 5;
            objZalvovexTextEditorMoneda.ValueChanged += new System.EventHandler(objZalvovexTextEditorMoneda_ValueChanged);
            objZalvovexTextEditorMoneda.Leave += new System.EventHandler(objZalvovexTextEditorMoneda_Leave);
            // 
            // zalvovexLabel1
            // 
            zalvovexLabel1.Clave = false;
            zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel1.Location = new System.Drawing.Point(11, 50);
            zalvovexLabel1.ModificableDiseño = true;
            zalvovexLabel1.ModificableHabilitado = true;
            zalvovexLabel1.ModificableVisible = true;
            zalvovexLabel1.Name = "zalvovexLabel1";
            zalvovexLabel1.ZalvovexVisible = true;
            zalvovexLabel1.Size = new System.Drawing.Size(48, 15);
            zalvovexLabel1.SoloLectura = false;
            zalvovexLabel1.TabIndex = 40;
            zalvovexLabel1.Text = "Moneda";
            // 
            // objZalvovexButtonFPago
            // 
            objZalvovexButtonFPago.Clave = false;
            objZalvovexButtonFPago.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonFPago.Location = new System.Drawing.Point(368, 18);
            objZalvovexButtonFPago.ModificableDiseño = true;
            objZalvovexButtonFPago.ModificableHabilitado = true;
            objZalvovexButtonFPago.ModificableVisible = true;
            objZalvovexButtonFPago.Name = "objZalvovexButtonFPago";
            objZalvovexButtonFPago.ZalvovexVisible = true;
            objZalvovexButtonFPago.Size = new System.Drawing.Size(24, 21);
            objZalvovexButtonFPago.SoloLectura = false;
            objZalvovexButtonFPago.TabIndex = 6;
            objZalvovexButtonFPago.TabStop = false;
            objZalvovexButtonFPago.Text = "B";
            objZalvovexButtonFPago.Click += new System.EventHandler(objZalvovexButtonFPago_Click);
            // 
            // objZalvovexTextEditorDescripcionFPago
            // 
            objZalvovexTextEditorDescripcionFPago.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexTextEditorDescripcionFPago.AutoSize = false;
            objZalvovexTextEditorDescripcionFPago.Clave = false;
            objZalvovexTextEditorDescripcionFPago.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorDescripcionFPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorDescripcionFPago.Enabled = false;
            objZalvovexTextEditorDescripcionFPago.Location = new System.Drawing.Point(395, 18);
            objZalvovexTextEditorDescripcionFPago.ModificableDiseño = true;
            objZalvovexTextEditorDescripcionFPago.ModificableHabilitado = true;
            objZalvovexTextEditorDescripcionFPago.ModificableVisible = false;
            objZalvovexTextEditorDescripcionFPago.Name = "objZalvovexTextEditorDescripcionFPago";
            objZalvovexTextEditorDescripcionFPago.ZalvovexVisible = true;
            objZalvovexTextEditorDescripcionFPago.Size = new System.Drawing.Size(285, 21);
            objZalvovexTextEditorDescripcionFPago.SoloLectura = false;
            objZalvovexTextEditorDescripcionFPago.TabIndex = 41;
            objZalvovexTextEditorDescripcionFPago.TabStop = false;
            // 
            // objZalvovexTextEditorFPago
            // 
            objZalvovexTextEditorFPago.AutoSize = false;
            objZalvovexTextEditorFPago.Clave = false;
            objZalvovexTextEditorFPago.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorFPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorFPago.Location = new System.Drawing.Point(310, 18);
            objZalvovexTextEditorFPago.ModificableDiseño = true;
            objZalvovexTextEditorFPago.ModificableHabilitado = true;
            objZalvovexTextEditorFPago.ModificableVisible = false;
            objZalvovexTextEditorFPago.Name = "objZalvovexTextEditorFPago";
            objZalvovexTextEditorFPago.ZalvovexVisible = true;
            objZalvovexTextEditorFPago.Size = new System.Drawing.Size(56, 21);
            objZalvovexTextEditorFPago.SoloLectura = false;
            objZalvovexTextEditorFPago.TabIndex = 3;
            objZalvovexTextEditorFPago.ValueChanged += new System.EventHandler(objZalvovexTextEditorFPago_ValueChanged);
            objZalvovexTextEditorFPago.Leave += new System.EventHandler(objZalvovexTextEditorFPago_Leave);
            // 
            // objZalvovexLabelFormaPago
            // 
            objZalvovexLabelFormaPago.Clave = false;
            objZalvovexLabelFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelFormaPago.Location = new System.Drawing.Point(265, 21);
            objZalvovexLabelFormaPago.ModificableDiseño = true;
            objZalvovexLabelFormaPago.ModificableHabilitado = true;
            objZalvovexLabelFormaPago.ModificableVisible = true;
            objZalvovexLabelFormaPago.Name = "objZalvovexLabelFormaPago";
            objZalvovexLabelFormaPago.ZalvovexVisible = true;
            objZalvovexLabelFormaPago.Size = new System.Drawing.Size(51, 14);
            objZalvovexLabelFormaPago.SoloLectura = false;
            objZalvovexLabelFormaPago.TabIndex = 40;
            objZalvovexLabelFormaPago.Text = "F. Pago";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            objZalvovexDateTimeEditorFecha.AutoSize = false;
            objZalvovexDateTimeEditorFecha.Clave = false;
            objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(174, 18);
            objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            objZalvovexDateTimeEditorFecha.Nullable = false;
            objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(86, 21);
            objZalvovexDateTimeEditorFecha.SoloLectura = false;
            objZalvovexDateTimeEditorFecha.TabIndex = 2;
            objZalvovexDateTimeEditorFecha.Leave += new System.EventHandler(objZalvovexDateTimeEditorFecha_Leave);
            // 
            // objZalvovexTextEditorNumeroFactura
            // 
            objZalvovexTextEditorNumeroFactura.AutoSize = false;
            objZalvovexTextEditorNumeroFactura.Clave = false;
            objZalvovexTextEditorNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorNumeroFactura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorNumeroFactura.Location = new System.Drawing.Point(58, 18);
            objZalvovexTextEditorNumeroFactura.MaxLength = 30;
            objZalvovexTextEditorNumeroFactura.ModificableDiseño = true;
            objZalvovexTextEditorNumeroFactura.ModificableHabilitado = true;
            objZalvovexTextEditorNumeroFactura.ModificableVisible = false;
            objZalvovexTextEditorNumeroFactura.Name = "objZalvovexTextEditorNumeroFactura";
            objZalvovexTextEditorNumeroFactura.ZalvovexVisible = true;
            objZalvovexTextEditorNumeroFactura.Size = new System.Drawing.Size(73, 21);
            objZalvovexTextEditorNumeroFactura.SoloLectura = false;
            objZalvovexTextEditorNumeroFactura.TabIndex = 1;
            objZalvovexTextEditorNumeroFactura.ValueChanged += new System.EventHandler(objZalvovexTextEditorNumeroFactura_ValueChanged);
            objZalvovexTextEditorNumeroFactura.Leave += new System.EventHandler(objZalvovexTextEditorNumeroFactura_Leave);
            // 
            // objZalvovexLabelNumero
            // 
            objZalvovexLabelNumero.Clave = false;
            objZalvovexLabelNumero.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelNumero.Location = new System.Drawing.Point(11, 21);
            objZalvovexLabelNumero.ModificableDiseño = true;
            objZalvovexLabelNumero.ModificableHabilitado = true;
            objZalvovexLabelNumero.ModificableVisible = true;
            objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
            objZalvovexLabelNumero.ZalvovexVisible = true;
            objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 14);
            objZalvovexLabelNumero.SoloLectura = false;
            objZalvovexLabelNumero.TabIndex = 40;
            objZalvovexLabelNumero.Text = "Número";
            // 
            // objZalvovexLabelFecha
            // 
            objZalvovexLabelFecha.Clave = false;
            objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelFecha.Location = new System.Drawing.Point(136, 20);
            objZalvovexLabelFecha.ModificableDiseño = true;
            objZalvovexLabelFecha.ModificableHabilitado = true;
            objZalvovexLabelFecha.ModificableVisible = true;
            objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            objZalvovexLabelFecha.ZalvovexVisible = true;
            objZalvovexLabelFecha.Size = new System.Drawing.Size(40, 16);
            objZalvovexLabelFecha.SoloLectura = false;
            objZalvovexLabelFecha.TabIndex = 40;
            objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexGroupBoxFactura
            // 
            objZalvovexGroupBoxFactura.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexGroupBoxFactura.Clave = false;
            objZalvovexGroupBoxFactura.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexTextEditorCodigoProveedor);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexTextEditorPais);
            objZalvovexGroupBoxFactura.Controls.Add(zalvovexLabel5);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexTextEditorProvincia);
            objZalvovexGroupBoxFactura.Controls.Add(zalvovexLabel4);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexTextEditorDireccion);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexLabelDireccion);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexTextEditorPostal);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexTextEditorDescripcionProvincia);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexLabelPostal);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexTextEditorNombreProveedor);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexButtonBusquedaProveedores);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexLabelProveedor);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexLabelNif);
            objZalvovexGroupBoxFactura.Controls.Add(objZalvovexTextEditorNif);
            objZalvovexGroupBoxFactura.Location = new System.Drawing.Point(11, 65);
            objZalvovexGroupBoxFactura.ModificableDiseño = true;
            objZalvovexGroupBoxFactura.ModificableHabilitado = true;
            objZalvovexGroupBoxFactura.ModificableVisible = true;
            objZalvovexGroupBoxFactura.Name = "objZalvovexGroupBoxFactura";
            objZalvovexGroupBoxFactura.ZalvovexVisible = true;
            objZalvovexGroupBoxFactura.Size = new System.Drawing.Size(870, 105);
            objZalvovexGroupBoxFactura.SoloLectura = false;
            objZalvovexGroupBoxFactura.TabIndex = 1;
            objZalvovexGroupBoxFactura.TabStop = false;
            objZalvovexGroupBoxFactura.Text = "Proveedor";
            // 
            // objZalvovexTextEditorCodigoProveedor
            // 
            appearance8.TextHAlignAsString = "Right";
            objZalvovexTextEditorCodigoProveedor.Appearance = appearance8;
            objZalvovexTextEditorCodigoProveedor.AutoSize = false;
            objZalvovexTextEditorCodigoProveedor.Clave = false;
            objZalvovexTextEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorCodigoProveedor.Location = new System.Drawing.Point(71, 18);
            objZalvovexTextEditorCodigoProveedor.ModificableDiseño = true;
            objZalvovexTextEditorCodigoProveedor.ModificableHabilitado = true;
            objZalvovexTextEditorCodigoProveedor.ModificableVisible = false;
            objZalvovexTextEditorCodigoProveedor.Name = "objZalvovexTextEditorCodigoProveedor";
            objZalvovexTextEditorCodigoProveedor.ZalvovexVisible = true;
            objZalvovexTextEditorCodigoProveedor.Size = new System.Drawing.Size(65, 21);
            objZalvovexTextEditorCodigoProveedor.SoloLectura = false;
            objZalvovexTextEditorCodigoProveedor.TabIndex = 1;
            objZalvovexTextEditorCodigoProveedor.ValueChanged += new System.EventHandler(objZalvovexTextEditorCodigoProveedor_ValueChanged);
            objZalvovexTextEditorCodigoProveedor.Leave += new System.EventHandler(objZalvovexNumericEditorCodigoProveedor_Leave);
            // 
            // objZalvovexTextEditorPais
            // 
            objZalvovexTextEditorPais.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexTextEditorPais.AutoSize = false;
            objZalvovexTextEditorPais.Clave = false;
            objZalvovexTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorPais.Enabled = false;
            objZalvovexTextEditorPais.Location = new System.Drawing.Point(539, 46);
            objZalvovexTextEditorPais.MaxLength = 20;
            objZalvovexTextEditorPais.ModificableDiseño = true;
            objZalvovexTextEditorPais.ModificableHabilitado = true;
            objZalvovexTextEditorPais.ModificableVisible = false;
            objZalvovexTextEditorPais.Name = "objZalvovexTextEditorPais";
            objZalvovexTextEditorPais.ZalvovexVisible = true;
            objZalvovexTextEditorPais.Size = new System.Drawing.Size(310, 21);
            objZalvovexTextEditorPais.SoloLectura = false;
            objZalvovexTextEditorPais.TabIndex = 12;
            objZalvovexTextEditorPais.TabStop = false;
            // 
            // zalvovexLabel5
            // 
            zalvovexLabel5.Clave = false;
            zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel5.Location = new System.Drawing.Point(510, 49);
            zalvovexLabel5.ModificableDiseño = true;
            zalvovexLabel5.ModificableHabilitado = true;
            zalvovexLabel5.ModificableVisible = true;
            zalvovexLabel5.Name = "zalvovexLabel5";
            zalvovexLabel5.ZalvovexVisible = true;
            zalvovexLabel5.Size = new System.Drawing.Size(64, 14);
            zalvovexLabel5.SoloLectura = false;
            zalvovexLabel5.TabIndex = 11;
            zalvovexLabel5.Text = "Pais";
            // 
            // objZalvovexTextEditorProvincia
            // 
            objZalvovexTextEditorProvincia.AutoSize = false;
            objZalvovexTextEditorProvincia.Clave = false;
            objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorProvincia.Enabled = false;
            objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(365, 46);
            objZalvovexTextEditorProvincia.MaxLength = 20;
            objZalvovexTextEditorProvincia.ModificableDiseño = true;
            objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            objZalvovexTextEditorProvincia.ModificableVisible = false;
            objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(136, 21);
            objZalvovexTextEditorProvincia.SoloLectura = false;
            objZalvovexTextEditorProvincia.TabIndex = 10;
            objZalvovexTextEditorProvincia.TabStop = false;
            // 
            // zalvovexLabel4
            // 
            zalvovexLabel4.Clave = false;
            zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel4.Location = new System.Drawing.Point(312, 49);
            zalvovexLabel4.ModificableDiseño = true;
            zalvovexLabel4.ModificableHabilitado = true;
            zalvovexLabel4.ModificableVisible = true;
            zalvovexLabel4.Name = "zalvovexLabel4";
            zalvovexLabel4.ZalvovexVisible = true;
            zalvovexLabel4.Size = new System.Drawing.Size(64, 14);
            zalvovexLabel4.SoloLectura = false;
            zalvovexLabel4.TabIndex = 9;
            zalvovexLabel4.Text = "Provincia";
            // 
            // objZalvovexTextEditorDireccion
            // 
            objZalvovexTextEditorDireccion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexTextEditorDireccion.AutoSize = false;
            objZalvovexTextEditorDireccion.Clave = false;
            objZalvovexTextEditorDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorDireccion.Enabled = false;
            objZalvovexTextEditorDireccion.Location = new System.Drawing.Point(71, 73);
            objZalvovexTextEditorDireccion.MaxLength = 30;
            objZalvovexTextEditorDireccion.ModificableDiseño = true;
            objZalvovexTextEditorDireccion.ModificableHabilitado = true;
            objZalvovexTextEditorDireccion.ModificableVisible = false;
            objZalvovexTextEditorDireccion.Name = "objZalvovexTextEditorDireccion";
            objZalvovexTextEditorDireccion.ZalvovexVisible = true;
            objZalvovexTextEditorDireccion.Size = new System.Drawing.Size(778, 21);
            objZalvovexTextEditorDireccion.SoloLectura = false;
            objZalvovexTextEditorDireccion.TabIndex = 14;
            objZalvovexTextEditorDireccion.TabStop = false;
            // 
            // objZalvovexLabelDireccion
            // 
            objZalvovexLabelDireccion.Clave = false;
            objZalvovexLabelDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelDireccion.Location = new System.Drawing.Point(11, 76);
            objZalvovexLabelDireccion.ModificableDiseño = true;
            objZalvovexLabelDireccion.ModificableHabilitado = true;
            objZalvovexLabelDireccion.ModificableVisible = true;
            objZalvovexLabelDireccion.Name = "objZalvovexLabelDireccion";
            objZalvovexLabelDireccion.ZalvovexVisible = true;
            objZalvovexLabelDireccion.Size = new System.Drawing.Size(55, 14);
            objZalvovexLabelDireccion.SoloLectura = false;
            objZalvovexLabelDireccion.TabIndex = 13;
            objZalvovexLabelDireccion.Text = "Dirección";
            // 
            // objZalvovexTextEditorPostal
            // 
            objZalvovexTextEditorPostal.AutoSize = false;
            objZalvovexTextEditorPostal.Clave = false;
            objZalvovexTextEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorPostal.Enabled = false;
            objZalvovexTextEditorPostal.Location = new System.Drawing.Point(72, 46);
            objZalvovexTextEditorPostal.MaxLength = 20;
            objZalvovexTextEditorPostal.ModificableDiseño = true;
            objZalvovexTextEditorPostal.ModificableHabilitado = true;
            objZalvovexTextEditorPostal.ModificableVisible = false;
            objZalvovexTextEditorPostal.Name = "objZalvovexTextEditorPostal";
            objZalvovexTextEditorPostal.ZalvovexVisible = true;
            objZalvovexTextEditorPostal.Size = new System.Drawing.Size(72, 21);
            objZalvovexTextEditorPostal.SoloLectura = false;
            objZalvovexTextEditorPostal.TabIndex = 7;
            objZalvovexTextEditorPostal.TabStop = false;
            // 
            // objZalvovexTextEditorDescripcionProvincia
            // 
            objZalvovexTextEditorDescripcionProvincia.AutoSize = false;
            objZalvovexTextEditorDescripcionProvincia.Clave = false;
            objZalvovexTextEditorDescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorDescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorDescripcionProvincia.Enabled = false;
            objZalvovexTextEditorDescripcionProvincia.Location = new System.Drawing.Point(147, 46);
            objZalvovexTextEditorDescripcionProvincia.ModificableDiseño = true;
            objZalvovexTextEditorDescripcionProvincia.ModificableHabilitado = true;
            objZalvovexTextEditorDescripcionProvincia.ModificableVisible = false;
            objZalvovexTextEditorDescripcionProvincia.Name = "objZalvovexTextEditorDescripcionProvincia";
            objZalvovexTextEditorDescripcionProvincia.ZalvovexVisible = true;
            objZalvovexTextEditorDescripcionProvincia.Size = new System.Drawing.Size(159, 21);
            objZalvovexTextEditorDescripcionProvincia.SoloLectura = false;
            objZalvovexTextEditorDescripcionProvincia.TabIndex = 8;
            objZalvovexTextEditorDescripcionProvincia.TabStop = false;
            // 
            // objZalvovexLabelPostal
            // 
            objZalvovexLabelPostal.Clave = false;
            objZalvovexLabelPostal.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelPostal.Location = new System.Drawing.Point(11, 49);
            objZalvovexLabelPostal.ModificableDiseño = true;
            objZalvovexLabelPostal.ModificableHabilitado = true;
            objZalvovexLabelPostal.ModificableVisible = true;
            objZalvovexLabelPostal.Name = "objZalvovexLabelPostal";
            objZalvovexLabelPostal.ZalvovexVisible = true;
            objZalvovexLabelPostal.Size = new System.Drawing.Size(64, 14);
            objZalvovexLabelPostal.SoloLectura = false;
            objZalvovexLabelPostal.TabIndex = 6;
            objZalvovexLabelPostal.Text = "C. Postal";
            // 
            // objZalvovexTextEditorNombreProveedor
            // 
            objZalvovexTextEditorNombreProveedor.AutoSize = false;
            objZalvovexTextEditorNombreProveedor.Clave = false;
            objZalvovexTextEditorNombreProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorNombreProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorNombreProveedor.Enabled = false;
            objZalvovexTextEditorNombreProveedor.Location = new System.Drawing.Point(170, 18);
            objZalvovexTextEditorNombreProveedor.ModificableDiseño = true;
            objZalvovexTextEditorNombreProveedor.ModificableHabilitado = true;
            objZalvovexTextEditorNombreProveedor.ModificableVisible = false;
            objZalvovexTextEditorNombreProveedor.Name = "objZalvovexTextEditorNombreProveedor";
            objZalvovexTextEditorNombreProveedor.ZalvovexVisible = true;
            objZalvovexTextEditorNombreProveedor.Size = new System.Drawing.Size(316, 21);
            objZalvovexTextEditorNombreProveedor.SoloLectura = false;
            objZalvovexTextEditorNombreProveedor.TabIndex = 3;
            objZalvovexTextEditorNombreProveedor.TabStop = false;
            // 
            // objZalvovexButtonBusquedaProveedores
            // 
            objZalvovexButtonBusquedaProveedores.Clave = false;
            objZalvovexButtonBusquedaProveedores.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonBusquedaProveedores.Location = new System.Drawing.Point(142, 18);
            objZalvovexButtonBusquedaProveedores.ModificableDiseño = true;
            objZalvovexButtonBusquedaProveedores.ModificableHabilitado = true;
            objZalvovexButtonBusquedaProveedores.ModificableVisible = true;
            objZalvovexButtonBusquedaProveedores.Name = "objZalvovexButtonBusquedaProveedores";
            objZalvovexButtonBusquedaProveedores.ZalvovexVisible = true;
            objZalvovexButtonBusquedaProveedores.Size = new System.Drawing.Size(24, 21);
            objZalvovexButtonBusquedaProveedores.SoloLectura = false;
            objZalvovexButtonBusquedaProveedores.TabIndex = 2;
            objZalvovexButtonBusquedaProveedores.TabStop = false;
            objZalvovexButtonBusquedaProveedores.Text = "B";
            objZalvovexButtonBusquedaProveedores.Click += new System.EventHandler(objZalvovexButtonBusquedaProveedores_Click);
            // 
            // objZalvovexLabelProveedor
            // 
            objZalvovexLabelProveedor.Clave = false;
            objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelProveedor.Location = new System.Drawing.Point(11, 21);
            objZalvovexLabelProveedor.ModificableDiseño = true;
            objZalvovexLabelProveedor.ModificableHabilitado = true;
            objZalvovexLabelProveedor.ModificableVisible = true;
            objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            objZalvovexLabelProveedor.ZalvovexVisible = true;
            objZalvovexLabelProveedor.Size = new System.Drawing.Size(56, 14);
            objZalvovexLabelProveedor.SoloLectura = false;
            objZalvovexLabelProveedor.TabIndex = 0;
            objZalvovexLabelProveedor.Text = "Proveedor";
            // 
            // objZalvovexLabelNif
            // 
            objZalvovexLabelNif.Clave = false;
            objZalvovexLabelNif.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelNif.Location = new System.Drawing.Point(492, 20);
            objZalvovexLabelNif.ModificableDiseño = true;
            objZalvovexLabelNif.ModificableHabilitado = true;
            objZalvovexLabelNif.ModificableVisible = true;
            objZalvovexLabelNif.Name = "objZalvovexLabelNif";
            objZalvovexLabelNif.ZalvovexVisible = true;
            objZalvovexLabelNif.Size = new System.Drawing.Size(48, 16);
            objZalvovexLabelNif.SoloLectura = false;
            objZalvovexLabelNif.TabIndex = 4;
            objZalvovexLabelNif.Text = "NIF/CIF";
            // 
            // objZalvovexTextEditorNif
            // 
            objZalvovexTextEditorNif.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexTextEditorNif.AutoSize = false;
            objZalvovexTextEditorNif.Clave = false;
            objZalvovexTextEditorNif.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorNif.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorNif.Enabled = false;
            objZalvovexTextEditorNif.Location = new System.Drawing.Point(540, 18);
            objZalvovexTextEditorNif.MaxLength = 20;
            objZalvovexTextEditorNif.ModificableDiseño = true;
            objZalvovexTextEditorNif.ModificableHabilitado = true;
            objZalvovexTextEditorNif.ModificableVisible = false;
            objZalvovexTextEditorNif.Name = "objZalvovexTextEditorNif";
            objZalvovexTextEditorNif.ZalvovexVisible = true;
            objZalvovexTextEditorNif.Size = new System.Drawing.Size(309, 21);
            objZalvovexTextEditorNif.SoloLectura = false;
            objZalvovexTextEditorNif.TabIndex = 5;
            objZalvovexTextEditorNif.TabStop = false;
            // 
            // objZalvovexGroupBoxContrato
            // 
            objZalvovexGroupBoxContrato.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexGroupBoxContrato.Clave = false;
            objZalvovexGroupBoxContrato.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexGroupBoxContrato.Controls.Add(objZalvovexTextEditorDescripcionEmpresa);
            objZalvovexGroupBoxContrato.Controls.Add(objZalvovexTextEditorCodigoEmpresa);
            objZalvovexGroupBoxContrato.Controls.Add(zalvovexLabel2);
            objZalvovexGroupBoxContrato.Controls.Add(objZalvovexButtonBusquedaEmpresa);
            objZalvovexGroupBoxContrato.Location = new System.Drawing.Point(11, 17);
            objZalvovexGroupBoxContrato.ModificableDiseño = true;
            objZalvovexGroupBoxContrato.ModificableHabilitado = true;
            objZalvovexGroupBoxContrato.ModificableVisible = true;
            objZalvovexGroupBoxContrato.Name = "objZalvovexGroupBoxContrato";
            objZalvovexGroupBoxContrato.ZalvovexVisible = true;
            objZalvovexGroupBoxContrato.Size = new System.Drawing.Size(870, 47);
            objZalvovexGroupBoxContrato.SoloLectura = false;
            objZalvovexGroupBoxContrato.TabIndex = 0;
            objZalvovexGroupBoxContrato.TabStop = false;
            objZalvovexGroupBoxContrato.Text = "Empresa";
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            objZalvovexTextEditorDescripcionEmpresa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            objZalvovexTextEditorDescripcionEmpresa.AutoSize = false;
            objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(166, 15);
            objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(683, 21);
            objZalvovexTextEditorDescripcionEmpresa.SoloLectura = false;
            objZalvovexTextEditorDescripcionEmpresa.TabIndex = 3;
            objZalvovexTextEditorDescripcionEmpresa.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoEmpresa
            // 
            objZalvovexTextEditorCodigoEmpresa.AutoSize = false;
            objZalvovexTextEditorCodigoEmpresa.Clave = false;
            objZalvovexTextEditorCodigoEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexTextEditorCodigoEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            objZalvovexTextEditorCodigoEmpresa.Location = new System.Drawing.Point(71, 15);
            objZalvovexTextEditorCodigoEmpresa.ModificableDiseño = true;
            objZalvovexTextEditorCodigoEmpresa.ModificableHabilitado = true;
            objZalvovexTextEditorCodigoEmpresa.ModificableVisible = false;
            objZalvovexTextEditorCodigoEmpresa.Name = "objZalvovexTextEditorCodigoEmpresa";
            objZalvovexTextEditorCodigoEmpresa.ZalvovexVisible = true;
            objZalvovexTextEditorCodigoEmpresa.Size = new System.Drawing.Size(60, 21);
            objZalvovexTextEditorCodigoEmpresa.SoloLectura = false;
            objZalvovexTextEditorCodigoEmpresa.TabIndex = 1;
            objZalvovexTextEditorCodigoEmpresa.ValueChanged += new System.EventHandler(objZalvovexTextEditorCodigoEmpresa_ValueChanged);
            objZalvovexTextEditorCodigoEmpresa.Leave += new System.EventHandler(objZalvovexTextEditorCodigoEmpresa_Leave);
            // 
            // zalvovexLabel2
            // 
            zalvovexLabel2.Clave = false;
            zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            zalvovexLabel2.Location = new System.Drawing.Point(11, 18);
            zalvovexLabel2.ModificableDiseño = true;
            zalvovexLabel2.ModificableHabilitado = true;
            zalvovexLabel2.ModificableVisible = true;
            zalvovexLabel2.Name = "zalvovexLabel2";
            zalvovexLabel2.ZalvovexVisible = true;
            zalvovexLabel2.Size = new System.Drawing.Size(61, 14);
            zalvovexLabel2.SoloLectura = false;
            zalvovexLabel2.TabIndex = 0;
            zalvovexLabel2.Text = "Empresa";
            // 
            // objZalvovexButtonBusquedaEmpresa
            // 
            objZalvovexButtonBusquedaEmpresa.Clave = false;
            objZalvovexButtonBusquedaEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexButtonBusquedaEmpresa.Location = new System.Drawing.Point(136, 15);
            objZalvovexButtonBusquedaEmpresa.ModificableDiseño = true;
            objZalvovexButtonBusquedaEmpresa.ModificableHabilitado = true;
            objZalvovexButtonBusquedaEmpresa.ModificableVisible = true;
            objZalvovexButtonBusquedaEmpresa.Name = "objZalvovexButtonBusquedaEmpresa";
            objZalvovexButtonBusquedaEmpresa.ZalvovexVisible = true;
            objZalvovexButtonBusquedaEmpresa.Size = new System.Drawing.Size(24, 21);
            objZalvovexButtonBusquedaEmpresa.SoloLectura = false;
            objZalvovexButtonBusquedaEmpresa.TabIndex = 2;
            objZalvovexButtonBusquedaEmpresa.TabStop = false;
            objZalvovexButtonBusquedaEmpresa.Text = "B";
            objZalvovexButtonBusquedaEmpresa.Click += new System.EventHandler(objZalvovexButtonBusquedaEmpresa_Click);
            // 
            // errorProviderCabecera
            // 
            errorProviderCabecera.ContainerControl = this;
            // 
            // FacturaGlobalBoundForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(907, 621);
            Controls.Add(zalvovexGroupBox2);
            Controls.Add(objZalvovexBtnNuevo);
            Controls.Add(zalvovexGroupBox1);
            Controls.Add(zalvovexTabControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FacturaGlobalBoundForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Facturas Globales Compras";
            ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(objZalvovexWinGridDetalle)).EndInit();
            ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(objZalvovexWinGridVtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zalvovexTabControl1)).EndInit();
            zalvovexTabControl1.ResumeLayout(false);
            zalvovexGroupBox1.ResumeLayout(false);
            zalvovexGroupBox2.ResumeLayout(false);
            zalvovexGroupBox3.ResumeLayout(false);
            zalvovexGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeEditorFechaCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexNumericEditorValorCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDescripcionMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDescripcionFPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorFPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNumeroFactura)).EndInit();
            objZalvovexGroupBoxFactura.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDescripcionProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNombreProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorNif)).EndInit();
            objZalvovexGroupBoxContrato.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodigoEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(errorProviderCabecera)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Save button; BloqueoFactura disables it when the typed key already exists.
        /// </summary>
        private ZalvovexButton objZalvovexBtnGuardar;
        private ZalvovexButton objZalvovexBtnCalcelar;
        private ZalvovexButton objZalvovexBtnNuevo;
        private ZalvovexTabControl zalvovexTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// Lines grid, wrapped by objUltraGridManagerDetalle.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridDetalle;
        /// <summary>
        /// Due-dates grid, wrapped by objUltraGridManagerVtos.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridVtos;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexGroupBox objZalvovexGroupBoxFactura;
        private ZalvovexTextEditor objZalvovexTextEditorDireccion;
        private ZalvovexLabel objZalvovexLabelDireccion;
        private ZalvovexTextEditor objZalvovexTextEditorPostal;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionProvincia;
        private ZalvovexLabel objZalvovexLabelPostal;
        private ZalvovexTextEditor objZalvovexTextEditorNombreProveedor;
        private ZalvovexButton objZalvovexButtonBusquedaProveedores;
        private ZalvovexLabel objZalvovexLabelProveedor;
        private ZalvovexLabel objZalvovexLabelNif;
        private ZalvovexTextEditor objZalvovexTextEditorNif;
        private ZalvovexGroupBox objZalvovexGroupBoxContrato;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        /// <summary>
        /// Company code; its Leave handler refreshes the company and then checks for a duplicate.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditorCodigoEmpresa;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexButton objZalvovexButtonBusquedaEmpresa;
        private ZalvovexGroupBox zalvovexGroupBox3;
        private ZalvovexLabel objZalvovexLabelFecha;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        /// <summary>
        /// Invoice number, up to 30 characters; disabled in the editing constructor and by
        /// DeshabilitarCamposClaves.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditorNumeroFactura;
        private ZalvovexLabel objZalvovexLabelNumero;
        private ZalvovexButton objZalvovexButtonFPago;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionFPago;
        private ZalvovexTextEditor objZalvovexTextEditorFPago;
        private ZalvovexLabel objZalvovexLabelFormaPago;
        private ZalvovexButton objZalvovexButtonBusquedaMoneda;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionMoneda;
        private ZalvovexTextEditor objZalvovexTextEditorMoneda;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexLabel objZalvovexLabelTotal;
        private ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexTextEditor objZalvovexTextEditorPais;
        private ZalvovexLabel zalvovexLabel5;
        /// <summary>
        /// Shows facturaC.TipoCambio, or 1 when no rate was found; disabled for display only.
        /// </summary>
        private ZalvovexNumericEditor objZalvovexNumericEditorValorCambio;
        /// <summary>
        /// Header error icons, cleared per field when its value changes and all at once by
        /// LimpiarErrores.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderCabecera;
        /// <summary>
        /// Shows facturaC.FechaTipoCambio after a successful rate lookup.
        /// </summary>
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaCambio;
        private ZalvovexLabel zalvovexLabel6;
        /// <summary>
        /// Invoice total, edited as Double with the mask nn,nnn,nnn.nn and copied to
        /// facturaC.ImporteOrigen at save.
        /// </summary>
        private ZalvovexMaskedEdit objZalvovexMaskedEditTotal;
        /// <summary>
        /// Provider code kept as text and parsed with int.Parse wherever it is used.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditorCodigoProveedor;
        #endregion << FIN Diseñador >>
    }
}
