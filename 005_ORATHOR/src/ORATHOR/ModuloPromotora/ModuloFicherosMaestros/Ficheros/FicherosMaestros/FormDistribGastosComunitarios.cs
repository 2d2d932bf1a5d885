/*
 * Lets the user spread a promotion's pending purchase-invoice costs over its products and then
 * send the result to billing. The constructor sets up two grid managers, one for products and one
 * for expense lines, and loads the promotion header. The buttons are meant to be used in order:
 * load products (stored or default coefficients, weighted surface and percentages), load expense
 * lines up to a date and total them, apply the distribution into each product's GASTO, and finally
 * generate billing data, which is refused unless the distributed total equals the expense total.
 * Every step shares one lazily created ICore, and the fields objProducto and objGastos are reused
 * as scratch variables by every loop.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Promotora;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.Terceros;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormDistribGastosComunitarios : Form, IScreenId

    {
        #region DataMembers
        /// <summary>
        /// Promotion code passed to the constructor, trimmed; it is the key for every core read and
        /// write on this screen.
        /// </summary>
        private string sPromocion;
        /// <summary>
        /// Created on first use by GetCore and disposed when the form closes; never use it
        /// directly, go through GetCore.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Binds objZalvovexWinGrid_productos to a BusinessContainer of Producto; configured in
        /// InitializeGridProductos and fed in objZalvovexButton_DatosProductos_Click.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerProducto;
        /// <summary>
        /// Binds objZalvovexWinGrid_gastos to the invoice-line container; its grid's InitializeRow
        /// event fills the external name columns.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerGastos;
        private BusinessContainer<Producto> objProductoContainer;
        /// <summary>
        /// Expense lines read by objZalvovexButtonObtener_Click; replaced on every successful read
        /// that returns at least one line.
        /// </summary>
        private BusinessContainer<FacturaDeCompraLinea> objFacturaDeCompraDtlContainer;
        /// <summary>
        /// Scratch field overwritten by every loop over the product grid, so after any method it
        /// holds whatever row was processed last; do not rely on it between calls.
        /// </summary>
        private Producto objProducto;
        /// <summary>
        /// Scratch field for the expense grid loops, with the same caveat as objProducto.
        /// </summary>
        private FacturaDeCompraLinea objGastos;
        #endregion



        #region Constructors
        public FormDistribGastosComunitarios(string sCodPromo)
        {
            // Must come first: every later step touches controls that InitializeComponent creates.
            InitializeComponent();
            // Uses the same screen code that setScreenId passes to ScreenId, plus the current
            // user's language.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0800114", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
            // Trim is called directly on the argument, so a null code throws here before the grids
            // are built.
            sPromocion = sCodPromo.Trim();
            CargarCombos();
            
            // UseLocking is switched off only after the ObjectAlreadyBlocked handler has been
            // attached; the same pattern is repeated for the expense grid below.
            objUltraGridManagerProducto = new ZalvovexUltraGridManager(objZalvovexWinGrid_productos);
            objUltraGridManagerProducto.ObjectAlreadyBlocked += objUltraGridManagerProducto_ObjectAlreadyBlocked;
            objUltraGridManagerProducto.UseLocking = false;

            objUltraGridManagerGastos = new ZalvovexUltraGridManager(objZalvovexWinGrid_gastos);
            objUltraGridManagerGastos.ObjectAlreadyBlocked += objUltraGridManagerGastos_ObjectAlreadyBlocked;
            // Hooked before any data is bound, so every row added when Start runs later gets its
            // company, provider and document-type cells filled.
            objUltraGridManagerGastos.Grid.InitializeRow += GridGastos_InitializeRow;
            objUltraGridManagerGastos.UseLocking = false;

            // Column layouts are defined here, once; data only arrives later from the button
            // handlers.
            InitializeGridProductos();
            InitializeGridGastos();

            // Runs last because it is the first place that needs the core, through GetCore.
            SetCabecera();
        }
        #endregion




        #region Methods
        /// <summary>
        /// Fills the year and month combos and preselects the current year and month by Text, so
        /// the combo items must display the year and the unpadded month number (e.g. "3", not "03")
        /// for a match.
        /// </summary>
        private void CargarCombos()
        {
            Combos.CargarComboAno(objZalvovexComboEditorAño);
            Combos.CargarComboMesPromo(objZalvovexComboEditorMes);

            objZalvovexComboEditorAño.Text = System.DateTime.Now.Year.ToString();
            objZalvovexComboEditorMes.Text = System.DateTime.Now.Month.ToString();
        }
        
        /// <summary>
        /// Applies the shared look to a grid inside BeginUpdate/EndUpdate so all appearance changes
        /// are drawn once. Called once per grid; calling it again would attach a second
        /// BeforeRowsDeleted handler.
        /// </summary>
        private void InicializarAparienciaWinGrid(ref ZalvovexWinGrid objWinGrid)
            {
            objWinGrid.BeginUpdate();
            // Two header lines make room for the captions below that contain "\n".
            objWinGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            objWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            objWinGrid.DisplayLayout.GroupByBox.Hidden = true;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;

            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = System.Drawing.Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;

            objWinGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = System.Drawing.Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;

            objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;

            objWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor =
                System.Drawing.Color.FromArgb(239, 251, 252);

            // Row deletion is never cancelled here, but the grid's confirmation prompt is always
            // shown.
            objWinGrid.BeforeRowsDeleted +=
                (sender, e) =>
                    {
                        e.Cancel = false;
                        e.DisplayPromptMsg = true;
                    };

            objWinGrid.EndUpdate();
        }

        /// <summary>
        /// Shows the promotion code and reads the promotion through the core to display its
        /// Denominacion in the read-only description box.
        /// </summary>
        private void SetCabecera()
        {
            objZalvovexTextEditor_codigoPromo.Text = sPromocion;
            var objPromocion = GetCore().readPromocion(sPromocion);
            objZalvovexTextEditor_desPromo.Text = objPromocion.Denominacion;
        }

        /// <summary>
        /// Defines the product grid columns with a single StructColumnInfo variable that is
        /// modified and added again for each column, so every setting carries over to the next
        /// column unless it is changed. For example ReadOnly = true set for PRODCOD also applies to
        /// PRODRES, NOMBRE, PRODMUTI and PORCENTA, and Decimal = true set for PRODMUTI stays on for
        /// all later columns.
        /// </summary>
        private void InitializeGridProductos()
        {
            InicializarAparienciaWinGrid(ref objZalvovexWinGrid_productos);
            objUltraGridManagerProducto.CoreAccess = GetCore();
            ZalvovexUltraGridManager.StructColumnInfo objColumInfo;
            objColumInfo = default(ZalvovexUltraGridManager.StructColumnInfo);
            
            objColumInfo.BandName = "Producto";
            objColumInfo.ColHAlignment = ColHAlignment.Default;
            objColumInfo.AllowFiltering = false;
            objColumInfo.AllowGrouping = false;
            objColumInfo.AllowSummary = AllowRowSummaries.False;

            objColumInfo.ColumnName = "PRODCOD";
            objColumInfo.ColumnCaption = "Código\nProducto";
            objColumInfo.Width = 85;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 10;
            objColumInfo.ReadOnly = true;
            objUltraGridManagerProducto.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "PRODRES";
            objColumInfo.ColumnCaption = "Res.";
            objColumInfo.ColHAlignment = ColHAlignment.Center;
            objColumInfo.Width = 50;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 30;
            objColumInfo.MaxLength = 10;
            objUltraGridManagerProducto.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "NOMBRE";
            objColumInfo.ColumnCaption = "Titular";
            objColumInfo.ColHAlignment = ColHAlignment.Left;
            objColumInfo.Width = 180;
            objColumInfo.MaxWidth = 350;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 50;
            objUltraGridManagerProducto.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "PRODMUTI";
            objColumInfo.ColumnCaption = "Superficie\n(M2)";
            objColumInfo.ColHAlignment = ColHAlignment.Center;
            objColumInfo.Width = 75;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 12;
            objColumInfo.Decimal = true;
            objColumInfo.Precision = 2;
            objUltraGridManagerProducto.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "PORCENTA";
            objColumInfo.ColumnCaption = "%";
            objColumInfo.ColHAlignment = ColHAlignment.Center;
            objColumInfo.Width = 50;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 6;
            objColumInfo.Decimal = true;
            objColumInfo.Precision = 2;
            objUltraGridManagerProducto.AddVisibleColumn(objColumInfo);

            // COEFICIENTE is the only column made editable; edits to it are picked up in
            // objZalvovexWinGrid_productos_BeforeCellDeactivate.
            objColumInfo.ColumnName = "COEFICIENTE";
            objColumInfo.ColumnCaption = "Coeficiente\nPonderación";
            objColumInfo.Width = 100;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 15;
            objColumInfo.Decimal = true;
            objColumInfo.Precision = 6;
            objColumInfo.ReadOnly = false;
            objUltraGridManagerProducto.AddVisibleColumn(objColumInfo);
            
            objColumInfo.ColumnName = "SUPERFICIE";
            objColumInfo.ColumnCaption = "Superficie *\nCoef. (M2)";
            objColumInfo.Width = 75;
            objColumInfo.MaxWidth = 200;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 9;
            objColumInfo.Decimal = true;
            objColumInfo.Precision = 2;
            // Sets ReadOnly back on, so SUPERFICIE, PORCENTAJE and GASTO can only be changed by
            // code.
            objColumInfo.ReadOnly = true;
            objUltraGridManagerProducto.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "PORCENTAJE";
            objColumInfo.ColumnCaption = "% a\nAplicar";
            objColumInfo.Width = 50;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 6;
            objColumInfo.Decimal = true;
            objColumInfo.Precision = 2;
            objUltraGridManagerProducto.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "GASTO";
            objColumInfo.ColumnCaption = "Gasto a\nAplicar";
            objColumInfo.Width = 110;
            objColumInfo.MaxWidth = 200;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 9;
            objColumInfo.Decimal = true;
            objColumInfo.Precision = 2;
            objUltraGridManagerProducto.AddVisibleColumn(objColumInfo);
        }

        /// <summary>
        /// Defines the expense grid columns, all read-only because ReadOnly is set once before the
        /// first column and never reset. Columns marked ExternalColumn (NOMEMPRESA, NOMPROVEEDOR,
        /// TIPFAC) are filled row by row in GridGastos_InitializeRow.
        /// </summary>
        private void InitializeGridGastos()
        {
            InicializarAparienciaWinGrid(ref objZalvovexWinGrid_gastos);
            objUltraGridManagerGastos.CoreAccess = GetCore();
            
            ZalvovexUltraGridManager.StructColumnInfo objColumInfo;
            objColumInfo = default(ZalvovexUltraGridManager.StructColumnInfo);
            objColumInfo.BandName = "FacturaDeCompraLinea";
            objColumInfo.ColHAlignment = ColHAlignment.Default;
            objColumInfo.AllowFiltering = false;
            objColumInfo.AllowGrouping = false;
            objColumInfo.AllowSummary = AllowRowSummaries.False;
            objColumInfo.ReadOnly = true;

            objColumInfo.ColumnName = "Empresa";
            objColumInfo.ColumnCaption = "Empresa";
            objColumInfo.Width = 65;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 10;
            objUltraGridManagerGastos.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "NOMEMPRESA";
            objColumInfo.ColumnCaption = "Nombre\nEmpresa";
            objColumInfo.ColHAlignment = ColHAlignment.Left;
            objColumInfo.ExternalColumn = true;
            objColumInfo.Width = 180;
            objColumInfo.MaxWidth = 200;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 50;
            objUltraGridManagerGastos.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "FechaFactura";
            objColumInfo.ColumnCaption = "Fecha";
            objColumInfo.ColHAlignment = ColHAlignment.Center;
            objColumInfo.ExternalColumn = false;
            objColumInfo.Width = 70;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 10;
            // Date is switched on only for FechaFactura and reset right after, so later columns
            // are not formatted as dates.
            objColumInfo.Date = true;
            objUltraGridManagerGastos.AddVisibleColumn(objColumInfo);
            objColumInfo.Date = false;

            objColumInfo.ColumnName = "CodProveedor";
            objColumInfo.ColumnCaption = "Proveedor";
            objColumInfo.ColHAlignment = ColHAlignment.Center;
            objColumInfo.ExternalColumn = false;
            objColumInfo.Width = 60;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 30;
            objColumInfo.MaxLength = 10;
            objUltraGridManagerGastos.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "NOMPROVEEDOR";
            objColumInfo.ColumnCaption = "Nombre\nProveedor";
            objColumInfo.ColHAlignment = ColHAlignment.Left;
            objColumInfo.ExternalColumn = true;
            objColumInfo.Width = 180;
            objColumInfo.MaxWidth = 200;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 50;
            objUltraGridManagerGastos.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "TIPFAC";
            objColumInfo.ColumnCaption = "Tipo\nDoc.";
            objColumInfo.ColHAlignment = ColHAlignment.Left;
            objColumInfo.ExternalColumn = true;
            objColumInfo.Width = 50;
            objColumInfo.MaxWidth = 100;
            objColumInfo.MinWidth = 30;
            objColumInfo.MaxLength = 4;
            objUltraGridManagerGastos.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "NroFactura";
            objColumInfo.ColumnCaption = "Nro.\nDoc.";
            objColumInfo.ColHAlignment = ColHAlignment.Center;
            objColumInfo.ExternalColumn = false;
            objColumInfo.Width = 50;
            objColumInfo.MaxWidth = 100;
            objColumInfo.MinWidth = 30;
            objColumInfo.MaxLength = 4;
            objUltraGridManagerGastos.AddVisibleColumn(objColumInfo);

            objColumInfo.ColumnName = "BaseImponible";
            objColumInfo.ColumnCaption = "Base\nImponible";
            objColumInfo.ColHAlignment = ColHAlignment.Center;
            objColumInfo.ExternalColumn = false;
            objColumInfo.Width = 120;
            objColumInfo.MaxWidth = 150;
            objColumInfo.MinWidth = 50;
            objColumInfo.MaxLength = 12;
            objColumInfo.Decimal = true;
            objColumInfo.Precision = 2;
            objUltraGridManagerGastos.AddVisibleColumn(objColumInfo);
        }

        /// <summary>
        /// Creates the core on the first call and returns that same instance on every later call,
        /// so all reads and writes on this screen go through one object.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Called from FormClosing; the field keeps the disposed instance afterwards.
        /// </summary>
        private void DisposeCore()
        {
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }

        /// <summary>
        /// Sums BaseImponible over every bound expense row and shows it in the Total editor. An
        /// empty grid gives 0, which both the apply and billing handlers treat as "nothing to
        /// distribute".
        /// </summary>
        private void CalcularTotalesGastos()
        {
            decimal TotalGastos = 0;
            foreach (UltraGridRow objRowGastos in objZalvovexWinGrid_gastos.Rows)
            {
                objGastos = (FacturaDeCompraLinea)objRowGastos.ListObject;
                TotalGastos += objGastos.BaseImponible;
            }
            objZalvovexCurrencyEditorTotal.Value = TotalGastos;
        }
    
        /// <summary>
        /// Computes surface totals and two percentage columns per product, each rounded to 2
        /// decimals, then forces each column to add up to exactly 100 by moving the rounding
        /// remainder onto the last grid row. Example: three products of 100 m2 give 33.33 each,
        /// summing to 99.99, so the last row receives 0.01 and becomes 33.34. Rows[Filas - 1] needs
        /// at least one row; the only caller checks Count &gt; 0 first.
        /// </summary>
        private void CalcularTotalesProductos()
        {
            decimal TotalSuperficie = 0.00M;
            decimal TotalSuperfCoef = 0.00M;
            decimal TotalPorcent = 0.00M;
            decimal TotalPorcentAplc = 0.00M;
            
            //Se calculan los totales
            foreach(UltraGridRow Row in objZalvovexWinGrid_productos.Rows)
                {
                objProducto = (Producto)Row.ListObject;
                TotalSuperficie += objProducto.PRODMUTI;
                TotalSuperfCoef += objProducto.SUPERFICIE;
                }

            // Totals are shown before the percentages are computed because the second loop divides
            // by them.
            objZalvovexNumericEditorSuperficie.Value = TotalSuperficie;
            objZalvovexNumericEditorSuperCoef.Value = TotalSuperfCoef;

            //Se calcula el porcentajeen los totales
            foreach(UltraGridRow Row in objZalvovexWinGrid_productos.Rows)
                {
                objProducto = (Producto)Row.ListObject;
                if (TotalSuperficie > 0)
                    {
                    objProducto.PORCENTA = Math.Round((objProducto.PRODMUTI / TotalSuperficie)*100,2);
                    TotalPorcent += objProducto.PORCENTA;
                    }
                else
                    {
                    // In this branch the total is not positive, so every row gets that total
                    // instead of a share. If it is 0, every row gets 0, TotalPorcent stays 0, and
                    // the correction below gives the whole 100 to the last row.
                    objProducto.PORCENTA = TotalSuperficie;
                    }

                if (TotalSuperfCoef > 0)
                    {
                    objProducto.PORCENTAJE = Math.Round((objProducto.SUPERFICIE / TotalSuperfCoef) * 100, 2);
                    TotalPorcentAplc += objProducto.PORCENTAJE;
                    }
                else
                    {
                    objProducto.PORCENTAJE = TotalSuperfCoef;
                    }

                }

            // Both branches end with the editor showing 100; the branches differ only in whether
            // the remainder is subtracted from or added to the last row.
            if (TotalPorcent > 100)
                {
                decimal TotalPorcentDif = TotalPorcent - 100;
                int Filas = objZalvovexWinGrid_productos.Rows.Count;
                // "Last" follows the grid's current row order, which is sorted by PRODCOD and
                // PRODTIP in objZalvovexButton_DatosProductos_Click.
                objProducto = (Producto)objZalvovexWinGrid_productos.Rows[Filas - 1].ListObject;
                objProducto.PORCENTA = objProducto.PORCENTA - TotalPorcentDif;
                objZalvovexNumericEditorPorcentaje.Value = 100;
                }
            else
                {
                decimal TotalPorcentDif = 100-TotalPorcent;
                int Filas = objZalvovexWinGrid_productos.Rows.Count;
                objProducto = (Producto)objZalvovexWinGrid_productos.Rows[Filas - 1].ListObject;
                objProducto.PORCENTA = objProducto.PORCENTA + TotalPorcentDif;
                objZalvovexNumericEditorPorcentaje.Value = 100;
                }

            if (TotalPorcentAplc > 100)
                {
                decimal TotalPorcentDif = TotalPorcentAplc - 100;
                int Filas = objZalvovexWinGrid_productos.Rows.Count;
                objProducto = (Producto)objZalvovexWinGrid_productos.Rows[Filas - 1].ListObject;
                objProducto.PORCENTAJE = objProducto.PORCENTAJE - TotalPorcentDif;
                objZalvovexNumericEditorPorcAplica.Value = 100;
                }
            else
                {
                decimal TotalPorcentDif = 100 - TotalPorcentAplc;
                int Filas = objZalvovexWinGrid_productos.Rows.Count;
                objProducto = (Producto)objZalvovexWinGrid_productos.Rows[Filas - 1].ListObject;
                objProducto.PORCENTAJE = objProducto.PORCENTAJE + TotalPorcentDif;
                objZalvovexNumericEditorPorcAplica.Value = 100;
                }
        }

        /// <summary>
        /// Disables the load, fetch, apply and billing buttons after billing data has been
        /// generated, so the same distribution cannot be sent twice from this form; the
        /// save-coefficients button stays enabled.
        /// </summary>
        private void DesactivarBotones()
        {
            objZalvovexButton_DatosProductos.Enabled = false;
            objZalvovexButtonDatosFactura.Enabled = false;
            objZalvovexButtonObtener.Enabled = false;
            objZalvovexButtonAplicarDistrib.Enabled = false;
        }

        /// <summary>
        /// For each product row, takes the stored coefficient for this promotion and product when
        /// one exists and otherwise uses 1. It then sets SUPERFICIE to PRODMUTI times the
        /// coefficient, rounded to 2 decimals (e.g. 80.50 × 1.2 = 96.60), and clears GASTO so no
        /// earlier distribution survives a reload. Each row costs two core calls when a coefficient
        /// exists.
        /// </summary>
        private void SetCoeficientes()
        {
            ProductosCoeficientes objCoeficientes;
            foreach (UltraGridRow Row in objZalvovexWinGrid_productos.Rows)
            {
                objProducto = (Producto)Row.ListObject;
                //Se busca el coeficiente
                if (GetCore().existsProductosCoeficientes(sPromocion, objProducto.PRODCOD))
                    {
                    objCoeficientes = GetCore().readProductosCoeficientes(sPromocion, objProducto.PRODCOD);
                    objProducto.COEFICIENTE = objCoeficientes.COEFICIENTE;
                    }
                else
                    { 
                    // The literal is parsed with the current culture; it yields 1 where the comma
                    // is the decimal separator.
                    objProducto.COEFICIENTE = decimal.Parse("1,000000");
                    }
                objProducto.SUPERFICIE = Math.Round(objProducto.PRODMUTI * objProducto.COEFICIENTE,2);
                objProducto.GASTO = decimal.Parse("0,00");
            }
        }

        /// <summary>
        /// The only check is that a date has been entered; on failure the error icon is set, and it
        /// is cleared again in objZalvovexDateTimeEditorFecha_ValueChanged.
        /// </summary>
        private bool HayErrores()
        {
            bool bExisteError = false;
            if (objZalvovexDateTimeEditorFecha.Value == null)
            {
                objErrorProviderForm.SetError(objZalvovexDateTimeEditorFecha, "Debe introducir fecha");
                bExisteError = true;
            }

            return bExisteError;
        }
        #endregion

        #region Event handlers
        public void setScreenId()
        {
            var objScreenId = new VelvoRia.WinForms.Util.ScreenId("08", "0800114");
            // Appends the ScreenId's string form to the caption set by the designer.
            this.Text = this.Text + objScreenId;
        }
        /// <summary>
        /// Loads the promotion's products from the core. With no products, the grid and totals keep
        /// whatever they showed before. Coefficients must be set before the totals are calculated,
        /// because CalcularTotalesProductos reads SUPERFICIE. Any exception is shown in
        /// FormException instead of propagating.
        /// </summary>
        private void objZalvovexButton_DatosProductos_Click(object sender, EventArgs e)
            {
            try
                {
                objProductoContainer = GetCore().readProductoPromoAlquiler(sPromocion);
                
                if (objProductoContainer.Count > 0)
                    {
                    objUltraGridManagerProducto.SetSource(objProductoContainer);
                    objUltraGridManagerProducto.Start();

                    // The second argument is the descending flag, so rows sort ascending by
                    // PRODCOD and then by PRODTIP; this order decides which row takes the rounding
                    // remainder.
                    objUltraGridManagerProducto.Grid.DisplayLayout.Bands[0].SortedColumns.Add(
                    "PRODCOD", false);

                    objUltraGridManagerProducto.Grid.DisplayLayout.Bands[0].SortedColumns.Add(
                    "PRODTIP", false);

                    SetCoeficientes();
                    CalcularTotalesProductos();
                    }
                }
            catch (Exception exception)
                {
                var errorForm = new FormException(exception);
                errorForm.ShowDialog();
                }
            }

        /// <summary>
        /// Shows the code of the product reported as already blocked.
        /// </summary>
        private void objUltraGridManagerProducto_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
            {
            Producto producto = (Producto)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show(
            "Otro usuario está editando el registro correspondiente a este producto: " + producto.PRODCOD,
            "Información:",
            ZalvovexMessageBox.ZalvovexButtons.Ok,
            ZalvovexMessageBox.ZalvovexIcon.Information);
            }

        private void objUltraGridManagerGastos_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
            {
            // Looks the provider up through the core so the message can show its full name rather
            // than the code.
            FacturaDeCompraLinea compraLinea = (FacturaDeCompraLinea)e.AlreadyBlockedObject;
            Proveedor objProveedor = (Proveedor)GetCore().readProveedorOrathor(compraLinea.CodProveedor);

            ZalvovexMessageBox.Show(
            "Otro usuario está editando el registro correspondiente a este producto: " + objProveedor.NombreCompleto,
            "Información:",
            ZalvovexMessageBox.ZalvovexButtons.Ok,
            ZalvovexMessageBox.ZalvovexIcon.Information);
            }

        private void FormDistribGastosComunitarios_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.DisposeCore();
        }

        /// <summary>
        /// After the date check passes, reads the invoice lines for this promotion up to the chosen
        /// date. The grid and total are refreshed only when at least one line comes back, so an
        /// empty result leaves the previous lines and total on screen. Binding through Start raises
        /// InitializeRow for each row.
        /// </summary>
        private void objZalvovexButtonObtener_Click(object sender, EventArgs e)
        {
            try
                {
                if (!HayErrores())
                    {
                    objFacturaDeCompraDtlContainer = GetCore().readLineasFacturaByPromocion(sPromocion, objZalvovexDateTimeEditorFecha.DateTime);
                    
                    if (objFacturaDeCompraDtlContainer.Count > 0)
                        {
                        objUltraGridManagerGastos.SetSource(objFacturaDeCompraDtlContainer);
                        objUltraGridManagerGastos.Start();
                        CalcularTotalesGastos();
                        }
                    }
                }
            catch (Exception exception)
            {
                var errorForm = new FormException(exception);
                errorForm.ShowDialog();
            }

        }

        /// <summary>
        /// Fills the external columns for each bound expense row with two core reads per row: the
        /// company name, the provider name, and a document-type label that is "FACT" when
        /// TipoDocumento is "F" and "ALB" for any other value.
        /// </summary>
        private void GridGastos_InitializeRow(object sender, InitializeRowEventArgs e)
            {
            
            FacturaDeCompraLinea compraLinea = (FacturaDeCompraLinea)e.Row.ListObject;
            
            if (compraLinea != null)
                {
                Empresa objEmpresa = (Empresa)GetCore().readEmpresaOrathor(compraLinea.Empresa);
                e.Row.Cells["NOMEMPRESA"].Value = objEmpresa.Denominacion;
                Proveedor objProveedor = (Proveedor)GetCore().readProveedorOrathor(compraLinea.CodProveedor);
                e.Row.Cells["NOMPROVEEDOR"].Value = objProveedor.NombreCompleto;
                e.Row.Cells["TIPFAC"].Value = compraLinea.TipoDocumento.Equals("F") ? "FACT" : "ALB";
                }
            }


        /// <summary>
        /// Builds the billing date and both data arrays, then hands them to the core only when the
        /// expense total is non-zero and exactly equals the distributed total. These first lines
        /// run outside the try block, so both combos must have a selected value. For month value 3
        /// the string becomes "01/3/" followed by the year, parsed with the current culture, so it
        /// means the first of the month only where the day comes first.
        /// </summary>
        private void objZalvovexButtonDatosFactura_Click(object sender, EventArgs e)
            {
            string sMes = objZalvovexComboEditorMes.Value.ToString();
            string sAno = objZalvovexComboEditorAño.Value.ToString();
            string sFecha = "01/" + sMes + "/" + sAno;
            System.DateTime dtFecha = System.DateTime.Parse(sFecha);
            decimal TotalGastos = Convert.ToDecimal(objZalvovexCurrencyEditorTotal.Value);
            // The distributed total editor is empty until Apply has been pressed;
            // Convert.ToDecimal turns null into 0, so billing is refused until a distribution has
            // been applied.
            decimal TotalGastosP = Convert.ToDecimal(objZalvovexCurrencyEditorTotalP.Value);

            if (TotalGastos != 0)
                {

                // The comparison is exact. Example: 1,500.00 applied at 33.33/33.33/33.34 gives
                // 499.95 + 499.95 + 500.10 = 1,500.00, which passes.
                if (TotalGastos == TotalGastosP)
                    {
                    int i = 0;
                    string[][] sProductos = new string[objZalvovexWinGrid_productos.Rows.Count][];
                    string[][] sLineasFactura = new string[objZalvovexWinGrid_gastos.Rows.Count][];
                    //Se guardan los datos 
                    foreach (UltraGridRow Row in objZalvovexWinGrid_productos.Rows)
                        {
                        objProducto = (Producto)Row.ListObject;
                        // Each product row becomes [promotion, PRODTIP, PRODCOD, GASTO as text],
                        // in grid order.
                        sProductos[i] = new string[4];
                        sProductos[i][0] = sPromocion;
                        sProductos[i][1] = objProducto.PRODTIP;
                        sProductos[i][2] = objProducto.PRODCOD;
                        sProductos[i][3] = Convert.ToString(objProducto.GASTO).Trim();
                        i++;
                        }
                    i = 0;
                    foreach (UltraGridRow Row in objZalvovexWinGrid_gastos.Rows)
                        {
                        objGastos = (FacturaDeCompraLinea)Row.ListObject;
                        // Each expense row becomes [Empresa, TipoDocumento, CodProveedor,
                        // NroFactura, FechaFactura, CodLinea]; the date is converted with the
                        // current culture's format.
                        sLineasFactura[i] = new string[6];
                        sLineasFactura[i][0] = objGastos.Empresa;
                        sLineasFactura[i][1] = objGastos.TipoDocumento;
                        sLineasFactura[i][2] = Convert.ToString(objGastos.CodProveedor).Trim();
                        sLineasFactura[i][3] = objGastos.NroFactura;
                        sLineasFactura[i][4] = Convert.ToString(objGastos.FechaFactura).Trim();
                        sLineasFactura[i][5] = Convert.ToString(objGastos.CodLinea).Trim();
                        i++;
                        }
                    try
                        {

                        GetCore().GenenerarDatosFacturacion(sProductos, sLineasFactura, dtFecha);
                        ZalvovexMessageBox.Show("El proceso ha finalizado", "Información:", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                        // Buttons are disabled only after the core call returns without an
                        // exception.
                        DesactivarBotones();
                        }
                    catch (Exception error)
                        {
                        var errorform = new FormException(error);
                        errorform.ShowDialog();
                        }
                    
                    }
                else
                    {
                    ZalvovexMessageBox.Show("El total de los Gastos a Distribuir no coincide\ncon el total de los Gastos Aplicados," + "\nvuelva a ejecutar la opción <Aplicar Distribución>", 
                                                                    "Información:", 
                                                                    ZalvovexMessageBox.ZalvovexButtons.Ok, 
                                                                    ZalvovexMessageBox.ZalvovexIcon.Information);
                    return;
                    }
                }
            else
                {
                ZalvovexMessageBox.Show("No existen Gastos para distribuir", "Información:", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                }

            }

        /// <summary>
        /// Upserts the coefficient of every product row for this promotion, creating a record when
        /// none exists and updating the stored one otherwise. An exception stops the loop at the
        /// failing row and is shown in FormException; this method opens no transaction of its own.
        /// </summary>
        private void objZalvovexButtonGuardarCoefic_Click(object sender, EventArgs e)
            {
            try
                {
                //Se guardan los datos 
                foreach (UltraGridRow Row in objZalvovexWinGrid_productos.Rows)
                    {
                    objProducto = (Producto)Row.ListObject;
                    //Se busca el coeficiente
                    if (!GetCore().existsProductosCoeficientes(sPromocion, objProducto.PRODCOD))
                        {
                        //La añado
                        ProductosCoeficientes objCoeficientes = GetCore().createProductosCoeficientes();
                        objCoeficientes.PROMCOD = sPromocion;
                        objCoeficientes.PRODCOD = objProducto.PRODCOD;
                        objCoeficientes.COEFICIENTE = objProducto.COEFICIENTE;
                        GetCore().writeProductosCoeficientes(objCoeficientes);
                        }
                    else
                        {
                        //La actualizo
                        ProductosCoeficientes objCoeficientes = GetCore().readProductosCoeficientes(sPromocion, objProducto.PRODCOD);
                        objCoeficientes.COEFICIENTE = objProducto.COEFICIENTE;
                        GetCore().updateProductosCoeficientes(objCoeficientes);
                        }
                    }
                }
            catch (Exception exception)
                {
                var errorForm = new FormException(exception);
                errorForm.ShowDialog();
                }
            }

        /// <summary>
        /// Splits the expense total over the products as GASTO = round(total × PORCENTAJE / 100, 2)
        /// and shows the sum of those values as the distributed total, which
        /// objZalvovexButtonDatosFactura_Click compares with the expense total. Example: 1,500.00
        /// at 33.34% gives 500.10.
        /// </summary>
        private void objZalvovexButtonAplicarDistrib_Click(object sender, EventArgs e)
            {
            decimal dTotalGastos = Convert.ToDecimal(objZalvovexCurrencyEditorTotal.Value);

            if (dTotalGastos != 0)
                {
                decimal dTotalGastoP = 0.00M;
                foreach (UltraGridRow Row in objZalvovexWinGrid_productos.Rows)
                    {
                    objProducto = (Producto)Row.ListObject;
                    objProducto.GASTO = Math.Round(dTotalGastos * (objProducto.PORCENTAJE / 100), 2);
                    dTotalGastoP += objProducto.GASTO;
                    }

                objZalvovexCurrencyEditorTotalP.Value = dTotalGastoP;

                }
            else
                {
                ZalvovexMessageBox.Show("No hay gastos para distribuir",
                                   "Información:",
                                   ZalvovexMessageBox.ZalvovexButtons.Ok,
                                   ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            // Values were changed on the bound objects directly, so the grid is redrawn to show
            // them.
            objZalvovexWinGrid_productos.Refresh();
            }

        /// <summary>
        /// Clears the error set by HayErrores as soon as the date changes.
        /// </summary>
        private void objZalvovexDateTimeEditorFecha_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderForm.SetError(objZalvovexDateTimeEditorFecha, "");
        }

        /// <summary>
        /// Runs whenever any product cell loses focus, not only after a coefficient edit. It
        /// recomputes the active row's SUPERFICIE (unrounded here, unlike SetCoeficientes), the
        /// weighted total and every PORCENTAJE, with the same last-row correction to 100 as
        /// CalcularTotalesProductos. GASTO and the distributed total are not recomputed, so Apply
        /// has to be pressed again before billing for the totals check to reflect the new
        /// percentages.
        /// </summary>
        private void objZalvovexWinGrid_productos_BeforeCellDeactivate(object sender, CancelEventArgs e)
            {
            decimal TotalSuperfCoef = 0.00M;
            decimal TotalPorcentAplc = 0.00M;
            objProducto = (Producto)objZalvovexWinGrid_productos.ActiveRow.ListObject;
            objProducto.SUPERFICIE = objProducto.PRODMUTI * objProducto.COEFICIENTE;
            //Se calculan los totales
            foreach (UltraGridRow Row in objZalvovexWinGrid_productos.Rows)
                {
                objProducto = (Producto)Row.ListObject;
                TotalSuperfCoef += objProducto.SUPERFICIE;
                }

            objZalvovexNumericEditorSuperCoef.Value = TotalSuperfCoef;

            //Se calcula el porcentajeen los totales
            foreach (UltraGridRow Row in objZalvovexWinGrid_productos.Rows)
                {
                objProducto = (Producto)Row.ListObject;
                
                if (TotalSuperfCoef > 0)
                    {
                    objProducto.PORCENTAJE = Math.Round((objProducto.SUPERFICIE / TotalSuperfCoef) * 100, 2);
                    TotalPorcentAplc += objProducto.PORCENTAJE;
                    }
                else
                    {
                    objProducto.PORCENTAJE = TotalSuperfCoef;
                    }

                }


            // Briefly shows the raw sum; both branches below then set the editor to 100.
            objZalvovexNumericEditorPorcAplica.Value = TotalPorcentAplc;

            if (TotalPorcentAplc > 100)
                {
                decimal TotalPorcentDif = TotalPorcentAplc - 100;
                int Filas = objZalvovexWinGrid_productos.Rows.Count;
                objProducto = (Producto)objZalvovexWinGrid_productos.Rows[Filas - 1].ListObject;
                objProducto.PORCENTAJE = objProducto.PORCENTAJE - TotalPorcentDif;
                objZalvovexNumericEditorPorcAplica.Value = 100;
                }
            else
                {
                decimal TotalPorcentDif = 100 - TotalPorcentAplc;
                int Filas = objZalvovexWinGrid_productos.Rows.Count;
                objProducto = (Producto)objZalvovexWinGrid_productos.Rows[Filas - 1].ListObject;
                objProducto.PORCENTAJE = objProducto.PORCENTAJE + TotalPorcentDif;
                objZalvovexNumericEditorPorcAplica.Value = 100;
                }

            objZalvovexWinGrid_productos.Refresh();
            
            }

            #endregion


        }
}

#pragma warning restore 1591
