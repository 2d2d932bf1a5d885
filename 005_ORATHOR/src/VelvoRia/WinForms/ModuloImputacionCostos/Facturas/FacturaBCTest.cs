/*
 * Hosts a Windows Forms editor for a single purchase or sale invoice, chosen by the bIsCompra
 * flag, with three grids bound through ZalvovexUltraGridManager: the header, the detail lines and
 * the due dates. One constructor builds an empty invoice holding one blank line and one blank due
 * date; the other takes a stored invoice, fills derived header fields and reads its lines and due
 * dates through the lazily created ICore. Cell buttons and list picks open lookup dialogs that
 * write straight into facturaC, facturaV or the row's line. Saving runs key copying, validation
 * with a rate lookup, the tax balance check and due-date regeneration before inserting or updating
 * through the core.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.PresupuestosObra.Obras;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Facturacion;
using VelvoRia.Core.Terceros;
using General = BrariTor;


namespace VelvoRia.WinForms.ModuloImputacionCostos.Facturas
{
    public partial class FacturaBCTest : Form
    {
        // String que indica un Nulo para los datos de un recurso Genexus
        private const String NULO_GX = " ";

        /// <summary>
        /// Cached core instance. Only getCore assigns it, on first use, so the grid managers,
        /// lookups and save logic all work through that one instance once it exists.
        /// </summary>
        private ICore core = null;

        // Bool que indica  el modo del form: Alta de factura o modificación de factura ya existente
        private bool ALTA;

        //Variable para almacenar el color de la empresa
        private Color colorEmp;

        /// <summary>
        /// Gestores de los grids
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerEmp = null;
        /// <summary>
        /// Detail-line grid manager, built by InicializarGridDetalleVenta or
        /// InicializarGridDetalleCompra. The save handler reads its HasModifiedData and ends its
        /// edit mode, and GridDet_AfterCellListCloseUp and GridDet_AfterCellUpdate refresh its grid
        /// after changing line objects.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerDetalle = null;
        /// <summary>
        /// Due-date grid manager. The save handler does not look at its modified state, because
        /// every column after the first is read-only and GenerarVencimientos rebuilds the due dates
        /// on each save.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerVtos = null;

        #region Contenedor y Factura de Venta
        // Container y objeto de tipo factura de venta
         BusinessContainer<FacturaDeVenta> bcFacturasV;
         /// <summary>
         /// Sale invoice handled by the form. It is added as the only item of bcFacturasV, which
         /// feeds the header grid, while the lookup handlers, validation and save read and write it
         /// directly. It stays null when the form works on a purchase invoice.
         /// </summary>
         FacturaDeVenta facturaV;
         #endregion

        #region Contenedor y Factura de Compra
        // Container y objeto de tipo factura de compra
         BusinessContainer<FacturaDeCompra> bcFacturasC;
         /// <summary>
         /// Purchase invoice handled by the form, added as the only item of bcFacturasC for the
         /// header grid. It stays null when the form works on a sale invoice.
         /// </summary>
         FacturaDeCompra facturaC;
        #endregion

        /// <summary>
        /// Selects purchase (true) or sale (false) handling in every branch of the form. Both
        /// constructors overwrite this initial value from their bIsCompra argument before anything
        /// reads it.
        /// </summary>
        private bool esCompra = true;

        /// <summary>
        /// En caso de nueva creación de factura
        /// </summary>
         public FacturaBCTest(bool bIsCompra)
         {
             // ALTA marks a new invoice. The grid setup methods use it to make the header key
             // columns editable, with lookup buttons, and to keep line deletion enabled.
             ALTA = true;
             esCompra = bIsCompra;

             // Both branches create the containers, seed one empty line and one empty due date so
             // the detail and due-date grids start with a row, and add the invoice to its
             // container, all before the grids are bound.
             if (esCompra)
             {
                 facturaC = new FacturaDeCompra();
                 this.bcFacturasC = new BusinessContainer<FacturaDeCompra>();
                 // Lines and Vencimientos get fresh containers here because a new invoice has
                 // nothing stored to read them from.
                 this.facturaC.Lineas = new BusinessContainer<FacturaDeCompraLinea>();
                 this.facturaC.Vencimientos = new BusinessContainer<FacturaDeCompraVencimiento>();
                 FacturaDeCompraLinea linea = new FacturaDeCompraLinea();
                 this.facturaC.Lineas.Add(linea);

                 FacturaDeCompraVencimiento venc = new FacturaDeCompraVencimiento();
                 facturaC.Vencimientos.Add(venc);

                 // The header grid is bound to bcFacturasC, not to the invoice, so the invoice
                 // must be in the container before InicializarGridCabezalCompra calls SetSource.
                 this.bcFacturasC.Add(this.facturaC);

                 // InitializeComponent must run before the grid setup calls, because each one
                 // wraps a designer-created grid control that does not exist until then.
                 InitializeComponent();

                 // Each of the three calls replaces its manager field and hooks its events. They
                 // depend on facturaC, its Lineas and its Vencimientos being assigned above.
                 InicializarGridCabezalCompra();
                 InicializarGridDetalleCompra();
                 InicializarGridVencimientosCompra();
             }
             else
             {
                 // The sale branch mirrors the purchase branch with the sale types, and its grid
                 // setup binds to bcFacturasV, facturaV.Lineas and facturaV.Vencimientos.
                 facturaV = new FacturaDeVenta();
                 this.bcFacturasV = new BusinessContainer<FacturaDeVenta>();
                this.facturaV.Lineas = new BusinessContainer<FacturaDeVentaLinea>();
                this.facturaV.Vencimientos = new BusinessContainer<FacturaDeVentaVencimiento>();
                FacturaDeVentaLinea linea = new FacturaDeVentaLinea();
                this.facturaV.Lineas.Add(linea);

                FacturaDeVentaVencimiento venc = new FacturaDeVentaVencimiento();
                facturaV.Vencimientos.Add(venc);

                // Adding the invoice to bcFacturasV before InicializarGridCabezalVenta gives the
                // header grid its single row.
                this.bcFacturasV.Add(this.facturaV);

                InitializeComponent();

                InicializarGridCabezalVenta();
                InicializarGridDetalleVenta();
                InicializarGridVencimientosVenta();
            }       
        }

        /// <summary>
        /// En caso de modificación de factura ya existente
        /// </summary>
        public FacturaBCTest(BusinessObject facturaSel,bool bIsCompra)
        {
            // This constructor never assigns ALTA, so it keeps the bool default of false. Every
            // grid is set up in edit layout: key columns read-only and line deletion disabled.
            // getCore also creates the shared core here, before any lookup needs it.
            getCore();
            esCompra = bIsCompra;

            // InitializeComponent runs before either branch, so the designer grids exist before
            // the grid managers are created below.
            InitializeComponent();                        

            if (esCompra)
            {
                this.bcFacturasC = new BusinessContainer<FacturaDeCompra>();
                // The cast throws InvalidCastException if the selected object is not a
                // FacturaDeCompra, so callers must pass an object that matches bIsCompra.
                this.facturaC = (FacturaDeCompra)facturaSel;

                // Derived header fields are completed from the stored codes before the lines and
                // due dates are read. These are the company name and legal currency, the colour,
                // and the payment and currency descriptions.
                CompletarDatosFactura();

                // Lines and due dates are read through the core for this invoice and replace
                // whatever collections the passed object held.
                this.facturaC.Lineas = getCore().readFacturaDeCompraLineas(this.facturaC);
                this.facturaC.Vencimientos = getCore().readFacturaDeCompraVencimientos(this.facturaC);

                this.bcFacturasC.Add(this.facturaC);

                InicializarGridCabezalCompra();
                InicializarGridDetalleCompra();
                InicializarGridVencimientosCompra();
            }
            else
            {
                this.bcFacturasV = new BusinessContainer<FacturaDeVenta>();
                // Same cast rule as the purchase branch: the selected object must be a
                // FacturaDeVenta, or the cast throws.
                this.facturaV = (FacturaDeVenta)facturaSel;

                // For sale invoices CompletarDatosFactura only fills MonedaLegal, which the rate
                // calculations compare with the origin currency.
                CompletarDatosFactura();

                // Sale lines and due dates are read through the core before the invoice goes into
                // its container and the grids are bound.
                this.facturaV.Lineas = getCore().readFacturaDeVentaLineas(this.facturaV);
                this.facturaV.Vencimientos = getCore().readFacturaDeVentaVencimientos(this.facturaV);

                this.bcFacturasV.Add(this.facturaV);

                InicializarGridCabezalVenta();
                InicializarGridDetalleVenta();           
                InicializarGridVencimientosVenta();
            }              
        }

        #region Método para inicializar el grid Estructura de Venta
        /// <summary>
        /// Builds the sale header grid. One StructColumnInfo variable is reused for every column,
        /// so each setting stays in force for later columns until reset. For example, with ALTA
        /// true, Serie keeps EditButton = true from Empresa. In edit mode NroFactura keeps ReadOnly
        /// = true from Empresa and Serie.
        /// </summary>
        private void InicializarGridCabezalVenta()
        {
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            objUltraGridManagerEmp = new ZalvovexUltraGridManager(this.objZalvovexWinGridEmp);            
            // Cells that raise ManagedClickCellButton go to the shared lookup handler, which
            // switches on the column key.
            objUltraGridManagerEmp.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            // AfterCellUpdate is hooked on the raw grid, so editing ImpTotalMOrigen triggers
            // conversion to the legal currency at once.
            objUltraGridManagerEmp.Grid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridEmp_AfterCellUpdate);          
            // A lock conflict only shows a message. Nothing is closed or undone.
            objUltraGridManagerEmp.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);

            objStructColumnInfo.BandName = "FacturaDeVenta";
            objStructColumnInfo.ColHAlignment = ColHAlignment.Default;
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = false;

            // Starting with Empresa as read-only means that, in edit mode, every later column
            // stays read-only until one sets ReadOnly = false.
            objStructColumnInfo.ColumnName = "Empresa";
            objStructColumnInfo.ColumnCaption = "Cód. Emp";
            objStructColumnInfo.ReadOnly = true;
            // The company can only be picked on a new invoice. Empresa is one of the three values
            // existsFacturaDeVenta uses to find the stored invoice on save.
            if (ALTA)
            {
                objStructColumnInfo.ReadOnly = false;
                objStructColumnInfo.EditButton = true;
                objStructColumnInfo.RaiseManagedClickCellButton = true;
            }
            objStructColumnInfo.Width = 50;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Serie";
            objStructColumnInfo.ColumnCaption = "Serie";
            // Serie gets the cell-button event only when ALTA is true. Its lookup also proposes
            // NroFactura.
            if (ALTA)
            {
                objStructColumnInfo.ReadOnly = false;
                objStructColumnInfo.RaiseManagedClickCellButton = true;
            }
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "NroFactura";
            objStructColumnInfo.ColumnCaption = "Número Factura";
            if (ALTA)
            {
                objStructColumnInfo.ReadOnly = false;
            }            
            // EditButton is cleared so NroFactura does not inherit the button from Serie in
            // new-invoice mode.
            objStructColumnInfo.EditButton = false;
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // CodDelegacion is editable in both modes. Its lookup is filtered by facturaV.Empresa,
            // so the company should be chosen first.
            objStructColumnInfo.ColumnName = "CodDelegacion";
            objStructColumnInfo.ColumnCaption = "Delegacion";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 60;
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.RaiseManagedClickCellButton = true;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Fecha";
            objStructColumnInfo.ColumnCaption = "Fecha Factura";
            objStructColumnInfo.EditButton = false;
            // ReadOnly is reset to true here because CodDelegacion left it false. The date then
            // becomes editable only for a new invoice.
            objStructColumnInfo.ReadOnly = true;
            if (ALTA)
            {
                objStructColumnInfo.ReadOnly = false;
            }
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // FormaPago is editable in both modes. Its code is required by ValidarCambios and
            // drives GenerarVencimientos on save.
            objStructColumnInfo.ColumnName = "FormaPago";
            objStructColumnInfo.ColumnCaption = "Forma de Pago";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 60;
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.RaiseManagedClickCellButton = true;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // Picking a currency through this button also recomputes the exchange rate and the
            // converted line bases.
            objStructColumnInfo.ColumnName = "MonedaOrigen";
            objStructColumnInfo.ColumnCaption = "Moneda";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 60;
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.RaiseManagedClickCellButton = true;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // ImpTipoCambio and FechaTipoCambio inherit ReadOnly = false and
            // RaiseManagedClickCellButton = true from MonedaOrigen, but show no button. The rate
            // calculation overwrites them when the currency or total changes.
            objStructColumnInfo.ColumnName = "ImpTipoCambio";
            objStructColumnInfo.ColumnCaption = "Tipo de Cambio";
            objStructColumnInfo.Width = 60;
            objStructColumnInfo.EditButton = false;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "FechaTipoCambio";
            objStructColumnInfo.ColumnCaption = "Fecha T. de Cambio";
            objStructColumnInfo.Width = 80;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpTotalMOrigen";
            objStructColumnInfo.ColumnCaption = "Total Factura";
            // Editing this total fires GridEmp_AfterCellUpdate, which converts the total or
            // recomputes the line amounts.
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 100;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // Autosave is off, so edits stay in memory until objZalvovexBtnGuardar_Click writes
            // them through the core.
            objUltraGridManagerEmp.Autosave = false;
            objUltraGridManagerEmp.UseFixedAddRowFeature = false;

            // SetSource gets the container rather than the invoice, so the header grid shows its
            // one row.
            objUltraGridManagerEmp.SetSource(bcFacturasV);

            // The manager gets the shared core before Start, the same order every grid setup in
            // this form follows.
            objUltraGridManagerEmp.CoreAccess = getCore();

            objUltraGridManagerEmp.Start();

        }
        #endregion

        #region Método para inicializar el grid Estructura de Compra
        /// <summary>
        /// Purchase counterpart of InicializarGridCabezalVenta. It adds a read-only description
        /// column beside each code and the supplier's identity and address, and it reuses one
        /// StructColumnInfo so settings carry from column to column.
        /// </summary>
        private void InicializarGridCabezalCompra()
        {
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            objUltraGridManagerEmp = new ZalvovexUltraGridManager(this.objZalvovexWinGridEmp);
            objUltraGridManagerEmp.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            objUltraGridManagerEmp.Grid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridEmp_AfterCellUpdate);
            objUltraGridManagerEmp.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);

            objStructColumnInfo.BandName = "FacturaDeCompra";
            objStructColumnInfo.ColHAlignment = ColHAlignment.Default;
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = false;

            objStructColumnInfo.ColumnName = "Empresa";
            objStructColumnInfo.ColumnCaption = "Cód. Emp";
            // In edit mode this ReadOnly = true carries into DescEmpresa and NroFactura, keeping
            // the purchase key fixed once stored.
            objStructColumnInfo.ReadOnly = true;
            if (ALTA)
            {
                objStructColumnInfo.ReadOnly = false;
                objStructColumnInfo.EditButton = true;
                objStructColumnInfo.RaiseManagedClickCellButton = true;
            }
            objStructColumnInfo.Width = 50;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // DescEmpresa is filled by the company lookup and CompletarDatosFactura, never typed.
            // In new-invoice mode it still carries EditButton from Empresa until NroFactura resets
            // it.
            objStructColumnInfo.ColumnName = "DescEmpresa";
            objStructColumnInfo.ColumnCaption = "Nombre Empresa";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "NroFactura";
            objStructColumnInfo.ColumnCaption = "Número Factura";
            if (ALTA)
            {
                objStructColumnInfo.ReadOnly = false;
            }
            objStructColumnInfo.EditButton = false;
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // FechaFactura is part of the purchase key used by existsFacturaDeCompra, so it is
            // editable only while ALTA is true.
            objStructColumnInfo.ColumnName = "FechaFactura";
            objStructColumnInfo.ColumnCaption = "Fecha Factura";
            objStructColumnInfo.EditButton = false;
            objStructColumnInfo.ReadOnly = true;
            if (ALTA)
            {
                objStructColumnInfo.ReadOnly = false;
            }
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "FormaPago";
            objStructColumnInfo.ColumnCaption = "Forma de Pago";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 60;
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.RaiseManagedClickCellButton = true;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // DescFormaPago is reread through the core whenever a payment method is picked, so it
            // is read-only.
            objStructColumnInfo.ColumnName = "DescFormaPago";
            objStructColumnInfo.ColumnCaption = "Descripcion Pago";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.EditButton = false;
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "MonedaOrigen";
            objStructColumnInfo.ColumnCaption = "Moneda";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 60;
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.RaiseManagedClickCellButton = true;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "DescMonedaOri";
            objStructColumnInfo.ColumnCaption = "Descripcion Moneda";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.EditButton = false;
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // TipoCambio and FechaTipoCambio keep ReadOnly = true and EditButton = false from
            // DescMonedaOri, so the purchase rate comes only from the rate calculation.
            objStructColumnInfo.ColumnName = "TipoCambio";
            objStructColumnInfo.ColumnCaption = "Tipo de Cambio";
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "FechaTipoCambio";
            objStructColumnInfo.ColumnCaption = "Fecha T. de Cambio";
            objStructColumnInfo.Width = 80;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // CodProveedor is editable in both modes. Its lookup fills the supplier columns that
            // follow and the origin currency.
            objStructColumnInfo.ColumnName = "CodProveedor";
            objStructColumnInfo.ColumnCaption = "Proveedor";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 60;
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.RaiseManagedClickCellButton = true;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "NomProveedor";
            objStructColumnInfo.ColumnCaption = "Nombre Proveedor";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.EditButton = false;
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            // NIF, Direccion, Provincia and Pais inherit ReadOnly = true from NomProveedor and are
            // filled only by the supplier lookup.
            objStructColumnInfo.ColumnName = "NIF";
            objStructColumnInfo.ColumnCaption = "NIF";
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Direccion";
            objStructColumnInfo.ColumnCaption = "Dirección";
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);


            objStructColumnInfo.ColumnName = "Provincia";
            objStructColumnInfo.ColumnCaption = "Provincia";
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Pais";
            objStructColumnInfo.ColumnCaption = "Pais";
            objStructColumnInfo.Width = 60;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);


            // ImporteOrigen is the entered total. Editing it runs the purchase branch of
            // GridEmp_AfterCellUpdate, and ValidarCambios rejects it when zero.
            objStructColumnInfo.ColumnName = "ImporteOrigen";
            objStructColumnInfo.ColumnCaption = "Total Factura";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 100;
            objUltraGridManagerEmp.AddVisibleColumn(objStructColumnInfo);

            objUltraGridManagerEmp.Autosave = false;
            objUltraGridManagerEmp.UseFixedAddRowFeature = false;

            // As in the sale header, the grid is bound to the container that holds the single
            // purchase invoice.
            objUltraGridManagerEmp.SetSource(bcFacturasC);

            objUltraGridManagerEmp.CoreAccess = getCore();

            objUltraGridManagerEmp.Start();

        }
        #endregion
        
        #region Gestión de eventos del grid de cabezal de Factura

        /// <summary>
        /// Reacts to edits of the header total. The column key picks the invoice type, since
        /// ImpTotalMOrigen is only a sale header column and ImporteOrigen only a purchase one. With
        /// equal currencies the legal total copies the entered one. Otherwise the core recomputes
        /// the rate, and only on success each line gets origin base times rate, e.g. 200 at 1.25
        /// gives 250.
        /// </summary>
        private void GridEmp_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key.Equals("ImpTotalMOrigen"))
            {
                if (facturaV.MonedaOrigen.Equals(facturaV.MonedaLegal))
                {
                    facturaV.ImpTotalMConver = facturaV.ImpTotalMOrigen;
                }
                else
                {
                   // A false result from ObtenerImporteTipoCambioFactura leaves the line amounts
                   // as they were.
                   if (getCore().ObtenerImporteTipoCambioFactura(this.facturaV))
                   {
                       foreach (FacturaDeVentaLinea linea in facturaV.Lineas )
                       {
                           linea.ImpBIMConvertida = linea.ImpBIMOrigen * facturaV.ImpTipoCambio;
                       }                       
                   }
                }
            }

            if (e.Cell.Column.Key.Equals("ImporteOrigen"))
            {
                // The same-currency check compares the codes set by the company and currency
                // lookups. MonedaLegal comes from the chosen company.
                if (facturaC.MonedaOrigen.Equals(facturaC.MonedaLegal))
                {
                    facturaC.ImporteLegal = facturaC.ImporteOrigen;
                }
                else
                {
                    if (getCore().ObtenerImporteTipoCambioFactura(this.facturaC))
                    {
                        foreach (FacturaDeCompraLinea linea in facturaC.Lineas)
                        {
                            linea.BaseImponible = linea.BaseImpOrigen * facturaC.TipoCambio;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Raised by any of the three grid managers when the invoice record is locked elsewhere.
        /// The user is told with an exclamation box and the form keeps running.
        /// </summary>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a la factura",
                "Información:",
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK,
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Exclamation);
        }
        /// <summary>
        /// Shared cell-button handler for the header and detail grids. It switches on the column
        /// key, opens the matching lookup dialog and writes the choice into facturaC, facturaV or
        /// the row's line object. The header and detail grids of each type expose different
        /// columns, so each key comes only from the grid and mode that define it.
        /// </summary>
        private void objUltraGridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            if (e.BaseEvent.Cell != null)
            {
                // Only a lock result of Success or Already lets the lookup open. Any other result,
                // like a null cell, ignores the click.
                if ((e.LockingResult == Utils.Enums.LockingResult.Success) || (e.LockingResult == Utils.Enums.LockingResult.Already))
                {
                    switch (e.BaseEvent.Cell.Column.Key)
                    {
                        case "Empresa":
                            {
                                #region Catálogo de Empresas
                                // Each lookup dialog is created in a using block, so it is
                                // disposed after it closes whatever the result. A cancelled dialog
                                // changes nothing.
                                using (EmpresasSearchBoundForm frmEmp = new EmpresasSearchBoundForm(General.DatosUserGeneral.Nombre))
                                {

                                    if (frmEmp.ShowDialog() == DialogResult.OK)
                                    {
                                        // Se recupera la empresa seleccionada										
                                        EmpresaBCtl empresa = (EmpresaBCtl)frmEmp.getSelectedObject();
                                        if (empresa != null)
                                        {
                                            // Color.FromArgb throws for components above 255, so
                                            // the company colour is applied only when all three
                                            // are under 256.
                                            if ((empresa.Rojo < 256) && (empresa.Verde < 256) && (empresa.Azul < 256))
                                            {
                                                // Only the clicked cell's background changes.
                                                // colorEmp is not updated here.
                                                e.BaseEvent.Cell.Appearance.BackColor = Color.FromArgb(empresa.Rojo, empresa.Verde, empresa.Azul);
                                            }

                                            // Both branches set Empresa and MonedaLegal, which
                                            // later rate calculations compare with the origin
                                            // currency. Only the purchase branch fills
                                            // DescEmpresa.
                                            if (esCompra)
                                            {
                                                this.facturaC.Empresa = empresa.CodEmpresa;
                                                this.facturaC.DescEmpresa = empresa.Denominacion;
                                                this.facturaC.MonedaLegal = empresa.MonedaLegal;
                                            }
                                            else
                                            {
                                                this.facturaV.Empresa = empresa.CodEmpresa;
                                                this.facturaV.MonedaLegal = empresa.MonedaLegal;
                                            }

                                        }
                                    }
                                }
                                #endregion
                                break;
                            }
                        case "CodDelegacion":
                            {
                                #region Catálogo de Delegaciones
                                // The delegation list is filtered by facturaV.Empresa, so it
                                // depends on the company being chosen first.
                                using (DelegacionSearchBoundForm frmDel = new DelegacionSearchBoundForm(this.facturaV.Empresa))
                                {

                                    if (frmDel.ShowDialog() == DialogResult.OK)
                                    {
                                        // Se recupera la delegación seleccionada										
                                        Delegacion del = (Delegacion)frmDel.getSelectedObject();
                                        if (del != null)
                                        {
                                            this.facturaV.CodDelegacion = del.Codigo;                                            
                                        }
                                    }
                                }
                                #endregion
                                break;
                            }
                        case "Serie":
                            {
                                #region Catálogo de Series
                                // Series are listed per company too, using facturaV.Empresa.
                                using (SerieSearchBoundForm frmSer = new SerieSearchBoundForm(this.facturaV.Empresa))
                                {
                                    if (frmSer.ShowDialog() == DialogResult.OK)
                                    {
                                        // Se recupera la serie seleccionada										
                                        Serie ser = (Serie)frmSer.getSelectedObject();
                                        if (ser != null)
                                        {
                                            this.facturaV.Serie = ser.SerieLibre;
                                            // The invoice number is proposed as the series'
                                            // CantFacturas plus one, e.g. 41 gives 42. Nothing
                                            // here increments the series count.
                                            this.facturaV.NroFactura = ser.CantFacturas+ 1;
                                        }
                                    }
                                }
                                #endregion
                                break;
                            }
                        case "FormaPago":
                            {
                                #region Catálogo de Formas de Pago
                                using (FormaDePagoSearchBoundForm frmFp = new FormaDePagoSearchBoundForm())
                                {
                                    if (frmFp.ShowDialog() == DialogResult.OK)
                                    {
                                        // Se recupera la forma de pago seleccionada										
                                        FormaDePago fp = (FormaDePago)frmFp.getSelectedObject();
                                        if (fp != null)
                                        {
                                            if (esCompra)
                                            {
                                                this.facturaC.FormaPago = fp.Codigo;
                                                // The purchase header shows DescFormaPago, so it is
                                                // read through the core from the chosen code.
                                                this.facturaC.DescFormaPago = getCore().readFormaDePago(facturaC.FormaPago).Descripcion;
                                            }
                                            else
                                            {
                                                this.facturaV.FormaPago = fp.Codigo;
                                            }                                            
                                        }
                                    }
                                }
                                #endregion
                                break;
                            }
                        case "MonedaOrigen":
                            {
                                #region Catálogo de Monedas
                                using (MonedaSearchBoundForm frmMon = new MonedaSearchBoundForm())
                                {
                                    if (frmMon.ShowDialog() == DialogResult.OK)
                                    {
                                        // Se recupera la moneda seleccionada										
                                        Moneda mon = (Moneda)frmMon.getSelectedObject();
                                        if (mon != null)
                                        {
                                            // Only the purchase header has a DescMonedaOri column,
                                            // so the sale branch sets just the code.
                                            if (esCompra)
                                            {
                                                this.facturaC.MonedaOrigen = mon.Codigo;
                                                this.facturaC.DescMonedaOri = mon.Descripcion;
                                            }
                                            else
                                            {
                                                this.facturaV.MonedaOrigen = mon.Codigo;
                                            }

                                            // After a currency change the rate is recomputed at
                                            // once and each line's converted base is refreshed.
                                            // This is the same conversion GridEmp_AfterCellUpdate
                                            // applies when the total changes.
                                            if (esCompra)
                                            {
                                                if (getCore().ObtenerImporteTipoCambioFactura(this.facturaC))
                                                {
                                                    foreach (FacturaDeCompraLinea linea in facturaC.Lineas)
                                                    {
                                                        linea.BaseImponible = linea.BaseImpOrigen * facturaC.TipoCambio;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (getCore().ObtenerImporteTipoCambioFactura(this.facturaV))
                                                {
                                                    foreach (FacturaDeVentaLinea linea in facturaV.Lineas)
                                                    {
                                                        linea.ImpBIMConvertida = linea.ImpBIMOrigen * facturaV.ImpTipoCambio;
                                                    }
                                                }
                                            }                                                
                                        }
                                    }
                                }
                                #endregion
                                break;
                            }
                        case "TipoIva":
                            {
                                #region Catálogo IVA
                                using (TipoIvaSearchBoundForm frmTipIva = new TipoIvaSearchBoundForm())
                                {
                                    if (frmTipIva.ShowDialog() == DialogResult.OK)
                                    {
                                        // Se recupera el tipo de IVA seleccionado										
                                        TipoIva tipoIva = (TipoIva)frmTipIva.getSelectedObject();
                                        if (tipoIva != null)
                                        {
                                            // The detail row's bound object is the line itself.
                                            // The cast to a sale line holds because TipoIva exists
                                            // only in the sale detail grid.
                                            FacturaDeVentaLinea linea = (FacturaDeVentaLinea)e.BaseEvent.Cell.Row.ListObject;
                                            linea.TipoIva = tipoIva.Codigo;                                            
                                        }
                                    }
                                }
                                #endregion

                                break;
                            }
                        case "CodIva":
                            {
                                #region Catálogo IVA
                                using (TipoIvaSearchBoundForm frmTipIva = new TipoIvaSearchBoundForm())
                                {
                                    if (frmTipIva.ShowDialog() == DialogResult.OK)
                                    {
                                        // Se recupera el tipo de IVA seleccionado										
                                        TipoIva tipoIva = (TipoIva)frmTipIva.getSelectedObject();
                                        if (tipoIva != null)
                                        {
                                            // CodIva exists only in the purchase detail grid, so
                                            // the row object is cast to a purchase line. Its code
                                            // is read by ValidarCambios and ControlarDescuadre.
                                            FacturaDeCompraLinea linea = (FacturaDeCompraLinea)e.BaseEvent.Cell.Row.ListObject;
                                            linea.CodIva = tipoIva.Codigo;
                                        }
                                    }
                                }
                                #endregion

                                break;
                            }
                        case "CodProveedor":
                            {
                                #region Catalogo de Proveedores
                                using (ProveedoresSearchBoundForm frmProv = new ProveedoresSearchBoundForm())
                                {

                                    if (frmProv.ShowDialog() == DialogResult.OK)
                                    {
                                        // Se recupera el proveedor seleccionado										
                                        ProveedorBCtl prov = (ProveedorBCtl)frmProv.getSelectedObject();

                                        if (prov != null)
                                        {
                                            // Copies the supplier's identity and address onto the
                                            // purchase header and takes the supplier's legal
                                            // currency as the invoice's origin currency. Unlike
                                            // the currency lookup, this path does not recompute
                                            // the exchange rate.
                                            facturaC.CodProveedor = prov.Codigo;
                                            facturaC.NomProveedor = prov.NombreCompleto;
                                            facturaC.NIF = prov.Dni;
                                            facturaC.Direccion = prov.Direccion;
                                            facturaC.CodPostal= prov.CodPostal;
                                            facturaC.CodigoPostal = prov.CodigoPostal;
                                            facturaC.Provincia = prov.Provincia;
                                            facturaC.Pais = prov.Pais;
                                            facturaC.MonedaOrigen = prov.MonedaLegal;                                           

                                        }
                                    }
                                }
                                #endregion

                                break;
                            }
                    }//fin switch
                }
            }//fin if cell

        }        
        #endregion
        #region Métodos para crear grid Detalle de Factura (Venta y Compra)

        /// <summary>
        /// Builds the sale detail grid over facturaV.Lineas. InitializeRow numbers the rows,
        /// AfterCellListCloseUp handles the imputation choice, and the shared cell-button handler
        /// serves the I.V.A. lookup. Settings carry between columns through the reused
        /// StructColumnInfo.
        /// </summary>
        private void InicializarGridDetalleVenta()
        {
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            objUltraGridManagerDetalle = new ZalvovexUltraGridManager(this.objZalvovexWinGridDetalle);
            objUltraGridManagerDetalle.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            objUltraGridManagerDetalle.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objUltraGridManagerDetalle.Grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridDet_InitializeRow);
            objUltraGridManagerDetalle.Grid.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridDet_AfterCellListCloseUp);

            objStructColumnInfo.BandName = "FacturaDeVentaLinea";
            objStructColumnInfo.ColHAlignment = ColHAlignment.Default;
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = false;

            objStructColumnInfo.ColumnName = "CodLinea";
            objStructColumnInfo.ColumnCaption = "Linea";
            // CodLinea is read-only because GridDet_InitializeRow writes the row position into it.
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.Width = 50;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpBIMOrigen";
            objStructColumnInfo.ColumnCaption = "Importe";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 100;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            //LISTA DE TIPOS DE IMPUTACIÓN
            Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();
            // The value list maps stored codes to display texts: OB shows Obra, GP shows Gasto de
            // Personal, and a single space shows blank. GridDet_AfterCellListCloseUp switches on
            // the displayed text, so renaming a text needs its case label changed too.
            list.ValueListItems.Add("OB", "Obra");
            list.ValueListItems.Add("GP", "Gasto de Personal");
            list.ValueListItems.Add(" ", string.Empty);

            objStructColumnInfo.ColumnName = "CentroCosto";
            objStructColumnInfo.ColumnCaption = "Imputación";
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.Width = 100;
            // CentroCosto inherits ReadOnly = false from ImpBIMOrigen. The list assigned here
            // stays on the reused info until Concepto clears it.
            objStructColumnInfo.ValueList = list;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            // DescCCosto is filled by the imputation dialogs and never typed.
            objStructColumnInfo.ColumnName = "DescCCosto";
            objStructColumnInfo.ColumnCaption = "Código de Imputación";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.EditButton = false;
            objStructColumnInfo.Width = 100;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Concepto";
            objStructColumnInfo.ColumnCaption = "Concepto";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 200;
            // Resetting ValueList to null keeps the imputation list off Concepto and TipoIva.
            objStructColumnInfo.ValueList = null;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "TipoIva";
            objStructColumnInfo.ColumnCaption = "I.V.A.";
            objStructColumnInfo.Width = 60;
            // TipoIva raises the cell-button event, whose handler opens TipoIvaSearchBoundForm and
            // stores the chosen code on the row's line.
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.RaiseManagedClickCellButton = true;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objUltraGridManagerDetalle.Autosave = false;
            objUltraGridManagerDetalle.UseFixedAddRowFeature = false;

            // Lines of a stored invoice cannot be deleted from the grid. For new invoices deletion
            // keeps the manager's own setting.
            if (!ALTA)
            {
                objUltraGridManagerDetalle.DeleteEnabled = false;
            }

            // Lines are bound directly, without a wrapping container like the header.
            objUltraGridManagerDetalle.SetSource(facturaV.Lineas);
            objUltraGridManagerDetalle.CoreAccess = getCore();
            objUltraGridManagerDetalle.Start();
        }

        /// <summary>
        /// Purchase counterpart of InicializarGridDetalleVenta over facturaC.Lineas, with
        /// BaseImpOrigen as the amount and CodIva as the I.V.A. column served by the shared lookup
        /// handler.
        /// </summary>
        private void InicializarGridDetalleCompra()
        {
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            objUltraGridManagerDetalle = new ZalvovexUltraGridManager(this.objZalvovexWinGridDetalle);
            objUltraGridManagerDetalle.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            objUltraGridManagerDetalle.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objUltraGridManagerDetalle.Grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(GridDet_InitializeRow);
            objUltraGridManagerDetalle.Grid.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(GridDet_AfterCellListCloseUp);

            objStructColumnInfo.BandName = "FacturaDeCompraLinea";
            objStructColumnInfo.ColHAlignment = ColHAlignment.Default;
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = false;

            objStructColumnInfo.ColumnName = "CodLinea";
            objStructColumnInfo.ColumnCaption = "Linea";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.Width = 50;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "BaseImpOrigen";
            objStructColumnInfo.ColumnCaption = "Importe";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 100;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            //LISTA DE TIPOS DE IMPUTACIÓN
            Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();
            // Same code-to-text list as the sale grid. GridDet_AfterCellListCloseUp relies on the
            // texts Obra and Gasto de Personal.
            list.ValueListItems.Add("OB", "Obra");
            list.ValueListItems.Add("GP", "Gasto de Personal");
            list.ValueListItems.Add(" ", string.Empty);

            objStructColumnInfo.ColumnName = "CentroCosto";
            objStructColumnInfo.ColumnCaption = "Imputación";
            objStructColumnInfo.EditButton = true;
            objStructColumnInfo.Width = 100;
            objStructColumnInfo.ValueList = list;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "DescCCosto";
            objStructColumnInfo.ColumnCaption = "Código de Imputación";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.EditButton = false;
            objStructColumnInfo.Width = 100;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "Concepto";
            objStructColumnInfo.ColumnCaption = "Concepto";
            objStructColumnInfo.ReadOnly = false;
            objStructColumnInfo.Width = 200;
            objStructColumnInfo.ValueList = null;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CodIva";
            objStructColumnInfo.ColumnCaption = "I.V.A.";
            objStructColumnInfo.Width = 60;
            objStructColumnInfo.EditButton = true;
            // CodIva raises the cell-button event, which maps to the CodIva case of the shared
            // handler.
            objStructColumnInfo.RaiseManagedClickCellButton = true;
            objUltraGridManagerDetalle.AddVisibleColumn(objStructColumnInfo);

            objUltraGridManagerDetalle.Autosave = false;
            objUltraGridManagerDetalle.UseFixedAddRowFeature = false;

            // As in the sale grid, stored invoices cannot lose lines from the grid.
            if (!ALTA)
            {
                objUltraGridManagerDetalle.DeleteEnabled = false;
            }

            objUltraGridManagerDetalle.SetSource(facturaC.Lineas);
            objUltraGridManagerDetalle.CoreAccess = getCore();
            objUltraGridManagerDetalle.Start();
        }
        /// <summary>
        /// Writes the 1-based row position into CodLinea each time the grid initializes a row:
        /// index 0 shows 1, index 2 shows 3. The cell is bound, so line numbers follow grid order
        /// rather than any stored sequence.
        /// </summary>
        private void GridDet_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells["CodLinea"].Value = e.Row.Index + 1;
        }
        
        /// <summary>
        /// For a TipoCCosto edit, rebuilds DescCCosto from the line's imputation fields. With OB it
        /// joins Obra, the budget's TPreCod, Capitulo, Descompuesto, Contrato and Unitario, with
        /// spaces between all but TPreCod and Capitulo. With GP it shows the TrabajadorOrathor's
        /// NombreCompleto, or empty when the core returns none. The row object is cast to a sale
        /// line.
        /// </summary>
        private void GridDet_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            FacturaDeVentaLinea linea = (FacturaDeVentaLinea)e.Cell.Row.ListObject;
            if (e.Cell.Column.Key.Equals("TipoCCosto"))
            {
                if (e.Cell.Value.Equals("OB"))
                {
                    Presupuesto presupuesto = getCore().readObraPres(linea.Obra);
                    string sTipoPresod = presupuesto.TPreCod;
                    linea.DescCCosto = linea.Obra + " " +
                        sTipoPresod +
                        linea.Capitulo + " " +
                        linea.Descompuesto + " " +
                        linea.Contrato + " " +
                        linea.Unitario;
                }
                if (e.Cell.Value.Equals("GP"))
                {
                    TrabajadorOrathor trabajador = getCore().readTrabajadorOrathor(linea.GPTrabajador);
                    if (trabajador != null)
                    {
                        linea.DescCCosto = trabajador.NombreCompleto;
                    }
                    else
                    {
                        linea.DescCCosto = string.Empty;
                    }
                }
                // Refresh repaints the detail grid so the DescCCosto set on the object shows.
                objUltraGridManagerDetalle.Grid.Refresh();

            }
        }

        #endregion
        #region Métodos para crear grid de vencimientos
        /// <summary>
        /// Builds the sale due-date grid. Every column after CodLinea inherits ReadOnly = true, so
        /// due dates are display-only and only GenerarVencimientos changes them. There is no
        /// cell-button handler here, only the lock-conflict message.
        /// </summary>
        private void InicializarGridVencimientosVenta()
        {
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            objUltraGridManagerVtos = new ZalvovexUltraGridManager(this.objZalvovexWinGridVtos);
            objUltraGridManagerVtos.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);

            objStructColumnInfo.BandName = "FacturaDeVentaVencimiento";
            objStructColumnInfo.ColHAlignment = ColHAlignment.Default;
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = false;

            objStructColumnInfo.ColumnName = "CodLinea";
            objStructColumnInfo.ColumnCaption = "Número";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.Width = 50;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "FechaVencimiento";
            objStructColumnInfo.ColumnCaption = "Fecha";
            objStructColumnInfo.Width = 100;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpMOrigen";
            objStructColumnInfo.ColumnCaption = "Importe";
            objStructColumnInfo.Width = 100;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "TipoRecibo";
            objStructColumnInfo.ColumnCaption = "Tipo";
            objStructColumnInfo.Width = 100;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ReciboRetencion";
            objStructColumnInfo.ColumnCaption = "Retencion";
            objStructColumnInfo.Width = 50;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);


            objUltraGridManagerVtos.Autosave = false;
            objUltraGridManagerVtos.UseFixedAddRowFeature = false;

            // Bound straight to facturaV.Vencimientos. GenerarVencimientos clears and refills that
            // container on save.
            objUltraGridManagerVtos.SetSource(this.facturaV.Vencimientos);
            objUltraGridManagerVtos.CoreAccess = getCore();
            objUltraGridManagerVtos.Start();
        }

        /// <summary>
        /// Purchase counterpart of InicializarGridVencimientosVenta. Numero starts the column set
        /// with ReadOnly = true, which all later columns keep.
        /// </summary>
        private void InicializarGridVencimientosCompra()
        {
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            objUltraGridManagerVtos = new ZalvovexUltraGridManager(this.objZalvovexWinGridVtos);
            objUltraGridManagerVtos.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);

            objStructColumnInfo.BandName = "FacturaDeCompraVencimiento";
            objStructColumnInfo.ColHAlignment = ColHAlignment.Default;
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = false;

            objStructColumnInfo.ColumnName = "Numero";
            objStructColumnInfo.ColumnCaption = "Número";
            objStructColumnInfo.ReadOnly = true;
            objStructColumnInfo.Width = 50;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "FechaVencimiento";
            objStructColumnInfo.ColumnCaption = "Fecha";
            objStructColumnInfo.Width = 100;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImporteOrigen";
            objStructColumnInfo.ColumnCaption = "Importe";
            objStructColumnInfo.Width = 100;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "TipoVencimiento";
            objStructColumnInfo.ColumnCaption = "Tipo";
            objStructColumnInfo.Width = 100;
            objUltraGridManagerVtos.AddVisibleColumn(objStructColumnInfo);

            objUltraGridManagerVtos.Autosave = false;
            objUltraGridManagerVtos.UseFixedAddRowFeature = false;

            objUltraGridManagerVtos.SetSource(this.facturaC.Vencimientos);
            objUltraGridManagerVtos.CoreAccess = getCore();
            objUltraGridManagerVtos.Start();
        }
        #endregion
        #region Obtener Core
        public void setScreenId()
        {
        }

        /// <summary>
        /// Creates the core through CoreFactory on first call and returns the cached instance
        /// afterwards. Every core access in the form goes through here, so all callers share one
        /// core.
        /// </summary>
        private ICore getCore()
        {
            if (this.core == null)
            {
                this.core = CoreFactory.createCore();
            }
            return this.core;
        }

       
        #endregion
        #region Eventos en grid Detalle
        /// <summary>
        /// Adds a blank line to the current invoice, copying the header key so the new line belongs
        /// to it. Purchase lines get Empresa, TipoDocumento, CodProveedor, NroFactura and
        /// FechaFactura. Sale lines get Empresa, Serie and NroFactura through their constructor.
        /// For new invoices, key values entered later are recopied on save by
        /// CompletarDatosNuevaFactura.
        /// </summary>
        private void objZalvovexBtnNuevo_Click(object sender, EventArgs e)
        {
            
            if (esCompra)
            {
                FacturaDeCompraLinea nuevaLinea = new FacturaDeCompraLinea();
                nuevaLinea.Empresa = facturaC.Empresa;
                nuevaLinea.TipoDocumento = facturaC.TipoDocumento;
                nuevaLinea.CodProveedor = facturaC.CodProveedor;
                nuevaLinea.NroFactura = facturaC.NroFactura;
                nuevaLinea.FechaFactura = facturaC.FechaFactura;
                facturaC.Lineas.Add(nuevaLinea);
                 // Refresh repaints the detail grid so the added line appears.
                 this.objZalvovexWinGridDetalle.Refresh();
   
            }
            else
            {
                // The sale line constructor takes the three values that identify a sale invoice.
                FacturaDeVentaLinea nuevaLinea = new FacturaDeVentaLinea(facturaV.Empresa,facturaV.Serie,facturaV.NroFactura);                
                
                facturaV.Lineas.Add(nuevaLinea);
                this.objZalvovexWinGridDetalle.Refresh();
            }




           
        }
        #endregion
        #region Complementar Datos de la Factura
        /// <summary>
        /// Fills header fields derived from stored codes for an existing invoice. A purchase gets
        /// the company's legal currency and name, the company colour, and the payment and currency
        /// descriptions when those codes are not blank. A sale gets only the legal currency.
        /// </summary>
        private void CompletarDatosFactura()
        {

            if (esCompra)
            {
                EmpresaBCtl empresa = getCore().readEmpresaBCtl(facturaC.Empresa);
                facturaC.MonedaLegal = empresa.MonedaLegal;
                facturaC.DescEmpresa = empresa.Denominacion;
                if ((empresa.Rojo < 256) && (empresa.Verde < 256) && (empresa.Azul < 256))
                {
                    // colorEmp keeps its default when any component is 256 or more, since FromArgb
                    // rejects such values.
                    colorEmp = Color.FromArgb(empresa.Rojo, empresa.Verde, empresa.Azul);
                }

                // Trim makes a code of only spaces count as blank, which skips the description
                // lookup.
                if (!facturaC.FormaPago.Trim().Equals(string.Empty))
                {
                    facturaC.DescFormaPago = getCore().readFormaDePago(facturaC.FormaPago).Descripcion;
                }


                if (!facturaC.MonedaOrigen.Trim().Equals(string.Empty))
                {
                    facturaC.DescMonedaOri = getCore().readMoneda(facturaC.MonedaOrigen).Descripcion;
                }
            }
            else
            {
                EmpresaBCtl empresa = getCore().readEmpresaBCtl(facturaV.Empresa);
                this.facturaV.MonedaLegal = empresa.MonedaLegal;   

            }

            
        }

        /// <summary>
        /// Runs before every save of a new invoice. It stamps the purchase document type codes and
        /// copies the header key into every line, so lines entered before the header was complete
        /// still carry the final key. Sale lines get Empresa, Serie and NroFactura.
        /// </summary>
        private void CompletarDatosNuevaFactura()
        {

            if (esCompra)
            {
                // The TipoDocumento written here is also written into every line below, matching
                // the header.
                facturaC.TipoDocumento = "F";
               facturaC.TipoFactura = "O";
                foreach (FacturaDeCompraLinea linea in this.facturaC.Lineas)
                {                    
                    linea.Empresa = facturaC.Empresa;
                    linea.NroFactura = facturaC.NroFactura;
                    linea.TipoDocumento = "F";
                    linea.CodProveedor = facturaC.CodProveedor;
                    linea.FechaFactura = facturaC.FechaFactura;
                }
            }
            else
            {
                foreach (FacturaDeVentaLinea linea in facturaV.Lineas)
                {
                    linea.Empresa = facturaV.Empresa;
                    linea.Serie = facturaV.Serie;
                    linea.NroFactura = facturaV.NroFactura;
                }
            }
        }
        #endregion
        #region Calcular Tipo de Cambio de la Factura y asignarseleos a las lineas de factura

        /// <summary>
        /// Computes the origin-to-legal exchange rate, its date and the converted total for the
        /// current invoice, and returns false after a message when no quote is usable. A quote on
        /// the invoice date is used as is. Otherwise the latest earlier quote must be newer than
        /// the allowed interval. Failing that, the inverse currency pair is tried when the currency
        /// allows it.
        /// </summary>
        private bool ObtenerImporteTipoCambio()
        {
            bool tipoCambioCorrecto = true;
            // DateTime(1,1,1) equals DateTime.MinValue and is the starting value of the three
            // quote dates.
            DateTime fechaCotDir = new DateTime(1, 1, 1);
            DateTime fechaCotInv = new DateTime(1, 1, 1);
            DateTime fechaCot = new DateTime(1, 1, 1);
            string tipoCambioUtilizado;

            try
            {
                if (esCompra)
                {
                    #region Obtener Tipo de Cambio Compra
                    // A single space counts as no currency, so the legal currency becomes the
                    // origin.
                    if (facturaC.MonedaOrigen.Equals(" "))
                    {
                        facturaC.MonedaOrigen = facturaC.MonedaLegal;
                    }

                    // With the same currency on both sides: rate 1, rate date equal to the invoice
                    // date, legal total equal to the origin total, and no lookups.
                    if (facturaC.MonedaLegal.Equals(facturaC.MonedaOrigen))
                    {
                        facturaC.TipoCambio = 1;
                        facturaC.FechaTipoCambio = facturaC.FechaFactura;
                        facturaC.ImporteLegal = facturaC.ImporteOrigen;
                    }
                    else
                    {
                        tipoCambioUtilizado = "Directa";

                        Moneda moneda = getCore().readMoneda(facturaC.MonedaOrigen);

                        // Unidades divides every quoted value. IntervaloCotizacion is the number
                        // of days an earlier quote may lag. A CambiosInversos value of S allows
                        // the inverse pair.
                        Int32 intervaloCotizacion = moneda.IntervaloCotizacion;
                        Int32 unidades = moneda.Unidades;
                        bool soportaTipoCambioInverso = (moneda.CambiosInversos=="S") ? true : false;

                        // The purchase branch rejects only zero units. The sale branch below
                        // requires units above zero.
                        if (unidades != 0)
                        {
                            TipoCambio tipoCambio = getCore().readTipoCambio(facturaC.MonedaOrigen, facturaC.MonedaLegal, facturaC.FechaFactura);

                            if (tipoCambio == null)
                            {
                                // With no quote on the invoice date, the latest earlier quote date
                                // is read. It is rejected when it falls on or before invoice date
                                // minus the interval. With interval 5 and an invoice on day 10 the
                                // cutoff is day 5, so a quote from day 5 fails and one from day 6
                                // passes.
                                fechaCot = getCore().readTipoCambioFechaAnterior(facturaC.MonedaOrigen, facturaC.MonedaLegal, facturaC.FechaFactura);

                                if (fechaCot <= facturaC.FechaFactura.AddDays(intervaloCotizacion * -1))
                                {
                                    if (soportaTipoCambioInverso)
                                    {
                                        // The inverse pair, legal to origin, is checked against
                                        // the same cutoff. If it passes, its date is used and the
                                        // inverse formulas apply.
                                        fechaCotInv = getCore().readTipoCambioFechaAnterior(facturaC.MonedaLegal, facturaC.MonedaOrigen, facturaC.FechaFactura);
                                        if (fechaCotInv <= facturaC.FechaFactura.AddDays(intervaloCotizacion * -1))
                                        {
                                            MessageBox.Show("No hay cotización válida");
                                            tipoCambioCorrecto = false;
                                        }
                                        else
                                        {
                                            fechaCot = fechaCotInv;
                                            tipoCambioUtilizado = "Inversa";
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("No hay cotización válida");
                                        tipoCambioCorrecto = false;
                                    }
                                }
                            }
                            else
                            {
                                fechaCot = tipoCambio.FechaCotizacion;
                            }

                            if (tipoCambioCorrecto)
                            {
                                // Tipo de cambio
                                if (tipoCambioUtilizado.Equals("Directa"))
                                {
                                    // The quote is reread for the chosen date to get its value and
                                    // sign. With sign * the rate is value / units, e.g. 1.1 with 1
                                    // unit gives 1.1. With sign / it is 1 / value / units, e.g.
                                    // value 2 gives 0.5. Both are rounded to six decimals.
                                    tipoCambio = getCore().readTipoCambio(facturaC.MonedaOrigen, facturaC.MonedaLegal,fechaCot);
                                    if (tipoCambio.Signo.Equals("*"))
                                    {
                                        facturaC.TipoCambio = Math.Round(1 * tipoCambio.Valor / unidades, 6);
                                    }
                                    if (tipoCambio.Signo.Equals("/"))
                                    {
                                        facturaC.TipoCambio = Math.Round(1 / tipoCambio.Valor / unidades, 6);
                                    }
                                }
                                if (tipoCambioUtilizado.Equals("Inversa"))
                                {
                                    // The inverse quote runs from legal to origin, so the formulas
                                    // swap: sign * gives 1 / value / units and sign / gives value
                                    // / units.
                                    tipoCambio = getCore().readTipoCambio(facturaC.MonedaLegal, facturaC.MonedaOrigen, fechaCot);
                                    if (tipoCambio.Signo.Equals("*"))
                                    {
                                        facturaC.TipoCambio = Math.Round(1 / tipoCambio.Valor / unidades, 6);
                                    }
                                    if (tipoCambio.Signo.Equals("/"))
                                    {
                                        facturaC.TipoCambio = Math.Round(1 * tipoCambio.Valor / unidades, 6);
                                    }
                                }

                                // The rate date is the date of the quote actually used. The legal
                                // total is then origin total times rate, rounded to two decimals,
                                // e.g. 100 at 1.1 gives 110.00.
                                facturaC.FechaTipoCambio = fechaCot;

                                // Convertir
                                facturaC.ImporteLegal = Math.Round(facturaC.ImporteOrigen * facturaC.TipoCambio, 2);

                            }

                        }
                        else
                        {
                            // Zero units would divide by zero in the formulas, so they are
                            // reported as no valid quote.
                            MessageBox.Show("No hay cotización válida");
                            tipoCambioCorrecto = false;
                        }

                    }
                    #endregion
                }
                else
                {
                    #region Obtener Tipo de Cambio de Factura Venta
                    if (facturaV.MonedaOrigen.Equals(" "))
                    {
                        facturaV.MonedaOrigen = facturaV.MonedaLegal;
                    }

                    if (facturaV.MonedaLegal.Equals(facturaV.MonedaOrigen))
                    {
                        facturaV.ImpTipoCambio = 1;
                        facturaV.FechaTipoCambio = facturaV.Fecha;
                        facturaV.ImpTotalMConver = facturaV.ImpTotalMOrigen;
                    }
                    else
                    {
                        tipoCambioUtilizado = "Directa";

                        Moneda moneda = getCore().readMoneda(facturaV.MonedaOrigen);

                        Int32 intervaloCotizacion = moneda.IntervaloCotizacion;
                        Int32 unidades = moneda.Unidades;
                        bool soportaTipoCambioInverso = (moneda.CambiosInversos == "S") ? true : false;

                        // With units of zero or less the sale branch skips the calculation, leaves
                        // the rate fields as they were and returns true.
                        if (unidades > 0)
                        {
                            TipoCambio tipoCambio = getCore().readTipoCambio(facturaV.MonedaOrigen, facturaV.MonedaLegal, facturaV.Fecha);

                            if (tipoCambio == null)
                            {
                                fechaCot = getCore().readTipoCambioFechaAnterior(facturaV.MonedaOrigen, facturaV.MonedaLegal, facturaV.Fecha);

                                if (fechaCot <= facturaV.Fecha.AddDays(intervaloCotizacion * -1))
                                {
                                    if (soportaTipoCambioInverso)
                                    {
                                        fechaCotInv = getCore().readTipoCambioFechaAnterior(facturaV.MonedaLegal, facturaV.MonedaOrigen, facturaV.Fecha);
                                        if (fechaCotInv <= facturaV.Fecha.AddDays(intervaloCotizacion * -1))
                                        {
                                            MessageBox.Show("No hay cotización válida");
                                            tipoCambioCorrecto = false;
                                        }
                                        else
                                        {
                                            fechaCot = fechaCotInv;
                                            tipoCambioUtilizado = "Inversa";
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("No hay cotización válida");
                                        tipoCambioCorrecto = false;
                                    }
                                }
                            }
                            else
                            {
                                fechaCot = tipoCambio.FechaCotizacion;
                            }

                            // Only a usable quote reaches the rate formulas. A failed search has
                            // already shown its message and cleared the flag.
                            if (tipoCambioCorrecto)
                            {
                                // Tipo de cambio
                                if (tipoCambioUtilizado.Equals("Directa"))
                                {
                                    tipoCambio = getCore().readTipoCambio(facturaV.MonedaOrigen, facturaV.MonedaLegal, fechaCot);
                                    if (tipoCambio.Signo.Equals("*"))
                                    {
                                        facturaV.ImpTipoCambio = Math.Round(1 * tipoCambio.Valor / unidades, 6);
                                    }
                                    if (tipoCambio.Signo.Equals("/"))
                                    {
                                        facturaV.ImpTipoCambio = Math.Round(1 / tipoCambio.Valor / unidades, 6);
                                    }
                                }
                                if (tipoCambioUtilizado.Equals("Inversa"))
                                {
                                    tipoCambio = getCore().readTipoCambio(facturaV.MonedaLegal, facturaV.MonedaOrigen, fechaCot);
                                    if (tipoCambio.Signo.Equals("*"))
                                    {
                                        facturaV.ImpTipoCambio = Math.Round(1 / tipoCambio.Valor / unidades, 6);
                                    }
                                    if (tipoCambio.Signo.Equals("/"))
                                    {
                                        facturaV.ImpTipoCambio = Math.Round(1 * tipoCambio.Valor / unidades, 6);
                                    }
                                }

                                facturaV.FechaTipoCambio = fechaCot;

                                // Convertir
                                facturaV.ImpTotalMConver = Math.Round(facturaV.ImpTotalMOrigen * facturaV.ImpTipoCambio, 2);

                            }
                        }
                    }
                    #endregion
                }//fin si es factura de venta
            } // fin try
            catch (Exception err)
            {
                // Any exception is shown in a FormException dialog with this source text. The
                // method then returns the flag as it stood when the exception was thrown.
                err.Source = "Error en los datos al obtener tipo de cambio";
                FormException feGrlConstructor = new FormException(err);
                feGrlConstructor.ShowDialog();
            }

            return tipoCambioCorrecto;
        }
        #endregion
        #region Eventos en Botones
        /// <summary>
        /// Saving happens only when the header or detail grid reports modified data; otherwise the
        /// click does nothing. ValidarCambios runs before ControlarDescuadre because &amp;&amp;
        /// short-circuits, and validation refreshes the exchange rate that the balance check uses
        /// for the converted line bases. Due dates are regenerated next, and a failure there stops
        /// the save before any write.
        /// </summary>
        private void objZalvovexBtnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                if (ALTA)
                {
                    // New invoices get their key recopied into the lines on every click, even when
                    // no save follows.
                    CompletarDatosNuevaFactura();                    
                }

                if (((objUltraGridManagerEmp != null) && (objUltraGridManagerEmp.HasModifiedData))
                    || ((objUltraGridManagerDetalle != null) && (objUltraGridManagerDetalle.HasModifiedData)))
                {
                    if (ValidarCambios() && ControlarDescuadre())
                    {
                        // Leaving edit mode on both grids ends any cell edit in progress before
                        // due dates are generated and the invoice is written.
                        objUltraGridManagerEmp.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

                        objUltraGridManagerDetalle.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

                        //Generacion vencimientos
                        if (!GenerarVencimientos())
                        {
                            return;
                        }


                        if (esCompra)
                        {
                            // The purchase invoice is looked up by Empresa, TipoDocumento,
                            // CodProveedor, NroFactura and FechaFactura. A match is updated,
                            // otherwise the invoice is inserted, so these key values decide
                            // between update and insert.
                            if (getCore().existsFacturaDeCompra(facturaC.Empresa,
                                 facturaC.TipoDocumento,
                                 facturaC.CodProveedor,
                                 facturaC.NroFactura,
                                 facturaC.FechaFactura))
                            {
                                getCore().updateFacturaDeCompra(facturaC);
                            }
                            else
                            {
                                getCore().writeFacturaDeCompra(facturaC);
                            }                                                      
                        }
                        else
                        {                                                       
                            // Sale invoices are matched by Empresa, Serie and NroFactura alone.
                            if (getCore().existsFacturaDeVenta(facturaV.Empresa,
                            facturaV.Serie,facturaV.NroFactura))
                            {
                                getCore().updateFacturaDeVenta(facturaV);
                            }
                            else
                            {
                                getCore().writeFacturaDeVenta(facturaV);
                            }
                        }//FIN SI ES COMPRA

                        // Only the header manager's HasDataError picks the result message. The
                        // invoice's Error text is appended when it reports one.
                        if (this.objUltraGridManagerEmp.HasDataError)
                        {
                            if (esCompra)
                            {
                                 MessageBox.Show("No se pudo guardar el objeto. Errores: " + this.facturaC.Error);
                            }
                            else
                            {
                                MessageBox.Show("No se pudo guardar el objeto. Errores: " + this.facturaV.Error);
                            }

                        }
                        else
                        {
                            MessageBox.Show("La factura se guardó correctamente");
                        }
                    }

                } // hasModifiedData

            }
            catch (Exception err)
            {
                // Unexpected exceptions are logged through the shared log under this source and
                // reported with a generic message. Writes already made through the core are not
                // undone here.
                err.Source = "Error al grabar los datos";
                General.Log.LogException(err);
                MessageBox.Show("Error al guardar la factura");
            }
        }

        /// <summary>
        /// Closes the form without saving. No grid has autosave, so Cancelar makes no write.
        /// </summary>
        private void objZalvovexBtnCalcelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region Validar cambios, controlar descuadre y generar vencimientos

        /// <summary>
        /// Checks the header and lines, showing one message per failed rule, and returns false on
        /// any failure. All header checks run before the line loop. The loop stops after the first
        /// line that leaves the flag false, so after a header failure only the first line is
        /// checked. The core recomputes the rate only when everything passes, and its result
        /// becomes the return value.
        /// </summary>
        private bool ValidarCambios()
        {
            bool bValidacionCorrecta = true;
            if (esCompra)
            {
                #region Validaciones factura de compra
                if (facturaC.FormaPago.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Debe seleccionar una forma de pago");
                    bValidacionCorrecta = false;
                }

                if (facturaC.MonedaOrigen.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Debe seleccionar una moneda");
                    bValidacionCorrecta = false;
                }

                // An exact zero total counts as not entered. Any non-zero amount passes.
                if (facturaC.ImporteOrigen == 0)
                {
                    MessageBox.Show("Debe introducir el importe total de la factura");
                    bValidacionCorrecta = false;
                }

                foreach (FacturaDeCompraLinea linea in facturaC.Lineas)
                {
                    if (linea.BaseImpOrigen == 0)
                    {
                        MessageBox.Show("Las lineas de la factura deben tener un importe");
                        bValidacionCorrecta = false;
                    }

                    // Trim makes a code of only spaces count as missing.
                    if (linea.CodIva.Trim().Equals(string.Empty))
                    {
                        MessageBox.Show("Debe ingresar los códigos de iva");
                        bValidacionCorrecta = false;
                    }

                    // A line with an Obra code must belong to a company whose legal currency
                    // matches the invoice's. A mismatch is attached to the line's CodLinea
                    // property as an external error instead of a message box.
                    if (!linea.Obra.Trim().Equals(string.Empty))
                    {
                        ObraBCtl obra = getCore().readObraBCtl(linea.Obra);
                        if (obra != null)
                        {
                            EmpresaBCtl empresa = getCore().readEmpresaBCtl(obra.Empresa);
                            // If either the Obra or its company cannot be read, the currency check
                            // is skipped for that line.
                            if ((empresa != null) && (empresa.MonedaLegal != facturaC.MonedaLegal))
                            {
                                string sPropiedad = "CodLinea";
                                ((BusinessObject)linea).AddExternalError(sPropiedad, "La Moneda de la Empresa es diferente a la Moneda de la Obra");
                                bValidacionCorrecta = false;
                            }
                        }

                    }

                    // Stops at the first failing line so the same messages do not repeat for every
                    // line.
                    if (bValidacionCorrecta == false) break;

                } // fin for lineas

                //Obtner importes de tipo de cambio
                if (bValidacionCorrecta)
                {
                    // The core's rate calculation is the last validation step. A false result
                    // blocks the save, and on success it leaves the rate that ControlarDescuadre
                    // then uses.
                    bValidacionCorrecta = getCore().ObtenerImporteTipoCambioFactura(this.facturaC);
                }
                #endregion
            }
            else
            {                
                #region Validaciones factura de venta
                if (facturaV.FormaPago.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Debe seleccionar una forma de pago");
                    bValidacionCorrecta = false;
                }

                if (facturaV.MonedaOrigen.Trim().Equals(string.Empty))
                {
                    MessageBox.Show("Debe seleccionar una moneda");
                    bValidacionCorrecta = false;
                }

                // The sale checks mirror the purchase ones, using ImpTotalMOrigen, ImpBIMOrigen
                // and TipoIva.
                if (facturaV.ImpTotalMOrigen == 0)
                {
                    MessageBox.Show("Debe introducir el importe total de la factura");
                    bValidacionCorrecta = false;
                }

                foreach (FacturaDeVentaLinea linea in facturaV.Lineas)
                {
                    if (linea.ImpBIMOrigen == 0)
                    {
                        MessageBox.Show("Las lineas de la factura deben tener un importe");
                        bValidacionCorrecta = false;
                    }

                    if (linea.TipoIva.Trim().Equals(string.Empty))
                    {
                        MessageBox.Show("Debe ingresar los códigos de iva");
                        bValidacionCorrecta = false;
                    }

                    if (!linea.Obra.Trim().Equals(string.Empty))
                    {
                        ObraBCtl obra = getCore().readObraBCtl(linea.Obra);
                        if (obra != null)
                        {
                            EmpresaBCtl empresa = getCore().readEmpresaBCtl(obra.Empresa);
                            // Same currency rule for sale lines: the Obra's company must share the
                            // invoice's legal currency.
                            if ((empresa != null) && (empresa.MonedaLegal != facturaV.MonedaLegal))
                            {
                                string sPropiedad = "CodLinea";
                                ((BusinessObject)linea).AddExternalError(sPropiedad, "La Moneda de la Empresa es diferente a la Moneda de la Obra");
                                bValidacionCorrecta = false;
                            }
                        }

                    }

                    if (bValidacionCorrecta == false) break;

                } // fin for lineas
                this.facturaV.Contabilizado = this.facturaV.Contabilizado;

                //Obtner importes de tipo de cambio
                if (bValidacionCorrecta)
                {
                    // As for purchases, the core's rate result decides whether the sale invoice
                    // may be saved.
                    bValidacionCorrecta = getCore().ObtenerImporteTipoCambioFactura(this.facturaV);
                }
                #endregion
            } // Fin validaciones factura venta

            return bValidacionCorrecta;
        }

        /// <summary>
        /// Checks that the entered total equals the sum of line bases plus their VAT, with no
        /// tolerance. Lines of 100 at 21 % and 50 at 10 % give 121 + 55 = 176, so a total of 175
        /// shows a difference of -1 and fails. While summing, it also sets each line's converted
        /// base from the current rate.
        /// </summary>
        private bool ControlarDescuadre()
        {
            bool bCuadra = true;
            decimal baseImponible = 0;

            if (esCompra)
            {

                foreach (FacturaDeCompraLinea linea in facturaC.Lineas)
                {
                    // The VAT percentage is read through the core for each line's code. The
                    // comparison uses origin-currency amounts only.
                    decimal impIva = getCore().readTipoIva(linea.CodIva).Porcentaje;
                    baseImponible = baseImponible + linea.BaseImpOrigen + (linea.BaseImpOrigen * impIva) / 100;
                    linea.BaseImponible = linea.BaseImpOrigen * facturaC.TipoCambio;
                }


                // Decimal equality is exact, so a difference of 0.01 is enough to fail.
                if ((facturaC.ImporteOrigen - baseImponible) == 0)
                {
                    bCuadra = true;
                }
                else
                {
                    MessageBox.Show("La factura tiene un descuadre de " + (facturaC.ImporteOrigen - baseImponible));
                    bCuadra = false;

                }
            }
            else
            {
                foreach (FacturaDeVentaLinea linea in facturaV.Lineas)
                {
                    // Sale lines use TipoIva for the percentage and get ImpBIMConvertida at the
                    // invoice's ImpTipoCambio.
                    decimal impIva = getCore().readTipoIva(linea.TipoIva).Porcentaje;
                    baseImponible = baseImponible + linea.ImpBIMOrigen + (linea.ImpBIMOrigen * impIva) / 100;
                    linea.ImpBIMConvertida = linea.ImpBIMOrigen * facturaV.ImpTipoCambio;
                }

                if ((facturaV.ImpTotalMOrigen - baseImponible) == 0)
                {
                    bCuadra = true;
                }
                else
                {
                    MessageBox.Show("La factura tiene un descuadre de " + (facturaV.ImpTotalMOrigen - baseImponible));
                    bCuadra = false;

                }
            }

            return bCuadra;
        }

        /// <summary>
        /// Rebuilds the due dates from the payment method: clears the list, then fills it with
        /// equal instalments or with the method's percentage rows. Returns false after a message
        /// when the payment method cannot be read or an exception occurs. Otherwise it returns
        /// true, even when no instalment is produced.
        /// </summary>
        private bool GenerarVencimientos()
        {
            DateTime fecha = new DateTime(1, 1, 1);
            decimal importeCuota = 0;
            decimal importeAcumString = 0;
            decimal importeAcum = 0;

            try
            {
                FormaDePago objForPag = null;
                if (esCompra)
                {
                    objForPag = getCore().readFormaDePago(facturaC.FormaPago);
                    // The list is cleared before the payment method is checked, so a failed lookup
                    // leaves the invoice with no due dates.
                    facturaC.Vencimientos.Clear();
                }
                else
                {
                    objForPag = getCore().readFormaDePago(facturaV.FormaPago);
                    facturaV.Vencimientos.Clear();
                }


                if (objForPag != null)
                {
                    // A RecibosIguales value of S selects equal instalments. Any other value uses
                    // the per-row percentages.
                    if (objForPag.RecibosIguales.Equals("S"))
                    {
                        #region recibos iguales
                        fecha = new DateTime(1, 1, 1);
                        importeAcumString = 0;
                        // With NroVencimientos of zero or less no instalment is created and the
                        // method still returns true.
                        if (objForPag.NroVencimientos > 0)
                        {
                            importeCuota = 0;
                            if (esCompra)
                            {
                                // Each instalment is the total divided by the count, rounded to
                                // two decimals (Math.Round rounds half to even by default). The
                                // last one takes the remainder so the sum is exact: 100 in 3 gives
                                // 33.33, 33.33 and 100 − 66.66 = 33.34.
                                importeCuota = Convert.ToDecimal(Math.Round(facturaC.ImporteOrigen / objForPag.NroVencimientos, 2));

                                for (int nroVto = 1; nroVto < objForPag.NroVencimientos + 1; nroVto++)
                                {
                                    if (nroVto == 1)
                                    {
                                        // The first date is the invoice date plus DiasPrimerVto,
                                        // and each later one adds DiasEntreVto. With 30 and 30 the
                                        // dates are +30, +60 and +90 days.
                                        fecha = facturaC.FechaFactura.AddDays(objForPag.DiasPrimerVto);
                                    }
                                    else
                                    {
                                        fecha = fecha.AddDays(objForPag.DiasEntreVto);
                                    }

                                    if (nroVto == objForPag.NroVencimientos)
                                    {
                                        // Se añade el vto con el importe faltante
                                        facturaC.Vencimientos.Add(this.CrearVencimientoCpa(nroVto,
                                            objForPag.Tipo,
                                            (facturaC.ImporteOrigen - importeAcumString),
                                            facturaC.TipoCambio,
                                            fecha));

                                    }
                                    else
                                    {
                                        // Se añade el vto
                                        facturaC.Vencimientos.Add(this.CrearVencimientoCpa(nroVto,
                                            objForPag.Tipo,
                                            importeCuota,
                                            facturaC.TipoCambio,
                                            fecha));

                                        // Only the instalments before the last add to the sum. The
                                        // last amount is total minus this sum.
                                        importeAcumString = importeAcumString + importeCuota;
                                    }
                                }//fin for
                            }
                            else
                            {//Es factura de venta
                                // The sale branch splits ImpTotalMOrigen the same way and dates
                                // the instalments from facturaV.Fecha.
                                importeCuota = Convert.ToDecimal(Math.Round(facturaV.ImpTotalMOrigen / objForPag.NroVencimientos, 2));

                                for (int nroVto = 1; nroVto < objForPag.NroVencimientos + 1; nroVto++)
                                {
                                    if (nroVto == 1)
                                    {
                                        fecha = facturaV.Fecha.AddDays(objForPag.DiasPrimerVto);
                                    }
                                    else
                                    {
                                        fecha = fecha.AddDays(objForPag.DiasEntreVto);
                                    }

                                    if (nroVto == objForPag.NroVencimientos)
                                    {
                                        // Se añade el vto con el importe faltante
                                        facturaV.Vencimientos.Add(this.CrearVencimiento(nroVto,
                                            objForPag.Tipo,
                                            (facturaV.ImpTotalMOrigen - importeAcumString),
                                            facturaV.ImpTipoCambio,
                                            fecha));

                                    }
                                    else
                                    {
                                        // Se añade el vto
                                        facturaV.Vencimientos.Add(this.CrearVencimiento(nroVto,
                                            objForPag.Tipo,
                                            importeCuota,
                                            facturaV.ImpTipoCambio,
                                            fecha));

                                        importeAcumString = importeAcumString + importeCuota;
                                    }
                                }//fin for
                            }
                        } //Fin numero de vencimientos mayor a 0
                        #endregion
                    }
                    else
                    {
                        #region recibos NO iguales
                        // Percentage mode gives every row but the last total × Porcentaje / 100.
                        // The last row takes the remainder and ignores its own percentage, so rows
                        // of 40 and 60 on 200 give 80 and 120.
                        importeAcum = 0;
                        importeAcumString = 0;
                        int nroVto = 0;

                        if (esCompra)
                        {
                            fecha = facturaC.FechaFactura;
                            // Dates start from the invoice date. An empty row list adds no due
                            // dates and the method still returns true.
                            BusinessContainer<FormaDePagoVto> formaPagoVtos = getCore().readFormaDePagoVtos(facturaC.FormaPago);
                            foreach (FormaDePagoVto vto in formaPagoVtos)
                            {
                                nroVto = nroVto + 1;
                                // Comparing the running number with Count detects the last row.
                                if (nroVto != formaPagoVtos.Count)
                                {
                                    // Percentage amounts are not rounded, so the remainder on the
                                    // last row absorbs any fractional difference.
                                    importeCuota = facturaC.ImporteOrigen * (vto.Porcentaje / 100);
                                    importeAcumString = importeAcumString + importeCuota;
                                    if (nroVto == 1)
                                    {
                                        fecha = fecha.AddDays(objForPag.DiasPrimerVto);
                                    }
                                    else
                                    {
                                        fecha = fecha.AddDays(objForPag.DiasEntreVto);
                                    }
                                }
                                else
                                {
                                    importeCuota = facturaC.ImporteOrigen - importeAcumString;
                                    // The last row adds DiasEntreVto. When the payment method has
                                    // a single row, that row is also the first, so its date is
                                    // invoice date + DiasPrimerVto.
                                    fecha = fecha.AddDays(nroVto == 1 ? objForPag.DiasPrimerVto : objForPag.DiasEntreVto);
                                }

                                facturaC.Vencimientos.Add(this.CrearVencimientoCpa(nroVto,
                                            objForPag.Tipo,
                                            importeCuota,
                                            facturaC.TipoCambio,
                                            fecha));
                            }
                        }
                        else
                        {
                            // The sale branch follows the same percentage and date rules from
                            // facturaV.Fecha and ImpTotalMOrigen.
                            fecha = facturaV.Fecha;
                            BusinessContainer<FormaDePagoVto> formaPagoVtos = getCore().readFormaDePagoVtos(facturaV.FormaPago);
                            foreach (FormaDePagoVto vto in formaPagoVtos)
                            {
                                nroVto = nroVto + 1;
                                if (nroVto != formaPagoVtos.Count)
                                {
                                    importeCuota = facturaV.ImpTotalMOrigen * (vto.Porcentaje / 100);
                                    importeAcumString = importeAcumString + importeCuota;

                                    if (nroVto == 1)
                                    {
                                        fecha = fecha.AddDays(objForPag.DiasPrimerVto);
                                    }
                                    else
                                    {
                                        fecha = fecha.AddDays(objForPag.DiasEntreVto);
                                    }
                                }
                                else
                                {
                                    importeCuota = facturaV.ImpTotalMOrigen - importeAcumString;
                                    fecha = fecha.AddDays(nroVto == 1 ? objForPag.DiasPrimerVto : objForPag.DiasEntreVto);
                                }

                                facturaV.Vencimientos.Add(this.CrearVencimiento(nroVto,
                                            objForPag.Tipo,
                                            importeCuota,
                                            facturaV.ImpTipoCambio,
                                            fecha));
                            }

                        }
                        #endregion
                    }//FIN SI RECIBOS IGUALES
                }
                else
                {
                    // A payment method the core cannot read stops the save with this message.
                    MessageBox.Show("Forma de pago no definida");
                    return false;
                }
                }
            catch (Exception err)
            {
                // Any failure is shown in a FormException dialog and returns false, which makes
                // the save handler stop before writing.
                err.Source = "Error al generar vencimientos";
                FormException feGrGenerarVencimientos = new FormException(err);
                feGrGenerarVencimientos.ShowDialog();
                return false;
            }
    

            return true;
        }

        /// <summary>
        /// Builds one sale due date keyed by the invoice's Empresa, Serie and NroFactura plus
        /// nroVto. The converted amount is the instalment times the rate without rounding: 33.34 at
        /// 1.1 gives 36.674. ReciboRetencion is N for every generated row.
        /// </summary>
        private FacturaDeVentaVencimiento CrearVencimiento(int nroVto, string tipoVto, decimal importeCuota, decimal tipoCambio, DateTime fechaVto)
        {
            FacturaDeVentaVencimiento venc = new FacturaDeVentaVencimiento(facturaV.Empresa,
                                                            facturaV.Serie,
                                                            facturaV.NroFactura,
                                                            nroVto);
            venc.FechaVencimiento = fechaVto;
            venc.ReciboRetencion = "N";
            venc.TipoRecibo = tipoVto;
            venc.ImpMOrigen = importeCuota;
            venc.ImpMConver = importeCuota * tipoCambio;

            return venc;
        }

        /// <summary>
        /// Builds one purchase due date keyed by Empresa, TipoDocumento, CodProveedor, NroFactura
        /// and FechaFactura plus nroVto. ImporteLegal is the instalment times the rate, unrounded.
        /// </summary>
        private FacturaDeCompraVencimiento CrearVencimientoCpa(int nroVto, string tipoVto, decimal importeCuota, decimal tipoCambio, DateTime fechaVto)
        {
            FacturaDeCompraVencimiento venc = new FacturaDeCompraVencimiento(facturaC.Empresa,
                                                            facturaC.TipoDocumento,
                                                            facturaC.CodProveedor,
                                                            facturaC.NroFactura,
                                                            facturaC.FechaFactura,
                                                            nroVto);

            venc.FechaVencimiento = fechaVto;
            venc.ReciboRetencion = "N";
            venc.TipoVencimiento = tipoVto;
            venc.ImporteOrigen = importeCuota;
            venc.ImporteLegal = importeCuota * tipoCambio;

            return venc;
        }

        #endregion
        #region Evento Al escoger entre tipo de imputación Obra o GP (Trabajador)
        /// <summary>
        /// Handles a pick from the CentroCosto list by its display text. Obra opens
        /// ImputacionObraBoundForm, Gasto de Personal opens ImputacionTrabajadorBoundForm, and any
        /// other text, such as the blank item, clears every imputation field on the line. The
        /// detail grid is refreshed afterwards so changes made on the object show.
        /// </summary>
        private void GridDet_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // The row's bound object is taken as a BusinessObject so one code path serves both
            // line types. esCompra then picks the concrete cast.
            BusinessObject objetoActual = (BusinessObject)e.Cell.Row.ListObject;
            if (e.Cell != null)
            {
                if (e.Cell.Column.Key == "CentroCosto")
                {
                    switch (e.Cell.Text)
                    {
                        case "Obra":
                            {
                                #region Catálogo de Centro de Costes (Obra)
                                // The dialog receives the current line object.
                                using (ImputacionObraBoundForm frmImpObra = new ImputacionObraBoundForm(objetoActual))
                                {
                                    if (frmImpObra.ShowDialog() == DialogResult.OK)
                                    {
                                        if (esCompra)
                                        {
                                            FacturaDeCompraLinea objSelected = (FacturaDeCompraLinea)(objetoActual);
                                            // After OK, GPTrabajador is set to zero on the object
                                            // the dialog returns.
                                            objSelected = (FacturaDeCompraLinea)frmImpObra.getSelectedObject();
                                            objSelected.GPTrabajador = 0;
                                        }
                                        else
                                        {
                                            FacturaDeVentaLinea objSelected = (FacturaDeVentaLinea)(objetoActual);
                                            objSelected = (FacturaDeVentaLinea)frmImpObra.getSelectedObject();
                                            objSelected.GPTrabajador = 0;
                                        }
                                    }
                                }
                                #endregion
                                break;
                            }
                        case "Gasto de Personal":
                            {
                                #region Catálogo de Trabajador
                                using (ImputacionTrabajadorBoundForm frmImpTra = new ImputacionTrabajadorBoundForm(objetoActual))
                                {
                                    if (frmImpTra.ShowDialog() == DialogResult.OK)
                                    {
                                        if (esCompra)
                                        {
                                            FacturaDeCompraLinea objSelected = (FacturaDeCompraLinea)frmImpTra.getSelectedObject();
                                            FacturaDeCompraLinea objActual = (FacturaDeCompraLinea)(objetoActual);
                                            // Copies the chosen imputation onto the current line
                                            // and empties Obra, Capitulo, Descompuesto, Contrato
                                            // and Unitario, so the line holds only the
                                            // GPTrabajador imputation.
                                            objActual.CentroCosto = objSelected.CentroCosto;
                                            objActual.GPTrabajador = objSelected.GPTrabajador;
                                            objActual.DescCCosto = objSelected.DescCCosto;
                                            objActual.Obra = string.Empty;
                                            objActual.Capitulo = string.Empty;
                                            objActual.Descompuesto = string.Empty;
                                            objActual.Contrato = 0;
                                            objActual.Unitario = string.Empty;
                                        }
                                        else
                                        {
                                            FacturaDeVentaLinea objSelected = (FacturaDeVentaLinea)frmImpTra.getSelectedObject();
                                            FacturaDeVentaLinea objActual = (FacturaDeVentaLinea)(objetoActual);
                                            // The sale line takes the same fields from the
                                            // dialog's selection and gets its Obra fields emptied.
                                            objActual.CentroCosto = objSelected.CentroCosto;
                                            objActual.GPTrabajador = objSelected.GPTrabajador;
                                            objActual.DescCCosto = objSelected.DescCCosto;
                                            objActual.Obra = string.Empty;
                                            objActual.Capitulo = string.Empty;
                                            objActual.Descompuesto = string.Empty;
                                            objActual.Contrato = 0;
                                            objActual.Unitario = string.Empty;
                                        }

                                    }
                                }
                                #endregion
                                break;
                            }

                        default:
                            {
                                if (esCompra)
                                {
                                    FacturaDeCompraLinea objActual = (FacturaDeCompraLinea)(objetoActual);
                                    // A single space matches the blank value list item, so the
                                    // cell shows empty. GPTrabajador, Contrato and the text fields
                                    // are also reset.
                                    objActual.CentroCosto = " ";
                                    objActual.GPTrabajador = 0;
                                    objActual.DescCCosto = string.Empty;
                                    objActual.Obra = string.Empty;
                                    objActual.Capitulo = string.Empty;
                                    objActual.Descompuesto = string.Empty;
                                    objActual.Contrato = 0;
                                    objActual.Unitario = string.Empty;
                                }
                                else
                                {
                                    FacturaDeVentaLinea objActual = (FacturaDeVentaLinea)(objetoActual);
                                    // Sale lines are reset to the same blank state as purchase
                                    // lines.
                                    objActual.CentroCosto = " ";
                                    objActual.DescCCosto = string.Empty;
                                    objActual.GPTrabajador = 0;
                                    objActual.Obra = string.Empty;
                                    objActual.Capitulo = string.Empty;
                                    objActual.Descompuesto = string.Empty;
                                    objActual.Contrato = 0;
                                    objActual.Unitario = string.Empty;
                                }
                                break;

                            }
                    }//Fin switch
                    // Refresh repaints the grid so the changes made directly on the line object
                    // show.
                    objUltraGridManagerDetalle.Grid.Refresh();
                }//fin if columna CentroCosto
            }//fin if cell != null
        }//End: GridDet_AfterCellListCloseUp()
        #endregion



    }
}
