/*
 * Shows a read-only grid of the cost entries behind one work, chapter or decomposed item for a
 * date range, split by cost type, and can export that grid to an .xls file. The constructor stores
 * the selected node, type code and dates, builds the designer controls and writes the title. It
 * then configures grid columns through one of four Inicializar methods, chosen by the type code,
 * and calls LeerNodos, which loads rows through the lazily created core and binds them to the grid
 * manager. Grid_InitializeRow colours rows as the grid creates them, ManageCells blanks dates in
 * year 1 or 100 during export, and Dispose releases the core.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using IxraRex;
using Zalvovex.Interfaces;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Informes;

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AnalisisCostos
{
    /// <summary>
    /// Form opened with a cost-analysis node and detail row; it only loads, displays and exports. A
    /// grid manager exists only when eTipo is MAO, MAQ, MAT or SUB.
    /// </summary>
    public class AnalisisGlobalBoundForm : Form
    {
        /// <summary>
        /// Created on first use by getCore and disposed by releaseCore from Dispose; LeerNodos also
        /// hands it to the grid manager as CoreAccess.
        /// </summary>
        private VelvoRia.Core.ICore core;
        /// <summary>
        /// Built by whichever Inicializar method the constructor picks; LeerNodos and the export
        /// handler use it, so it stays null when the type code matches none of the four cases.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Cost type code taken from the detail row; it picks the column set, the title suffix and
        /// the read query, and turns on the MAT-only row colouring in Grid_InitializeRow.
        /// </summary>
        private String eTipo;
        private System.ComponentModel.IContainer components;
        private Panel objPanel;
        private Panel AnalisisCostosBoundForm_Fill_Panel;
        /// <summary>
        /// Its columns and data are driven through objUltraGridManager rather than configured here.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridDetalle;
        private UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Holds the single Exportar a Excel button; that key is looked up in the constructor and
        /// compared in ultraToolbarsManager_ToolClick.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Legend under the grid: the swatch label's background is the colour Grid_InitializeRow
        /// paints on negative Precio and Importe cells.
        /// </summary>
        private ZalvovexLabel objZalvovexLabelImportesNeg;
        private ZalvovexLabel objZalvovexLabelColorImportesNeg;
        private ZalvovexTextEditor objZalvovexTextEditorTitulo;
        /// <summary>
        /// Starts empty and is replaced by the container LeerNodos reads, which then becomes the
        /// grid's data source.
        /// </summary>
        private BusinessContainer<NodoAnalisisGlobal> objListaNodos = new BusinessContainer<NodoAnalisisGlobal>();
        /// <summary>
        /// Date range forwarded unchanged to the core read; the constructor overwrites these
        /// default values.
        /// </summary>
        private DateTime fechaInicio = new DateTime();
        private DateTime fechaFin = new DateTime();
        /// <summary>
        /// The node whose work, chapter and decomposed codes feed both the title and the read
        /// query.
        /// </summary>
        private NodoAnalisisCostos objNodoSel = new NodoAnalisisCostos();
        //Valores seleccionados para la llamada a esta pantalla
        private String sCodObra = string.Empty;
        /// <summary>
        /// Chapter and decomposed codes may be empty; the constructor uses their emptiness to
        /// decide how much of the title to show.
        /// </summary>
        private String sCodCap = string.Empty;
        private String sCodDes = string.Empty;

        /// <summary>
        /// Captures every input before InitializeComponent, then fills the title and grid, which
        /// exist only after that call. Rows are fetched once, here, when the form is built.
        /// </summary>
        public AnalisisGlobalBoundForm(NodoAnalisisCostos objNodo, NodoAnalisisCostosDetalle objDetalle, DateTime fechaDesde, DateTime fechaHasta)
        {
            objNodoSel = objNodo;
            sCodObra = objNodo.Obra;
            sCodCap = objNodo.Capitulo;
            sCodDes = objNodo.Descompuesto;
            eTipo = (String)objDetalle.Tipo;
            fechaInicio = fechaDesde;
            fechaFin = fechaHasta;
            InitializeComponent();
            this.Text = "Análisis Global";
            // Set after InitializeComponent because the tool with this key is created there.
            ultraToolbarsManager.Tools["Exportar a Excel"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.GetBotonExcel();
            objZalvovexTextEditorTitulo.Text = "Obra: " + sCodObra;
            // A decomposed code takes precedence and also shows the chapter. For example, work O1,
            // chapter C2 and no decomposed code give "Obra: O1 Capítulo: C2". Adding decomposed D3
            // gives "Obra: O1 Capítulo: C2 Descompuesto: D3".
            if (!sCodDes.Equals(string.Empty))
            {
                objZalvovexTextEditorTitulo.Text += " Capítulo: " + sCodCap + " Descompuesto: " + sCodDes;
            }
            else if (!sCodCap.Equals(string.Empty))
            {
                objZalvovexTextEditorTitulo.Text += " Capítulo: " + sCodCap;
            }
            // Each case appends a type label and configures the matching column set; any other
            // code leaves the title without a label and creates no grid manager.
            switch (eTipo)
            {
                case "MAO":
                    objZalvovexTextEditorTitulo.Text += " Mano de Obra";
                    InicializarGridMAO();
                    break;
                case "MAQ":
                    objZalvovexTextEditorTitulo.Text += " Maquinaria";
                    InicializarGridMAQ();
                    break;
                case "MAT":
                    objZalvovexTextEditorTitulo.Text += " Materiales";
                    InicializarGridMAT();
                    break;
                case "SUB":
                    objZalvovexTextEditorTitulo.Text += " Subcontratas";
                    InicializarGridSUB();
                    break;
            }
            // Must run after the switch, because it binds data to the manager that one of the
            // Inicializar methods created.
            LeerNodos();
        }
        #region Inicializar Grids
        /// <summary>
        /// Column set for labour: date, worker, supplier, comment, hours and amounts. Each
        /// Inicializar method creates a fresh manager on the same grid and subscribes
        /// Grid_InitializeRow. The constructor calls only one of them, so the handler is attached
        /// once.
        /// </summary>
        private void InicializarGridMAO()
        {
            // One column-info value is filled in and passed to AddVisibleColumn for every column,
            // so each call sees whatever earlier columns left in it unless that setting is
            // reassigned.
            ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridDetalle);
            this.objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            // Inicializar el gestor de grid
            objColumnInfo.BandName = "NodoAnalisisGlobal";
            // Alignment, filtering and grouping set here apply to every column added below until
            // reassigned; the band is named after the bound item type NodoAnalisisGlobal.
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.AllowFiltering = true;
            objColumnInfo.AllowGrouping = true;
            // Añadir columnas visibles
            objColumnInfo.ColumnName = "Fecha";
            objColumnInfo.ColumnCaption = "Fecha";
            // ReadOnly is never set back to false, so every later column is read-only too.
            objColumnInfo.ReadOnly =true;
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "CodTrabajador";
            objColumnInfo.ColumnCaption = "Trabajador";
            objColumnInfo.Width = 60;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "NombTrabajador";
            objColumnInfo.ColumnCaption = "Nombre del trabajador";
            objColumnInfo.Width = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "CodProveedor";
            objColumnInfo.ColumnCaption = "Provedor";
            objColumnInfo.Width = 60;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "NombProveedor";
            objColumnInfo.ColumnCaption = "Nombre del proveedor";
            objColumnInfo.Width = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Comentario";
            objColumnInfo.ColumnCaption = "Comentario";
            objColumnInfo.Width = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Unidades";
            objColumnInfo.ColumnCaption = "Horas";
            // Decimal and AllowSummary are not reassigned after this point, so they stay set for
            // Precio, Descuento and Importe as well.
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 60;
            objColumnInfo.AllowSummary = AllowRowSummaries.True;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Precio";
            // The line break in this caption shows as a second header line because ColHeaderLines
            // is set to 2 at the end of the method.
            objColumnInfo.ColumnCaption = "Importe \n Hora";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Descuento";
            objColumnInfo.ColumnCaption = "Descuento";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Importe";
            objColumnInfo.ColumnCaption = "Importe \n Total";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            // Manager options are applied only after all columns are added; the header-line count
            // is set on the grid's first band.
            objUltraGridManager.Autosave = false;
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
        }
        /// <summary>
        /// Column set for machinery: same pattern as labour, with asset code and description in
        /// place of the worker columns.
        /// </summary>
        private void InicializarGridMAQ()
        {
            ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridDetalle);
            this.objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            // Inicializar el gestor de grid
            objColumnInfo.BandName = "NodoAnalisisGlobal";
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.AllowFiltering = true;
            objColumnInfo.AllowGrouping = true;
            // Añadir columnas visibles
            objColumnInfo.ColumnName = "Fecha";
            objColumnInfo.ColumnCaption = "Fecha";
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "CodInmovilizado";
            objColumnInfo.ColumnCaption = "Inmovilizado";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "DesInmovilizado";
            objColumnInfo.ColumnCaption = "Descripción";
            objColumnInfo.Width = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Comentario";
            objColumnInfo.ColumnCaption = "Comentario";
            objColumnInfo.Width = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "CodProveedor";
            objColumnInfo.ColumnCaption = "Provedor";
            objColumnInfo.Width = 60;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "NombProveedor";
            objColumnInfo.ColumnCaption = "Nombre";
            objColumnInfo.Width = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Unidades";
            objColumnInfo.ColumnCaption = "Horas";
            // From here Decimal and summaries carry over to the three amount columns, as in the
            // labour grid.
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 60;
            objColumnInfo.AllowSummary = AllowRowSummaries.True;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Precio";
            objColumnInfo.ColumnCaption = "Importe \n Hora";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Descuento";
            objColumnInfo.ColumnCaption = "Descuento";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Importe";
            objColumnInfo.ColumnCaption = "Importe \n Total";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objUltraGridManager.Autosave = false;
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
        }
        /// <summary>
        /// Column set for materials: supplier, article, concept, document type and number, then
        /// units and amounts.
        /// </summary>
        private void InicializarGridMAT()
        {
            ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridDetalle);
            this.objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            // Inicializar el gestor de grid
            objColumnInfo.BandName = "NodoAnalisisGlobal";
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.AllowFiltering = true;
            objColumnInfo.AllowGrouping = true;
            // Añadir columnas visibles
            objColumnInfo.ColumnName = "Fecha";
            objColumnInfo.ColumnCaption = "Fecha";
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "CodProveedor";
            objColumnInfo.ColumnCaption = "Provedor";
            objColumnInfo.Width = 60;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "NombProveedor";
            objColumnInfo.ColumnCaption = "Nombre";
            objColumnInfo.Width = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            // No alignment is set for this column or the next three, so they keep Right from
            // NombProveedor until Unidades sets Center again.
            objColumnInfo.ColumnName = "CodArticulo";
            objColumnInfo.ColumnCaption = "Articulo";
            objColumnInfo.Width = 80;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Comentario";
            objColumnInfo.ColumnCaption = "Concepto";
            objColumnInfo.Width = 200;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            // Grid_InitializeRow reads this cell's text by the name TipoDoc to colour MAT rows, so
            // the column name must stay the same.
            objColumnInfo.ColumnName = "TipoDoc";
            objColumnInfo.ColumnCaption = "Tipo";
            objColumnInfo.Width = 80;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "NumeroDoc";
            objColumnInfo.ColumnCaption = "Fact/Alb";
            objColumnInfo.Width = 80;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Unidades";
            objColumnInfo.ColumnCaption = "Unidades";
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objColumnInfo.AllowSummary = AllowRowSummaries.True;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Precio";
            objColumnInfo.ColumnCaption = "Precio";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Descuento";
            objColumnInfo.ColumnCaption = "Descuento";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Importe";
            objColumnInfo.ColumnCaption = "Importe";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objUltraGridManager.Autosave = false;
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
        }
        /// <summary>
        /// Column set for subcontracts: nature, contract, supplier, invoice type and number, units
        /// to date, previous and current invoice units, then amounts.
        /// </summary>
        private void InicializarGridSUB()
        {
            ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridDetalle);
            this.objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            // Inicializar el gestor de grid
            objColumnInfo.BandName = "NodoAnalisisGlobal";
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.AllowFiltering = true;
            objColumnInfo.AllowGrouping = true;
            // Añadir columnas visibles
            objColumnInfo.ColumnName = "Fecha";
            objColumnInfo.ColumnCaption = "Fecha";
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);            
            objColumnInfo.ColumnName = "Naturaleza";
            objColumnInfo.ColumnCaption = "Naturaleza";
            objColumnInfo.Width = 100;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "CodContrato";
            objColumnInfo.ColumnCaption = "Código de \n Contrato";
            objColumnInfo.Width = 100;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "CodProveedor";
            objColumnInfo.ColumnCaption = "Provedor";
            objColumnInfo.Width = 100;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "TipoDoc";
            objColumnInfo.ColumnCaption = "Tipo \n Factura";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "NumeroDoc";
            objColumnInfo.ColumnCaption = "Número";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Unidades";
            objColumnInfo.ColumnCaption = "Unidades \n a Origen";
            // Only this column sets Decimal and summaries explicitly, but they carry over to
            // UnidadesAnterior, UnidadesFactura, Precio, Descuento and Importe.
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 80;
            objColumnInfo.AllowSummary = AllowRowSummaries.True;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "UnidadesAnterior";
            objColumnInfo.ColumnCaption = "Unidades \n Fact. Anterior";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "UnidadesFactura";
            objColumnInfo.ColumnCaption = "Unidades \n Factura";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Precio";
            objColumnInfo.ColumnCaption = "Precio";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Descuento";
            objColumnInfo.ColumnCaption = "Descuento";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objColumnInfo.ColumnName = "Importe";
            objColumnInfo.ColumnCaption = "Importe";
            objColumnInfo.Width = 80;
            objColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objColumnInfo);
            objUltraGridManager.Autosave = false;
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
        }
        #endregion
        #region Manejadores de eventos
        /// <summary>
        /// Acts only on the Exportar a Excel key; other keys do nothing. CellExporting is wired to
        /// ManageCells before Export, so the date handling applies to the written file.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Capturamos el evento del clic sobre la barra de herramientas
            if (e.Tool.Key.Equals("Exportar a Excel"))
            {
                Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter exportExcel = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
                exportExcel.CellExporting += new Infragistics.Win.UltraWinGrid.ExcelExport.CellExportingEventHandler(this.ManageCells);
                SaveFileDialog dialogSave = new SaveFileDialog();
                // Only .xls is offered as a file type.
                dialogSave.Filter = "Ficheros de texto (xls)|*.xls";
                DialogResult dlgResult = dialogSave.ShowDialog();
                if (dlgResult == System.Windows.Forms.DialogResult.OK)
                {
                    // A file name that is blank after trimming skips the export.
                    if (dialogSave.FileName.Trim() != string.Empty)
                    {
                        // Writes the grid the manager configured, then opens the file with
                        // Process.Start, which uses the program associated with the file type.
                        exportExcel.Export(objUltraGridManager.Grid, dialogSave.FileName);
                        exportExcel.Dispose();
                        System.Diagnostics.Process.Start(dialogSave.FileName);
                    }
                }
            }

        }
        /// <summary>
        /// Runs for each exported cell. A DateTime whose year is 1, the year of default(DateTime),
        /// or 100 is written as an empty cell. Every other value passes through unchanged.
        /// </summary>
        private void ManageCells(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.CellExportingEventArgs e)
        {
            if (e.Value is DateTime)
            {
                DateTime fecha = (DateTime)e.Value;
                if (fecha.Year == 100 || fecha.Year == 1)
                {
                    e.Value = DBNull.Value;
                }
            }
        }
        #endregion
        #region Métodos auxiliares locales
        /// <summary>
        /// Shows the main menu's busy animation while the core reads rows for the stored node, type
        /// and date range, then binds them and starts the manager. getCore runs before core is
        /// assigned to CoreAccess, so the field is already set by then. Any exception is handed to
        /// FormException.
        /// </summary>
        private void LeerNodos()
        {
            try
            {
                Animacion objAnimacionFormMenuPrincipal = new Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
                objAnimacionFormMenuPrincipal.IniciarAnimacion();
                // Replaces the initial empty container with the read result.
                objListaNodos = getCore().readAnalisisDeCostosGlobal(objNodoSel, eTipo, fechaInicio, fechaFin);
                objUltraGridManager.SetSource(objListaNodos);
                objUltraGridManager.CoreAccess = core;
                objUltraGridManager.Start();
                objAnimacionFormMenuPrincipal.DetenerAnimacion();
            }
            catch (Exception ex)
            {
                new FormException(ex);
            }
        }

        /// <summary>
        /// IS118642 - Se marcan los importes negativos y, en materiales, las filas en negrita
        /// y con el color de su tipo de documento
        /// </summary>
        private void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Fires for each row the grid initializes. Convert.ToDecimal turns a null cell value
            // into 0, so empty prices are not coloured.
            if (Convert.ToDecimal(e.Row.Cells["Precio"].Value) < 0)
            {
                // This colour must stay the same as the legend swatch objZalvovexLabelColorImportesNeg
                // set up in InitializeComponent.
                e.Row.Cells["Precio"].Appearance.BackColor = Color.FromArgb(243, 146, 73);
            }
            // Checked independently of Precio, so either cell, both or neither may be coloured.
            if (Convert.ToDecimal(e.Row.Cells["Importe"].Value) < 0)
            {
                e.Row.Cells["Importe"].Appearance.BackColor = Color.FromArgb(243, 146, 73);
            }
            // Only the materials grid has a TipoDoc column, so this check guards that lookup.
            // Every MAT row is bold, and only the five exact texts below change its font colour.
            if (eTipo.Equals("MAT"))
            {
                e.Row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                // Comparison is exact and case-sensitive on the displayed text; any other text
                // keeps the default colour.
                if (e.Row.Cells["TipoDoc"].Text == "Factura")
                {
                    e.Row.Appearance.ForeColor = Color.FromArgb(131, 108, 101);
                }
                else if (e.Row.Cells["TipoDoc"].Text == "F.Global")
                {
                    e.Row.Appearance.ForeColor = Color.FromArgb(188, 116, 177);
                }
                else if (e.Row.Cells["TipoDoc"].Text == "Gasto")
                {
                    e.Row.Appearance.ForeColor = Color.FromArgb(252, 115, 75);
                }
                else if (e.Row.Cells["TipoDoc"].Text == "InterDestino")
                {
                    e.Row.Appearance.ForeColor = Color.FromArgb(40, 230, 115);
                }
                else if (e.Row.Cells["TipoDoc"].Text == "InterOrigen")
                {
                    e.Row.Appearance.ForeColor = Color.FromArgb(89, 149,83);
                }
            }
        }
        #endregion Metodos auxiliares
        #region Ayuda contextual. Solo para identificar la pantalla
        /// <summary>
        /// Appends the screen identifier to the window title through string concatenation; each
        /// call appends it again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("12", "1200255");
            this.Text += objScreenId;
        }
        #endregion
        #region Libera memoria
        /// <summary>
        /// Creates the core on the first call and returns the same instance on later calls.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }
        /// <summary>
        /// Disposes the core only if getCore created one.
        /// </summary>
        private void releaseCore()
        {
            if (core != null)
            {
                core.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer components, then the core, only on explicit disposal; with
        /// disposing false neither is touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                releaseCore();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a title editor, a legend label and swatch, and the grid inside a fill
        /// panel, with one toolbar docked on top. Two ButtonTool objects share the key Exportar a
        /// Excel. One is placed on the toolbar and the other is registered in the manager's Tools
        /// collection, which the constructor indexes by that key. ToolClick is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar");
            ButtonTool buttonTool1 = new ButtonTool("Exportar a Excel");
            ButtonTool buttonTool2 = new ButtonTool("Exportar a Excel");
            this.objPanel = new Panel();
            this.AnalisisCostosBoundForm_Fill_Panel = new Panel();
            this.objZalvovexTextEditorTitulo = new ZalvovexTextEditor();
            this.objZalvovexLabelImportesNeg = new ZalvovexLabel();
            this.objZalvovexLabelColorImportesNeg = new ZalvovexLabel();
            this.objZalvovexWinGridDetalle = new ZalvovexWinGrid();
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.ultraToolbarsManager = new UltraToolbarsManager(this.components);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.AnalisisCostosBoundForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // objPanel
            this.objPanel.Location = new Point(0, 0);
            this.objPanel.Name = "objPanel";
            this.objPanel.Size = new Size(200, 100);
            this.objPanel.TabIndex = 0;
            // AnalisisCostosBoundForm_Fill_Panel
            this.AnalisisCostosBoundForm_Fill_Panel.AutoScroll = true;
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexTextEditorTitulo);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelImportesNeg);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelColorImportesNeg);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexWinGridDetalle);
            this.AnalisisCostosBoundForm_Fill_Panel.Cursor = Cursors.Default;
            this.AnalisisCostosBoundForm_Fill_Panel.Dock = DockStyle.Fill;
            this.AnalisisCostosBoundForm_Fill_Panel.Location = new Point(0, 27);
            this.AnalisisCostosBoundForm_Fill_Panel.Name = "AnalisisCostosBoundForm_Fill_Panel";
            this.AnalisisCostosBoundForm_Fill_Panel.Size = new Size(1138, 407);
            this.AnalisisCostosBoundForm_Fill_Panel.TabIndex = 0;
            // objZalvovexTextEditorTitulo
            this.objZalvovexTextEditorTitulo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            appearance1.BorderColor = Color.FromArgb(64, 64, 64);
            this.objZalvovexTextEditorTitulo.Appearance = appearance1;
            this.objZalvovexTextEditorTitulo.Clave = false;
            this.objZalvovexTextEditorTitulo.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorTitulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTitulo.Enabled = false;
            this.objZalvovexTextEditorTitulo.Location = new Point(12, 13);
            this.objZalvovexTextEditorTitulo.MaxLength = 30;
            this.objZalvovexTextEditorTitulo.MinimumSize = new Size(319, 21);
            this.objZalvovexTextEditorTitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorTitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorTitulo.ModificableVisible = false;
            this.objZalvovexTextEditorTitulo.Name = "objZalvovexTextEditorTitulo";
            this.objZalvovexTextEditorTitulo.ReadOnly = true;
            this.objZalvovexTextEditorTitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorTitulo.Size = new Size(1114, 21);
            this.objZalvovexTextEditorTitulo.SoloLectura = true;
            this.objZalvovexTextEditorTitulo.TabIndex = 77;
            // objZalvovexLabelImportesNeg
            this.objZalvovexLabelImportesNeg.Anchor = AnchorStyles.Bottom;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.NoneWithLineLimit;
            this.objZalvovexLabelImportesNeg.Appearance = appearance2;
            this.objZalvovexLabelImportesNeg.Clave = false;
            this.objZalvovexLabelImportesNeg.ColorDeFondo = Color.Empty;
            this.objZalvovexLabelImportesNeg.Location = new Point(466, 383);
            this.objZalvovexLabelImportesNeg.ModificableDiseño = true;
            this.objZalvovexLabelImportesNeg.ModificableHabilitado = true;
            this.objZalvovexLabelImportesNeg.ModificableVisible = true;
            this.objZalvovexLabelImportesNeg.Name = "objZalvovexLabelImportesNeg";
            this.objZalvovexLabelImportesNeg.ZalvovexVisible = true;
            this.objZalvovexLabelImportesNeg.Size = new Size(104, 16);
            this.objZalvovexLabelImportesNeg.SoloLectura = false;
            this.objZalvovexLabelImportesNeg.TabIndex = 42;
            this.objZalvovexLabelImportesNeg.Text = "Importes negativos";
            this.objZalvovexLabelImportesNeg.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // objZalvovexLabelColorImportesNeg
            this.objZalvovexLabelColorImportesNeg.Anchor = AnchorStyles.Bottom;
            appearance3.BackColor = Color.FromArgb(243, 146, 73);
            this.objZalvovexLabelColorImportesNeg.Appearance = appearance3;
            this.objZalvovexLabelColorImportesNeg.Clave = false;
            this.objZalvovexLabelColorImportesNeg.ColorDeFondo = Color.Empty;
            this.objZalvovexLabelColorImportesNeg.Location = new Point(436, 383);
            this.objZalvovexLabelColorImportesNeg.ModificableDiseño = true;
            this.objZalvovexLabelColorImportesNeg.ModificableHabilitado = true;
            this.objZalvovexLabelColorImportesNeg.ModificableVisible = true;
            this.objZalvovexLabelColorImportesNeg.Name = "objZalvovexLabelColorImportesNeg";
            this.objZalvovexLabelColorImportesNeg.ZalvovexVisible = true;
            this.objZalvovexLabelColorImportesNeg.Size = new Size(24, 12);
            this.objZalvovexLabelColorImportesNeg.SoloLectura = false;
            this.objZalvovexLabelColorImportesNeg.TabIndex = 41;
            this.objZalvovexLabelColorImportesNeg.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // objZalvovexWinGridDetalle
            this.objZalvovexWinGridDetalle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.objZalvovexWinGridDetalle.Clave = false;
            this.objZalvovexWinGridDetalle.ColorDeFondo = Color.Empty;
            this.objZalvovexWinGridDetalle.Cursor = Cursors.Default;
            this.objZalvovexWinGridDetalle.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.objZalvovexWinGridDetalle.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.objZalvovexWinGridDetalle.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridDetalle.EventCounter = 0;
            this.objZalvovexWinGridDetalle.Location = new Point(12, 40);
            this.objZalvovexWinGridDetalle.ModificableDiseño = true;
            this.objZalvovexWinGridDetalle.ModificableHabilitado = true;
            this.objZalvovexWinGridDetalle.ModificableVisible = false;
            this.objZalvovexWinGridDetalle.Name = "objZalvovexWinGridDetalle";
            this.objZalvovexWinGridDetalle.ZalvovexVisible = true;
            this.objZalvovexWinGridDetalle.Size = new Size(1114, 331);
            this.objZalvovexWinGridDetalle.SoloLectura = false;
            this.objZalvovexWinGridDetalle.TabIndex = 1;
            this.objZalvovexWinGridDetalle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Left
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(216, 228, 248);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.Location = new Point(0, 27);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Left";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.Size = new Size(0, 407);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // ultraToolbarsManager
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(Form);
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] { buttonTool1 });
            ultraToolbar1.Text = "UltraToolbar";
            this.ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1 });
            buttonTool2.SharedProps.Caption = "Exportar a Excel";
            buttonTool2.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager.Tools.AddRange(new ToolBase[] { buttonTool2 });
            this.ultraToolbarsManager.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Right
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.BackColor = Color.FromArgb(216, 228, 248);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.Location = new Point(1138, 27);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Right";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.Size = new Size(0, 407);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Top
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(216, 228, 248);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Top";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.Size = new Size(1138, 27);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(216, 228, 248);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.Location = new Point(0, 434);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.Size = new Size(1138, 0);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // AnalisisGlobalBoundForm
            this.AutoScaleBaseSize = new Size(5, 13);
            this.BackColor = Color.FromArgb(216, 228, 248);
            this.ClientSize = new Size(1138, 434);
            this.Controls.Add(this.AnalisisCostosBoundForm_Fill_Panel);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom);
            this.Name = "AnalisisGlobalBoundForm";
            this.AnalisisCostosBoundForm_Fill_Panel.ResumeLayout(false);
            this.AnalisisCostosBoundForm_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
