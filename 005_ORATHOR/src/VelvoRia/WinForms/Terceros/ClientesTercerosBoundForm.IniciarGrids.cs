/*
 * Builds the column layouts of the client form's detail grids, binds each grid to one of the
 * client's collections, and later reports whether any grid holds unsaved edits. iniciarGrids calls
 * the per-grid setup methods in turn. Each method wraps its grid control in a
 * ZalvovexUltraGridManager, hooks the form's shared blocked-object and cell-button handlers, adds
 * visible columns from one reused column description, then sets the core access and the data
 * source read from objCliente. The managers stay in fields so hasDataChange can poll them
 * afterwards, and objCliente must already hold the client when iniciarGrids runs.
 */
#region Usings

using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using WelriTor;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core.Terceros;

#endregion

namespace VelvoRia.WinForms.Terceros
{
    public partial class ClientesTercerosBoundForm : FormKey, IScreenId
    {
        // Clase que llama a todas las pantallas de clientes
        /// <summary>
        /// Si Cliente es nulo es un nuevo Cliente-Reclamante, en caso contrario hay que editar el Cliente que se ha pasado.
        /// </summary>
        private ClienteTercerosOrathor objCliente;
        /// <summary>
        /// Value returned by isClosed; it starts as false.
        /// </summary>
        private bool closed = false;

        /// <summary>
        /// Each manager field stays null until its setup method builds it, and hasDataChange counts
        /// a null manager as having no changes.
        /// </summary>
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerContacto;          //3: Clientes-Contacto
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerCuenta;            //2: Cliente-Cuenta
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerFinanciero;            //4: Clientes-Financiero
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerPago;      //5: Clientes-Forma de Pago

        /// <summary>
        /// The managers from here down are created by the setup methods in this part, one for each
        /// grid control declared below.
        /// </summary>
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerDomiciliacion;     
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerDelegacion;
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerRepresentante;      
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerTarifas;
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerOfertas;
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerDireccionEntrega;

        /// <summary>
        /// Grid controls wrapped by the managers; each one is passed to a manager constructor in
        /// the matching setup method.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridDomiciliacionBancaria;
        private ZalvovexWinGrid objZalvovexWinGridRepresentantes;
        private ZalvovexWinGrid objZalvovexWinGridDelegaciones;
        private ZalvovexWinGrid objZalvovexWinGridPreciosOferta;
        private ZalvovexWinGrid objZalvovexWinGridTarifas;

        private ZalvovexWinGrid objZalvovexWinGridDireccionEntrega;
        /// <summary>
        /// Sets up the domiciliation grid over the client's ClienteCuentas collection: seventeen
        /// visible columns for company, IBAN pieces, bank account, BIC and mandate and payer data.
        /// It is the only setup method here that also subscribes to UserDeletedObjects.
        /// </summary>
        private void iniciarGridDomiciliacion()
        {
            objZalvovexUltraGridManagerDomiciliacion = new ZalvovexUltraGridManager(objZalvovexWinGridDomiciliacionBancaria);
            // AvoidEditingKeys is set before any columns are added, and the same order is used in
            // every setup method here.
            objZalvovexUltraGridManagerDomiciliacion.AvoidEditingKeys = true;
            objZalvovexUltraGridManagerDomiciliacion.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            // The cell-button handler is shared by all grids, so a click on any column with
            // RaiseManagedClickCellButton set reaches the same form method.
            objZalvovexUltraGridManagerDomiciliacion.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
            // Row deletions are reported only for this grid; the other grids here get just the
            // blocked-object and cell-button handlers.
            objZalvovexUltraGridManagerDomiciliacion.UserDeletedObjects += new GridUserDeletedObjectsEventHandler(objZalvovexUltraGridManagerDomiciliacion_UserDeletedObjects);

            // One column description is reused for every column. A property not reassigned before
            // an AddVisibleColumn call keeps the value from the previous column, so each block
            // below lists only what differs from the column before it.
            ZalvovexUltraGridManager.StructColumnInfo colInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            // Band name, filtering, grouping and summary are set only once, so every column of
            // this grid uses the "ClienteCuenta" band, allows filtering and has no grouping or row
            // summaries.
            colInfo.BandName = "ClienteCuenta";
            colInfo.AllowFiltering = true;
            colInfo.AllowGrouping = false;
            colInfo.AllowSummary = AllowRowSummaries.False;
            colInfo.ColumnName = "Empresa";
            colInfo.ColumnCaption = "Empresa";
            colInfo.EditButton = true;
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 60;
            colInfo.Width = 85;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;
            // Empresa shows an edit button whose click is raised to the shared handler.
            colInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            // The description column switches off the button and the raised click and becomes
            // read-only. The next columns keep EditButton false until Banco turns it on again.
            colInfo.ColumnName = "DescripcionEmpresa";
            colInfo.ColumnCaption = "Denominación";
            colInfo.EditButton = false;
            colInfo.ReadOnly = true;
            colInfo.MinWidth = 60;
            colInfo.Width = 220;
            colInfo.MaxWidth = 300;
            colInfo.MaxLength = 30;
            colInfo.RaiseManagedClickCellButton = false;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "IbanPais";
            colInfo.ColumnCaption = "IBAN-País";
            // ReadOnly must be reset here, or IbanPais would inherit read-only from
            // DescripcionEmpresa. Center alignment is already in effect from Empresa.
            colInfo.ReadOnly = false;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.MinWidth = 60;
            colInfo.Width = 80;
            colInfo.MaxWidth = 160;
            colInfo.MaxLength = 15;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            // IbanDC sets no button or read-only flags, so it stays editable and has no button, as
            // IbanPais does.
            colInfo.ColumnName = "IbanDC";
            colInfo.ColumnCaption = "IBAN-DC";
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.MinWidth = 60;
            colInfo.Width = 80;
            colInfo.MaxWidth = 160;
            colInfo.MaxLength = 2;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "Banco";
            colInfo.ColumnCaption = "Banco";
            // Banco turns the edit button and raised click back on for bank lookups.
            colInfo.EditButton = true;
            colInfo.ReadOnly = false;
            colInfo.MinWidth = 60;
            colInfo.Width = 80;
            colInfo.MaxWidth = 150;
            colInfo.MaxLength = 4;
            colInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            // Agencia changes no button flags, so it keeps EditButton and
            // RaiseManagedClickCellButton true from Banco and also shows a clickable button.
            colInfo.ColumnName = "Agencia";
            colInfo.ColumnCaption = "Agencia";
            colInfo.MinWidth = 60;
            colInfo.Width = 80;
            colInfo.MaxWidth = 150;
            colInfo.MaxLength = 4;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "DC";
            colInfo.ColumnCaption = "D.C.";
            colInfo.MaxLength = 2;
            colInfo.MinWidth = 40;
            colInfo.Width = 55;
            colInfo.MaxWidth = 120;
            // DC clears both button flags. Cuenta below inherits false for both and stays
            // editable.
            colInfo.EditButton = false;
            colInfo.RaiseManagedClickCellButton = false;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "Cuenta";
            colInfo.ColumnCaption = "Cta. Bancaria";
            colInfo.MaxLength = 20;
            colInfo.MinWidth = 60;
            colInfo.Width = 140;
            colInfo.MaxWidth = 190;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "Iban";
            colInfo.ColumnCaption = "IBAN";
            colInfo.ColHAlignment = ColHAlignment.Center;
            // The full IBAN column is read-only, while its pieces (IbanPais, IbanDC) above stay
            // editable.
            colInfo.ReadOnly = true;
            colInfo.MinWidth = 60;
            colInfo.Width = 180;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 40;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "Bic";
            colInfo.ColumnCaption = "BIC";
            // ReadOnly is reset after Iban so that BIC and the mandate and payer columns after it
            // are editable.
            colInfo.ReadOnly = false;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.MinWidth = 60;
            colInfo.Width = 110;
            colInfo.MaxWidth = 160;
            colInfo.MaxLength = 11;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            // AceptaEftos sets no MaxLength, so it keeps the 11 set for Bic, and it keeps center
            // alignment as well.
            colInfo.ColumnName = "AceptaEftos";
            colInfo.ColumnCaption = "Acepta Eftos.";
            colInfo.ReadOnly = false;
            colInfo.MinWidth = 60;
            colInfo.Width = 100;
            colInfo.MaxWidth = 150;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "MandatoReferncia";
            colInfo.ColumnCaption = "Mandato-Referencia";
            colInfo.ReadOnly = false;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.MinWidth = 60;
            colInfo.Width = 180;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 35;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            // MandatoSecuencia sets no MaxLength, so it keeps 35 from MandatoReferncia.
            colInfo.ColumnName = "MandatoSecuencia";
            colInfo.ColumnCaption = "Mandato-Secuencia";
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.MinWidth = 60;
            colInfo.Width = 130;
            colInfo.MaxWidth = 200;
            // The column gets a value list from Combos.CargarComboMandatoSecuencia.
            colInfo.ValueList = Combos.CargarComboMandatoSecuencia();
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "MandatoFecha";
            colInfo.ColumnCaption = "Mandato-Fecha";
            // Clearing ValueList is required here. Without it MandatoFecha and every later column
            // would carry the MandatoSecuencia value list.
            colInfo.ValueList = null;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.MinWidth = 60;
            colInfo.Width = 110;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 30;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            // Payer name and address take 70 characters and the payer identifier takes 35. All of
            // them inherit EditButton false from DC.
            colInfo.ColumnName = "PagadorNombre";
            colInfo.ColumnCaption = "Pagador-Nombre";
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.MinWidth = 60;
            colInfo.Width = 190;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 70;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "PagadorIdentificador";
            colInfo.ColumnCaption = "Pagador-Identificador";
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.MinWidth = 60;
            colInfo.Width = 160;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 35;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "PagadorDireccion";
            colInfo.ColumnCaption = "Pagador-Dirección";
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.MinWidth = 60;
            colInfo.Width = 190;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 70;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);

            // CodPostal turns the button and raised click back on. Since it is the last column,
            // nothing inherits these flags.
            colInfo.ColumnName = "CodPostal";
            colInfo.ColumnCaption = "Pagador-CP";
            colInfo.EditButton = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 20;
            colInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerDomiciliacion.AddVisibleColumn(colInfo);
            
            // Core access and the add-row setting are applied only after all columns have been
            // added.
            objZalvovexUltraGridManagerDomiciliacion.CoreAccess = getCore();
            objZalvovexUltraGridManagerDomiciliacion.UseFixedAddRowFeature = false;
            // objCliente is cast to ClienteTerceros to read ClienteCuentas, while the other grids
            // read their collections from objCliente directly. objCliente must be non-null here,
            // because member access on it would throw.
            objZalvovexUltraGridManagerDomiciliacion.SetSource(((ClienteTerceros)objCliente).ClienteCuentas);
            // In this method Autosave is set after SetSource; the other setup methods set it
            // before binding.
            objZalvovexUltraGridManagerDomiciliacion.Autosave = false;

        }
        /// <summary>
        /// Sets up the representatives grid over objCliente.ClienteRepresentantes with three
        /// columns: company, representative code and a read-only name.
        /// </summary>
        private void iniciarGridRepresentante()
        {
            objZalvovexUltraGridManagerRepresentante = new ZalvovexUltraGridManager(objZalvovexWinGridRepresentantes);
            objZalvovexUltraGridManagerRepresentante.AvoidEditingKeys = true;
            objZalvovexUltraGridManagerRepresentante.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objZalvovexUltraGridManagerRepresentante.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);

            ZalvovexUltraGridManager.StructColumnInfo colInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            colInfo.BandName = "ClienteRepresentante";
            colInfo.AllowFiltering = true;
            colInfo.AllowGrouping = false;
            // Unlike the domiciliation grid, row summaries are allowed and apply to all three
            // columns.
            colInfo.AllowSummary = AllowRowSummaries.True;
            colInfo.ColumnName = "Empresa";
            colInfo.ColumnCaption = "Empresa";
            colInfo.EditButton = true;
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerRepresentante.AddVisibleColumn(colInfo);

            // CodRepres changes no button flags, so it keeps the edit button and raised click from
            // Empresa. It is the second column here with a clickable lookup button.
            colInfo.ColumnName = "CodRepres";
            colInfo.ColumnCaption = "Representante";
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 5;
            colInfo.ColHAlignment = ColHAlignment.Right;
            objZalvovexUltraGridManagerRepresentante.AddVisibleColumn(colInfo);

            // The name column switches off the button and the raised click and becomes read-only.
            colInfo.ColumnName = "NombreRepresentante";
            colInfo.ColumnCaption = "Nombre";
            colInfo.EditButton = false;
            colInfo.ReadOnly = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 60;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.RaiseManagedClickCellButton = false;
            objZalvovexUltraGridManagerRepresentante.AddVisibleColumn(colInfo);
            
            // Autosave is turned off before binding, so edits in this grid are not saved by this
            // setup on its own.
            objZalvovexUltraGridManagerRepresentante.CoreAccess = getCore();
            objZalvovexUltraGridManagerRepresentante.Autosave = false;
            objZalvovexUltraGridManagerRepresentante.UseFixedAddRowFeature = false;

            // Binding comes last, after all columns and manager options are in place.
            objZalvovexUltraGridManagerRepresentante.SetSource(objCliente.ClienteRepresentantes);
        }
        /// <summary>
        /// Sets up the delegations grid over objCliente.ClienteDelegaciones, using the same
        /// three-column pattern as the representatives grid: company, code and read-only
        /// description.
        /// </summary>
        private void iniciarGridDelegacion()
        {
            objZalvovexUltraGridManagerDelegacion = new ZalvovexUltraGridManager(objZalvovexWinGridDelegaciones);
            objZalvovexUltraGridManagerDelegacion.AvoidEditingKeys = true;
            objZalvovexUltraGridManagerDelegacion.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objZalvovexUltraGridManagerDelegacion.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
          
            ZalvovexUltraGridManager.StructColumnInfo colInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            colInfo.BandName = "ClienteDelegacion";
            colInfo.AllowFiltering = true;
            colInfo.AllowGrouping = false;
            colInfo.AllowSummary = AllowRowSummaries.True;
            colInfo.ColumnName = "Empresa";
            colInfo.ColumnCaption = "Empresa";
            colInfo.EditButton = true;
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 60;
            colInfo.Width = 80;
            colInfo.MaxWidth = 150;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(colInfo);

            // CodDelegacion inherits the edit button and raised click from Empresa. Its MaxLength
            // is 3 and it is right-aligned.
            colInfo.ColumnName = "CodDelegacion";
            colInfo.ColumnCaption = "Delegación";
            colInfo.MinWidth = 60;
            colInfo.Width = 200;
            colInfo.MaxWidth = 280;
            colInfo.MaxLength = 3;
            colInfo.ColHAlignment = ColHAlignment.Right;
            objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(colInfo);

            // The description is read-only with no button.
            colInfo.ColumnName = "DescDelegacion";
            colInfo.ColumnCaption = "Descripción";
            colInfo.EditButton = false;
            colInfo.ReadOnly = true;
            colInfo.MinWidth = 60;
            colInfo.Width = 200;
            colInfo.MaxWidth = 280;
            colInfo.MaxLength = 60;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.RaiseManagedClickCellButton = false;
            objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(colInfo);
            
            // Setup ends in the same order as the other grids: core access, then Autosave off,
            // then the add-row setting, then the data source.
            objZalvovexUltraGridManagerDelegacion.CoreAccess = getCore();
            objZalvovexUltraGridManagerDelegacion.Autosave = false;
            objZalvovexUltraGridManagerDelegacion.UseFixedAddRowFeature = false;

            objZalvovexUltraGridManagerDelegacion.SetSource(objCliente.ClienteDelegaciones);
        }
        /// <summary>
        /// Sets up the tariffs grid over objCliente.ClienteTarifas: company, tariff code, read-only
        /// description and start and end dates.
        /// </summary>
        private void iniciarGridTarifas()
        {
            objZalvovexUltraGridManagerTarifas = new ZalvovexUltraGridManager(objZalvovexWinGridTarifas);
            objZalvovexUltraGridManagerTarifas.AvoidEditingKeys = true;
            objZalvovexUltraGridManagerTarifas.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objZalvovexUltraGridManagerTarifas.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
            
            ZalvovexUltraGridManager.StructColumnInfo colInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            colInfo.BandName = "ClienteTarifas";
            colInfo.AllowFiltering = true;
            colInfo.AllowGrouping = false;
            colInfo.AllowSummary = AllowRowSummaries.True;
            colInfo.ColumnName = "Empresa";
            colInfo.ColumnCaption = "Empresa";
            colInfo.EditButton = true;
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerTarifas.AddVisibleColumn(colInfo);

            // CodTarifa inherits the button and raised click from Empresa, so it also opens a
            // lookup through the shared handler.
            colInfo.ColumnName = "CodTarifa";
            colInfo.ColumnCaption = "Tarifa";
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 5;
            colInfo.ColHAlignment = ColHAlignment.Right;
            objZalvovexUltraGridManagerTarifas.AddVisibleColumn(colInfo);

            // ReadOnly and EditButton change here, while RaiseManagedClickCellButton is not
            // reassigned, so it keeps the true from CodTarifa.
            colInfo.ColumnName = "DescripcionTarifa";
            colInfo.ColumnCaption = "Descripción";
            colInfo.ReadOnly = true;
            colInfo.EditButton = false;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 60;
            colInfo.ColHAlignment = ColHAlignment.Center;
            objZalvovexUltraGridManagerTarifas.AddVisibleColumn(colInfo);

            // ReadOnly has to be reset, or the date columns would inherit read-only from the
            // description. Date marks the column as a date field.
            colInfo.ColumnName = "FechaInicio";
            colInfo.ColumnCaption = "F. Inicio Tarifa";
            colInfo.ReadOnly = false;
            colInfo.EditButton = false;
            colInfo.Date = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 20;
            colInfo.ColHAlignment = ColHAlignment.Right;
            objZalvovexUltraGridManagerTarifas.AddVisibleColumn(colInfo);

            // FechaFin reassigns only its name, caption, Date and widths. It keeps ReadOnly false,
            // EditButton false, MaxLength 20 and right alignment from FechaInicio.
            colInfo.ColumnName = "FechaFin";
            colInfo.ColumnCaption = "F. Fin Tarifa";
            colInfo.Date = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            objZalvovexUltraGridManagerTarifas.AddVisibleColumn(colInfo);
            
            objZalvovexUltraGridManagerTarifas.CoreAccess = getCore();
            objZalvovexUltraGridManagerTarifas.Autosave = false;
            objZalvovexUltraGridManagerTarifas.UseFixedAddRowFeature = false;

            objZalvovexUltraGridManagerTarifas.SetSource(objCliente.ClienteTarifas);
        }
        /// <summary>
        /// Sets up the offer-prices grid over objCliente.ClienteOfertas: company, article,
        /// read-only description, offer start and end dates, and price.
        /// </summary>
        private void iniciarGridPrecioOferta()
        {
            objZalvovexUltraGridManagerOfertas = new ZalvovexUltraGridManager(objZalvovexWinGridPreciosOferta);
            objZalvovexUltraGridManagerOfertas.AvoidEditingKeys = true;
            objZalvovexUltraGridManagerOfertas.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objZalvovexUltraGridManagerOfertas.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
            

            ZalvovexUltraGridManager.StructColumnInfo colInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            colInfo.BandName = "ClienteOfertas";
            colInfo.AllowFiltering = true;
            colInfo.AllowGrouping = false;
            colInfo.AllowSummary = AllowRowSummaries.True;
            colInfo.ColumnName = "Empresa";
            colInfo.ColumnCaption = "Empresa";
            colInfo.EditButton = true;
            colInfo.MaxLength = 10;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.ColHAlignment = ColHAlignment.Center;
            colInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerOfertas.AddVisibleColumn(colInfo);

            // CodArticulo keeps EditButton true and center alignment from Empresa, and it sets its
            // own raised click. Both the company and article cells therefore route clicks to the
            // shared handler.
            colInfo.ColumnName = "CodArticulo";
            colInfo.ColumnCaption = "Articulo";
            colInfo.MaxLength = 15;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerOfertas.AddVisibleColumn(colInfo);

            // The description is read-only with no button, as in the other grids.
            colInfo.ColumnName = "Descripcion";
            colInfo.ColumnCaption = "Descripción";
            colInfo.EditButton = false;
            colInfo.ReadOnly = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 60;
            objZalvovexUltraGridManagerOfertas.AddVisibleColumn(colInfo);

            // The offer dates reuse the tariff captions. InicioOferta resets ReadOnly so the dates
            // and price below are editable.
            colInfo.ColumnName = "InicioOferta";
            colInfo.ColumnCaption = "F. Inicio Tarifa";
            colInfo.ReadOnly = false;
            colInfo.Date = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 20;
            colInfo.ColHAlignment = ColHAlignment.Right;
            objZalvovexUltraGridManagerOfertas.AddVisibleColumn(colInfo);

            // FinOferta keeps MaxLength 20, right alignment and ReadOnly false from InicioOferta.
            colInfo.ColumnName = "FinOferta";
            colInfo.ColumnCaption = "F. Fin Tarifa";
            colInfo.Date = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200; 
            objZalvovexUltraGridManagerOfertas.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "PVP";
            colInfo.ColumnCaption = "Precio";
            // The mask has 14 digit slots, a point and 3 decimal slots, 18 characters in all. This
            // matches MaxLength 18 and Precision 3, so a value such as 12345678901234.567 fits
            // exactly.
            colInfo.InputMask = "nnnnnnnnnnnnnn.nnn";
            colInfo.Decimal = true;
            colInfo.Precision = 3;
            colInfo.MaxLength = 18;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            objZalvovexUltraGridManagerOfertas.AddVisibleColumn(colInfo);
            
            objZalvovexUltraGridManagerOfertas.CoreAccess = getCore();
            objZalvovexUltraGridManagerOfertas.Autosave = false;
            objZalvovexUltraGridManagerOfertas.UseFixedAddRowFeature = false;

            objZalvovexUltraGridManagerOfertas.SetSource(objCliente.ClienteOfertas);
        }
        /// <summary>
        /// Sets up the delivery-address grid over objCliente.ClienteDirecciones. It is the only
        /// grid here without a company column.
        /// </summary>
        private void iniciarGridDireccionEntrega()
        {
            objZalvovexUltraGridManagerDireccionEntrega = new ZalvovexUltraGridManager(objZalvovexWinGridDireccionEntrega);
            objZalvovexUltraGridManagerDireccionEntrega.AvoidEditingKeys = true;
            objZalvovexUltraGridManagerDireccionEntrega.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objZalvovexUltraGridManagerDireccionEntrega.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
           
            ZalvovexUltraGridManager.StructColumnInfo colInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            colInfo.BandName = "ClienteDireccionEntrega";
            colInfo.AllowFiltering = true;
            colInfo.AllowGrouping = false;
            colInfo.AllowSummary = AllowRowSummaries.True;
            // The first column sets EditButton false and does not set RaiseManagedClickCellButton,
            // so that flag starts from the column description's initial value.
            colInfo.ColumnName = "CodDireccion";
            colInfo.ColumnCaption = "Código";
            colInfo.MaxLength = 10;
            colInfo.EditButton = false;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.ColHAlignment = ColHAlignment.Center;
            objZalvovexUltraGridManagerDireccionEntrega.AddVisibleColumn(colInfo);

            // Descripcion and Direccion inherit EditButton false, center alignment and editable
            // cells from CodDireccion.
            colInfo.ColumnName = "Descripcion";
            colInfo.ColumnCaption = "Descripción";
            colInfo.MaxLength = 40;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            objZalvovexUltraGridManagerDireccionEntrega.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "Direccion";
            colInfo.ColumnCaption = "Dirección";
            colInfo.MaxLength = 30;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            objZalvovexUltraGridManagerDireccionEntrega.AddVisibleColumn(colInfo);

            // Only the postal code column has a lookup button in this grid.
            colInfo.ColumnName = "CodigoPostal";
            colInfo.ColumnCaption = "Código Postal";
            colInfo.EditButton = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 20;
            colInfo.RaiseManagedClickCellButton = true;
            objZalvovexUltraGridManagerDireccionEntrega.AddVisibleColumn(colInfo);

            // The city, province and country columns are read-only and have no button.
            colInfo.ColumnName = "DescPoblacion";
            colInfo.ColumnCaption = "Población";
            colInfo.EditButton = false;
            colInfo.ReadOnly = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 30;
            colInfo.RaiseManagedClickCellButton = false;
            objZalvovexUltraGridManagerDireccionEntrega.AddVisibleColumn(colInfo);

            // Provincia and Pais keep EditButton false and the raised-click setting from
            // DescPoblacion. Each one restates only ReadOnly, the widths and MaxLength 30.
            colInfo.ColumnName = "Provincia";
            colInfo.ColumnCaption = "Provincia";
            colInfo.ReadOnly = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 30;
            objZalvovexUltraGridManagerDireccionEntrega.AddVisibleColumn(colInfo);

            colInfo.ColumnName = "Pais";
            colInfo.ColumnCaption = "País";
            colInfo.ReadOnly = true;
            colInfo.MinWidth = 100;
            colInfo.Width = 150;
            colInfo.MaxWidth = 200;
            colInfo.MaxLength = 30;
            objZalvovexUltraGridManagerDireccionEntrega.AddVisibleColumn(colInfo);
            
            // As in the other grids, core access and the manager options are set after the columns
            // and before the source is bound.
            objZalvovexUltraGridManagerDireccionEntrega.CoreAccess = getCore();
            objZalvovexUltraGridManagerDireccionEntrega.Autosave = false;
            objZalvovexUltraGridManagerDireccionEntrega.UseFixedAddRowFeature = false;

            objZalvovexUltraGridManagerDireccionEntrega.SetSource(objCliente.ClienteDirecciones);
        }
        /// <summary>
        /// Runs every grid setup on the form. The four calls marked with tab numbers come first,
        /// and the six setup methods above follow in tab order. Each call assigns its manager
        /// field, which is what hasDataChange checks later.
        /// </summary>
        private void iniciarGrids()
        {
            iniciarGridContacto();               //3: Contactos
            iniciarGridCuentas();               //2   Cuentas
            iniciarGridFinanciero();            //4   Financiero
            iniciarGridPagos();                 //5   Pagos

            //Se arranca la Pestaña de Domiciliaciones.
            iniciarGridDomiciliacion();
            // Representatives, delegations, tariffs, offers and delivery addresses are set up
            // after domiciliations. Each call only touches its own grid and manager.
            iniciarGridRepresentante();
            iniciarGridDelegacion();
            iniciarGridTarifas();
            iniciarGridPrecioOferta();
            iniciarGridDireccionEntrega();

        }

        /// <summary>
        /// Returns the value of the closed field.
        /// </summary>
        public bool isClosed()
        {
            return closed;
        }

        /// <summary>
        /// Reports whether any of the ten grid managers has modified data, so the caller can tell
        /// if the form has unsaved edits. Managers not yet built count as unchanged, so the method
        /// can be called before iniciarGrids.
        /// </summary>
        public bool hasDataChange()
        {
            // The nested conditions form one chain: false is returned only when every manager is
            // null or reports HasModifiedData false. For example, if only the tariffs manager has
            // edits, the chain breaks at that check and the method falls through to return true.
            if (objZalvovexUltraGridManagerContacto == null || objZalvovexUltraGridManagerContacto.HasModifiedData == false)
                if (objZalvovexUltraGridManagerCuenta == null || objZalvovexUltraGridManagerCuenta.HasModifiedData == false)
                    if (objZalvovexUltraGridManagerDelegacion == null || objZalvovexUltraGridManagerDelegacion.HasModifiedData == false)
                        if (objZalvovexUltraGridManagerDomiciliacion == null || objZalvovexUltraGridManagerDomiciliacion.HasModifiedData == false)
                            if (objZalvovexUltraGridManagerFinanciero == null || objZalvovexUltraGridManagerFinanciero.HasModifiedData == false)
                                if (objZalvovexUltraGridManagerOfertas == null || objZalvovexUltraGridManagerOfertas.HasModifiedData == false)
                                    if (objZalvovexUltraGridManagerPago == null || objZalvovexUltraGridManagerPago.HasModifiedData == false)
                                        if (objZalvovexUltraGridManagerTarifas == null || objZalvovexUltraGridManagerTarifas.HasModifiedData == false)
                                            if (objZalvovexUltraGridManagerRepresentante == null || objZalvovexUltraGridManagerRepresentante.HasModifiedData == false)
                                                if (objZalvovexUltraGridManagerDireccionEntrega == null || objZalvovexUltraGridManagerDireccionEntrega.HasModifiedData == false)
                                                    return false;
            
            // Reached as soon as any non-null manager reports modified data.
            return true;
        }

    }
}
