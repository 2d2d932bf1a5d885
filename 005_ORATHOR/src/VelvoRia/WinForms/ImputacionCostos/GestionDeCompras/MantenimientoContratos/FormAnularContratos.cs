/*
 * Shows, for the contract code given to the constructor, the contracts that cancelling it would
 * affect, and lets the user adjust received units before confirming the cancellation. On load, the
 * form reads the list through the core, defines the grid columns, binds the list and fills in the
 * unit figures. While bLoad is still true, ordered units come from the database. After that, every
 * cell edit recomputes the figures from the values held in the bound objects. Confirming asks
 * Yes/No, then F2 sends every grid row to the core's anularContrato. Escape only sets the dialog
 * result.
 */
using System;
using System.Windows.Forms;

using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;

using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor;
using EstructuraLogica = VelvoRia.SQLOrathor.EstructuraLogica;

namespace VelvoRia.WinForms.ImputacionCostos.GestionDeCompras.MantenimientoContratos
{
    /// <summary>
    /// Formulario para anular un contrato.
    /// </summary>
    public partial class FormAnularContratos: FormKey, IScreenId
    {
        #region Propiedades
        /// <summary>
        /// Clase con la que gestionar el grid de contratos.
        /// </summary>
        ZalvovexUltraGridManager objGridMgr;
        /// <summary>
        /// Created on first use by getCore, so every call in this form shares one core instance.
        /// </summary>
        ICore objCore;
        /// <summary>
        /// Contract code received in the constructor; it selects the list read on load and appears
        /// in the success message.
        /// </summary>
        long icontrato;
        /// <summary>
        /// True only until the first calcularUnidades call in the Load handler finishes; it decides
        /// whether ordered units are queried from the database or taken from the objects already in
        /// the grid.
        /// </summary>
        private bool bLoad = true;
        /// <summary>
        /// Reassigned to each row's bound object inside the loops, so after a loop it holds the
        /// last row.
        /// </summary>
        private G7ProCon objContratoAnularse;

        /// <summary>
        /// List returned by readContratosAnularse and bound to the grid; edits made in the grid
        /// change these objects.
        /// </summary>
        BusinessContainer<G7ProCon> objListaConAnularse;

        #region Constantes para columnas
        /// <summary>
        /// Names of the bound columns in band G7ProCon; several match G7ProCon properties that are
        /// read directly in calcularUnidades.
        /// </summary>
        private const string COL_CONTRATO = "ContrCod";
        private const string COL_EMPRESA = "EmibCod";
        private const string COL_ARTICULO = "ArtCod";
        private const string COL_OBRA = "ObrCod";
        private const string COL_PROVEEDOR = "PrrCod";
        private const string COL_UNICONTRATADAS = "Unidades";
        private const string COL_UNIPEDIDAS = "UnidadesPedidas";
        private const string COL_UNIRECIBIDAS = "UnidadesRecibidas";
        private const string COL_UNIPENDIENTES = "UnidadesPendientes";
        private const string COL_PRECIO = "Precio";
        private const string COL_DESCUENTO = "DesCuent";
        private const string COL_IVA = "Iva";
        private const string COL_FPAGO = "FpCod";
        private const string COL_RETENCION = "Retencio";
        private const string COL_ANTICIPO = "Anticipo";
        private const string COL_AVAL = "Aval";
        private const string COL_OBSERV1 = "PreObser";
        private const string COL_OBSERV2 = "PosObser";
        #endregion   
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public FormAnularContratos(long icodcontrato)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it appends to the title set by the designer.
            setScreenId();
            Regionalizar.recorrerControles(this, this.getScreenId(), LogicaNegocio.DatosUser.Idioma);
            // Stored here but only used from the Load handler onward.
            this.icontrato = icodcontrato;
        }

        #region Inicializador y carga de datos
        /// <summary>
        /// Inicialización de objeto que maneja el grid.
        /// </summary>
        private void inicializarColumnasGrid()
        {
            this.objGridMgr = new ZalvovexUltraGridManager(this.objZalvovexWinGrid);
            // One struct is reused for every column, so each field keeps its last value until
            // changed; for example, Decimal set to true for Unidades stays true through Pedidas,
            // Recibidas, Pendientes, Precio and Descuento, until Iva sets it to false.
            ZalvovexUltraGridManager.StructColumnInfo structColInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            structColInfo.BandName = "G7ProCon";
            structColInfo.ReadOnly = true;
            structColInfo.ColumnName = COL_CONTRATO;
            structColInfo.ColumnCaption = "Contrato";
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Width = 65;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_EMPRESA;
            structColInfo.ColumnCaption = "Empresa";
            structColInfo.ColHAlignment = ColHAlignment.Left;
            structColInfo.Width = 70;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_ARTICULO;
            structColInfo.ColumnCaption = "Articulo";
            structColInfo.ColHAlignment = ColHAlignment.Left;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_OBRA;
            structColInfo.ColumnCaption = "Obra";
            structColInfo.ColHAlignment = ColHAlignment.Left;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_PROVEEDOR;
            structColInfo.ColumnCaption = "Proveedor";
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_UNICONTRATADAS;
            structColInfo.ColumnCaption = "Unidades\nCotratadas";
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Decimal = true;
            structColInfo.Width = 70;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_UNIPEDIDAS;
            structColInfo.ColumnCaption = "Unidades\nPedidas";
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            // Received units is the only column made editable; ReadOnly is restored to true right
            // after it, so each later column stays read-only.
            structColInfo.ReadOnly = false;
            structColInfo.ColumnName = COL_UNIRECIBIDAS;
            structColInfo.ColumnCaption = "Unidades\nRecibidas";
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ReadOnly = true;
            structColInfo.ColumnName = COL_UNIPENDIENTES;
            structColInfo.ColumnCaption = "Unidades\nPendientes";
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_PRECIO;
            structColInfo.ColumnCaption = COL_PRECIO;
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_DESCUENTO;
            structColInfo.ColumnCaption = "Descuento";
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_IVA;
            structColInfo.ColumnCaption = COL_IVA;
            structColInfo.ColHAlignment = ColHAlignment.Left;
            structColInfo.Decimal = false;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_FPAGO;
            structColInfo.ColumnCaption = "Forma Pago";
            structColInfo.ColHAlignment = ColHAlignment.Left;
            structColInfo.Width = 83;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_RETENCION;
            structColInfo.ColumnCaption = "Retencion";
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Decimal = true;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_ANTICIPO;
            structColInfo.ColumnCaption = COL_ANTICIPO;
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Width = 83;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_AVAL;
            structColInfo.ColumnCaption = COL_AVAL;
            structColInfo.ColHAlignment = ColHAlignment.Center;
            structColInfo.Width = 75;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_OBSERV1;
            structColInfo.ColumnCaption = "Observación 1";
            structColInfo.ColHAlignment = ColHAlignment.Left;
            structColInfo.Decimal = false;
            structColInfo.Width = 90;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            structColInfo.ColumnName = COL_OBSERV2;
            structColInfo.ColumnCaption = "Observación 2";
            structColInfo.ColHAlignment = ColHAlignment.Left;
            structColInfo.Width = 90;
            this.objGridMgr.AddVisibleColumn(structColInfo);
            this.objGridMgr.CoreAccess = getCore();
            this.objGridMgr.UseLocking = false;
            // With autosave off, edits stay only in the bound objects; in this form they reach the
            // core only when those objects are passed to anularContrato.
            this.objGridMgr.Autosave = false;
            this.objGridMgr.UseFixedAddRowFeature = false;
            this.objGridMgr.UseFixedAddRowFeature = false;
            this.objGridMgr.AvoidEditingKeys = true;
        }
        /// <summary>
        /// Carga de datos en el grid.
        /// </summary>
        private void loadGrid(BusinessContainer<G7ProCon> objListaContraAnularse)
        {
            // Column definitions must already exist, so inicializarColumnasGrid has to run first.
            this.objGridMgr.SetSource(objListaContraAnularse);
            // Two header lines are needed because several captions contain a line break.
            this.objZalvovexWinGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            this.objGridMgr.Start();
        }
        #endregion
        /// <summary>
        /// Funcion que modifica las unidades del contrato 
        /// </summary>
        private void calcularUnidades()
        {
            // For each row, pending units are contracted units minus received units, and all four
            // figures are rounded to two decimals. On load, received is set equal to ordered.
            // Example: Unidades 100 and 40.123 ordered give Pedidas 40.12, Recibidas 40.12 and
            // Pendientes 59.88, because the subtraction uses the unrounded value. If the user
            // later enters 30 received, Pendientes becomes 70.
            Decimal dpedidas = 0;
            Decimal drecibidas = 0;
            Decimal dpendientes = 0;
            Decimal dunidades = 0;
            BBDD objEjecutor;
            try
            {
                // Iterates the grid's rows, so the grid must already be bound; an exception stops
                // the loop, and rows already processed keep their new values.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow oGridRow in this.objZalvovexWinGrid.Rows)
                {
                    objContratoAnularse = (G7ProCon)oGridRow.ListObject;
                    if (bLoad)
                    {
                        // A connection is fetched for each row, but only during the first pass at
                        // load time.
                        objEjecutor = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
                        dpedidas = EstructuraLogica.Pedidos.UnidadesPedidas(objContratoAnularse.EmibCod, objContratoAnularse.ContrCod, (long)objContratoAnularse.PrrCod, objContratoAnularse.ArtCod, objEjecutor);
                        drecibidas = dpedidas;
                    }
                    else
                    {
                        dpedidas = objContratoAnularse.UnidadesPedidas;
                        drecibidas = objContratoAnularse.UnidadesRecibidas;
                    }
                        dunidades = objContratoAnularse.Unidades;
                    dpendientes = objContratoAnularse.Unidades - drecibidas;
                    objContratoAnularse.UnidadesPedidas = Decimal.Round(dpedidas,2);
                    objContratoAnularse.UnidadesRecibidas = Decimal.Round(drecibidas, 2);
                    objContratoAnularse.Unidades = Decimal.Round(dunidades, 2);
                    objContratoAnularse.UnidadesPendientes = Decimal.Round(dpendientes, 2);
                }
                // Redraws the grid so it shows the values just written into the bound objects.
                this.objZalvovexWinGrid.Refresh();
            }
            catch (Exception ex)
            {
                FormException formregruti = new FormException(ex);
                formregruti.ShowDialog();
            }
        }

        /// <summary>
        /// Passes every row in the grid to the core, not only a selected one. The first exception
        /// ends the loop, so earlier rows have already been sent. The error is shown and false is
        /// returned, which suppresses F2's success message.
        /// </summary>
        private bool anularContrato()
        {
            bool respuesta = true;
            try
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow oGridRow in this.objZalvovexWinGrid.Rows)
                {
                    objContratoAnularse = (G7ProCon)oGridRow.ListObject;
                    getCore().anularContrato(objContratoAnularse);
                }
            }
            catch (Exception ex)
            {
                respuesta = false;
                FormException formregruti = new FormException(ex);
                formregruti.ShowDialog();
            }
            return respuesta;
        }

        #region Eventos de controles
        private void FormAnularContratos_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer creates this button disabled; it is enabled here before the data is
                // read.
                this.objZalvovexButton_Seleccionar.Enabled = true;
                // Order matters: read the list, define the columns, bind, then compute units while
                // bLoad is true, and only then switch bLoad off. If an earlier step throws, bLoad
                // stays true and the error is shown.
                objListaConAnularse = getCore().readContratosAnularse(icontrato);
                inicializarColumnasGrid();
                loadGrid(objListaConAnularse);
                calcularUnidades();
                bLoad = false;
                F5();
            }
            catch (System.Exception ex)
            {
                FormException formregruti = new FormException(ex);
                formregruti.ShowDialog();
            }
        }

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // Nothing is cancelled unless the user answers Yes.
            DialogResult dlgResult = ZalvovexMessageBox.Show("Se borrarán los datos asociados al proceso de contratación " + Environment.NewLine +
                "de los artículos correspondientes al contrato seleccionado ¿confirma?",
                "Confirmación.", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                // Disabled before cancelling so the action cannot be started twice; it stays
                // disabled whether or not the cancellation succeeds.
                this.objZalvovexButton_Seleccionar.Enabled = false;
                F2(); 
            }
        }

        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            Escape();
        }

        /// <summary>
        /// Any edited cell triggers a full recomputation of every row; received units is the only
        /// column the user can change.
        /// </summary>
        private void objZalvovexWinGrid_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            calcularUnidades();
        }
        #endregion

        #region Metodos de control para botones
        /// <summary>
        /// f2
        /// </summary>
        protected override bool F2()
        {
            // Shows the success message only when no row failed; the return value is true either
            // way.
            if (anularContrato())
            {
                ZalvovexMessageBox.Show("La anulación del contrato " + icontrato + " se ha realizado ", "Información."
                    , ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Info);
            }
            return true;
        }
        /// <summary>
        /// esc
        /// </summary>
        protected override bool Escape()
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog, and it
            // reports OK even if nothing was cancelled.
            DialogResult = DialogResult.OK;
            return true;
        }
        #endregion

        #region Metodos Generales
        public void setScreenId()
        {
            // The second argument must match the value returned by getScreenId.
            ScreenId objScrId = new ScreenId("07", "0700210");
            Text = Text + objScrId.ToString();
        }
        /// <summary>
        /// Used by the constructor and traducir when calling Regionalizar, so both use the same
        /// screen id.
        /// </summary>
        public string getScreenId()
        {
            return "0700210";
        }
        private ICore getCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }
        /// <summary>
        /// Passes the phrase together with this form's screen id to Regionalizar.traducirTexto and
        /// returns its result.
        /// </summary>
        private string traducir(string sFrase)
        {
            return Regionalizar.traducirTexto(sFrase, getScreenId());
        }
        #endregion
    }
}
