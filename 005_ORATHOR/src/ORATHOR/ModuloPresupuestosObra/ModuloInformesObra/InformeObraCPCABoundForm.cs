/*
 * Lets the user choose a date and a set of works, asks the core for a two-level report per work
 * and per unit, shows it in an Infragistics grid, and exports that grid to an .xls file. The
 * constructor configures the grid's columns for both bands and binds the still-empty container.
 * The select button fills the works list through a search dialog. F2, or the Generar button,
 * checks the date and the works list, replaces the report container with the core's result and
 * rebinds the grid, and only then enables export. The core is created lazily by getCore, is shared
 * with the grid manager, and is disposed when the form closes.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Informes;
using IxraRex;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Drawing;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Utils;
using VelvoRia.WinForms.Util;
using Zalvovex.Interfaces.Util;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra
{
    public partial class InformeObraCPCABoundForm : FormKey
    {
        /// <summary>
        /// Created on first use by getCore, first called from InicializarGrid during construction,
        /// and later reused by F2 to read the report; releaseCore disposes it on FormClosing.
        /// </summary>
        private ICore core = null;
        /// <summary>
        /// Report nodes bound to the grid. It starts empty so the grid has a source at
        /// construction. F2 replaces this field with a new container, so the grid shows new data
        /// only after CargarDatosGrid binds it again.
        /// </summary>
        private BusinessContainer<NodoInformeCPCAObra> bcNodosProd = new BusinessContainer<NodoInformeCPCAObra>();
        /// <summary>
        /// Works chosen in the search dialog. The current list is passed back into that dialog and
        /// to readInformeProduccion, and F2 refuses to run while it is empty.
        /// </summary>
        private BusinessContainer<ObraOrathor> obras = new BusinessContainer<ObraOrathor>();
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Built in the constructor from the main menu's active animation object; only the
        /// exception handlers use it, to stop the animation.
        /// </summary>
        private Zalvovex.Interfaces.Animacion objAnimacion;

        /// <summary>
        /// Starts at year 1, January 1. F2 and the search button overwrite it from the date editor
        /// before they check it with DateUtil.IsNulo.
        /// </summary>
        private DateTime fechaAProcesar = new DateTime(1, 1, 1);

        /// <summary>
        /// Constructor del formulario en Modo Añadir.
        /// </summary>
        public InformeObraCPCABoundForm()
        {
            // InitializeComponent must run first because the lines below use the designer's
            // buttons and grid. InicializarGrid must also run before CargarDatosGrid, since it is
            // what assigns objUltraGridManager.
            this.InitializeComponent();

            // Casts the main menu form to IFormMenuPrincipal to reach its active animation object.
            this.objAnimacion = new Zalvovex.Interfaces.Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());

            //Establecemos el identificador de la pantalla
            this.setScreenId();

            this.objZalvovexButtonSeleccionar.Appearance.Image = Imagenes.GetImagenFolder();
            this.objZalvovexButtonGenerar.Appearance.Image = Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonImprimir.Appearance.Image = Imagenes.GetBotonExcel();

            //Inicializamos la lista
            InicializarGrid();
            //Asociar datos a controles
            CargarDatosGrid();
        }

        /// <summary>
        /// Inicializa la vista del Grid de informe.
        /// </summary>
        private void InicializarGrid()
        {
            // One settings variable is reused for every column, so each value assigned to it stays
            // in force for every later AddVisibleColumn call until it is assigned again, across
            // both bands.
            ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridInforme);
            // The handler is attached here, before CargarDatosGrid binds any data, so rows created
            // by Start are colored as well.
            objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);

            //Obra
            objStructColumnInfo.BandName = "NodoInformeCPCAObra";
            objStructColumnInfo.AllowFiltering = true;
            objStructColumnInfo.AllowGrouping = true;
            objStructColumnInfo.AllowSummary = AllowRowSummaries.False;
            // ReadOnly is never reset afterwards, so every column in both bands is read-only.
            objStructColumnInfo.ReadOnly = true;

            objStructColumnInfo.ColumnName = "CodObra";
            objStructColumnInfo.ColumnCaption = "Código \nObra";
            objStructColumnInfo.Width = 60;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "DescObra";
            objStructColumnInfo.ColumnCaption = "Descripción \nObra";
            objStructColumnInfo.Width = 150;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "FechaMedProdu";
            objStructColumnInfo.ColumnCaption = "Fecha \nMed. Prod.";
            objStructColumnInfo.Width = 100;
            // Center stays in force for FechaMedCerti, NroMedCerti and the five total columns,
            // until PresupuestoVenta sets Left again.
            objStructColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "FechaMedCerti";
            objStructColumnInfo.ColumnCaption = "Fecha \nMed. Cert.";
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "NroMedCerti";
            objStructColumnInfo.ColumnCaption = "Nro. \nMed. Cert.";
            objStructColumnInfo.Width = 60;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpTotalPresup";
            objStructColumnInfo.ColumnCaption = "Total \nPresupuesto";
            // Decimal and two-digit precision carry into every later column; only Precision is
            // reassigned further on.
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.Precision = 2;
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.AllowSummary = AllowRowSummaries.True;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpTotalCerti";
            objStructColumnInfo.ColumnCaption = "Total \nCertificación";
            objStructColumnInfo.Width = 80;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpTotalProduc";
            objStructColumnInfo.ColumnCaption = "Total \nProducción";
            objStructColumnInfo.Width = 80;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpTotalPendCerti";
            objStructColumnInfo.ColumnCaption = "Pendiente \nCertificar";
            objStructColumnInfo.Width = 80;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpTotalAcopio";
            objStructColumnInfo.ColumnCaption = "Stock";
            objStructColumnInfo.Width = 80;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "PresupuestoVenta";
            objStructColumnInfo.ColumnCaption = "Presup. \na Venta";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "PresupuestoCosto";
            objStructColumnInfo.ColumnCaption = "Presup. \na Costo";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            //Unidad De Obra
            objStructColumnInfo.BandName = "UnidadesDeObra";
            objStructColumnInfo.AllowFiltering = false;
            objStructColumnInfo.AllowGrouping = false;
            objStructColumnInfo.AllowSummary = AllowRowSummaries.False;

            objStructColumnInfo.ColumnName = "CodCapitulo";
            objStructColumnInfo.ColumnCaption = "Código \nCapítulo";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Left;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "DescCapitulo";
            objStructColumnInfo.ColumnCaption = "Descripción \nCapítulo";
            objStructColumnInfo.Width = 150;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CodUnidadObra";
            objStructColumnInfo.ColumnCaption = "Código \nU.Obra";
            objStructColumnInfo.Width = 100;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "DescUnidadObra";
            objStructColumnInfo.ColumnCaption = "Descripción \nU.Obra";
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "UnidadMedida";
            objStructColumnInfo.ColumnCaption = "U.M.";
            objStructColumnInfo.Width = 60;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "PrecioVenta";
            objStructColumnInfo.ColumnCaption = "Precio \nVenta";
            objStructColumnInfo.Decimal = true;
            objStructColumnInfo.Precision = 2;
            objStructColumnInfo.Width = 80;
            // From PrecioVenta onward, every unit-band column allows summaries and is centered.
            objStructColumnInfo.AllowSummary = AllowRowSummaries.True;
            objStructColumnInfo.ColHAlignment = ColHAlignment.Center;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CantPresup";
            objStructColumnInfo.ColumnCaption = "Presup. \nCantidad";
            objStructColumnInfo.Width = 80;
            // Quantity columns set Precision 3 and amount columns set it back to 2. Each column
            // must set its own value because the previous column's value would otherwise carry
            // over.
            objStructColumnInfo.Precision = 3;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpPresup";
            objStructColumnInfo.ColumnCaption = "Presup. \nImporte";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 2;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CantCerti";
            objStructColumnInfo.ColumnCaption = "Certif. \nCantidad";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 3;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpCerti";
            objStructColumnInfo.ColumnCaption = "Certif. \nImporte";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 2;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CantProduc";
            objStructColumnInfo.ColumnCaption = "Producc. \nCantidad";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 3;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpProduc";
            objStructColumnInfo.ColumnCaption = "Producc. \nImporte";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 2;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CantPendCerti";
            objStructColumnInfo.ColumnCaption = "Pte. Cert. \nCantidad";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 3;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpPendCerti";
            objStructColumnInfo.ColumnCaption = "Pte. Cert. \nImporte";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 2;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "CantAcopio";
            objStructColumnInfo.ColumnCaption = "Stock \nCantidad";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 3;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpAcopio";
            objStructColumnInfo.ColumnCaption = "Stock \nImporte";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 2;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            // The four HF columns repeat the amount settings: width 80, precision 2, centered,
            // with summaries.
            objStructColumnInfo.ColumnName = "PrecioVentaHF";
            objStructColumnInfo.ColumnCaption = "Precio \nVenta(HF)";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 2;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpCertifHF";
            objStructColumnInfo.ColumnCaption = "Certif. \nImporte(HF)";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 2;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpProducHF";
            objStructColumnInfo.ColumnCaption = "Produc. \nImporte(HF)";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 2;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            objStructColumnInfo.ColumnName = "ImpStockHF";
            objStructColumnInfo.ColumnCaption = "Stock \nImporte(HF)";
            objStructColumnInfo.Width = 80;
            objStructColumnInfo.Precision = 2;
            objUltraGridManager.AddVisibleColumn(objStructColumnInfo);

            // Autosave is turned off and the editing keys are suppressed, consistent with the
            // read-only columns.
            objUltraGridManager.Autosave = false;
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
            // This first getCore call creates the core while the form is being constructed.
            objUltraGridManager.CoreAccess = getCore();
        }

        /// <summary>
        /// Inicializa la fila del grid para aplicarle un color si son de producción pero no certificadas o viceversa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Only root-band rows, which have no parent band, are colored; unit rows keep the
            // default look.
            if (e.Row.Band.ParentBand == null)
            {
                // ListObject is the bound NodoInformeCPCAObra node behind the root row.
                NodoInformeCPCAObra objNodoRow = (NodoInformeCPCAObra)e.Row.ListObject;

                // The three tests cannot overlap. When both dates are set, no gradient is applied.
                // For example, a node with FechaMedProdu set and FechaMedCerti null takes the
                // 67,245,192 shade, the same color as the legend label "Sólo medición de
                // producción".
                if (DateUtil.IsNulo(objNodoRow.FechaMedProdu) && DateUtil.IsNulo(objNodoRow.FechaMedCerti))
                {
                    e.Row.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
                    e.Row.Appearance.BackColor2 = Color.FromArgb(201, 251, 83);
                }
                if (!DateUtil.IsNulo(objNodoRow.FechaMedProdu) && DateUtil.IsNulo(objNodoRow.FechaMedCerti))
                {
                    e.Row.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
                    e.Row.Appearance.BackColor2 = Color.FromArgb(67, 245, 192);
                }
                if (DateUtil.IsNulo(objNodoRow.FechaMedProdu) && !DateUtil.IsNulo(objNodoRow.FechaMedCerti))
                {
                    e.Row.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
                    e.Row.Appearance.BackColor2 = Color.FromArgb(243, 146, 73);
                }
            }
        }

        /// <summary>
        /// Asociar datos a los controles
        /// </summary>
        private void CargarDatosGrid()
        {
            // Binds whichever container bcNodosProd currently holds, which is why F2 calls this
            // method again after replacing it.
            objUltraGridManager.SetSource(this.bcNodosProd);
            objUltraGridManager.Start();
            
            //posicionamos el cabecero en la segunda linea
            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            // Two header lines let captions written with "\n" show on two rows. Bands[1] is the
            // unit band that Start builds below the works band.
            objUltraGridManager.Grid.DisplayLayout.Bands[1].ColHeaderLines = 2;
            objUltraGridManager.Grid.Update();
        }

        /// <summary>
        /// Sobrecarga del método setScreenId del la clase parent
        /// </summary>
        public void setScreenId()
        {
            //Establecemos el identificador de la pantalla.
            //El primer parámetro debe ser la ID del Ejecutable
            //El segundo parámetro debe ser la ID de la Tarea/Transacción
            ScreenId sid = new ScreenId("12", "1200264");
            // Appends the screen id to the title, so each call adds another copy; only the
            // constructor calls it.
            this.Text = this.Text + sid.ToString();

            //Regionalizar todos los controles del formulario
            Regionalizar.recorrerControles(this);
        }

        #region getCore

        /// <summary>
        /// Interfaz del Core.
        /// </summary>
        private ICore getCore()
        {
            // Lazy creation, so the grid manager and F2 share a single instance.
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }

        /// <summary>
        /// LiberaCore
        /// </summary>
        private void releaseCore()
        {
            // Disposes the core if one was created; FormClosing calls this.
            if (core != null)
            {
                core.Dispose();
            }
        }

        #endregion

        #region EVENTOS

        /// <summary>
        /// Evento de click en el botón generar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonGenerar_Click(object sender, EventArgs e)
        {
            // The button and the F2 key run the same code.
            this.F2();
        }

        /// <summary>
        /// Evento al presionar F2 (Generar Información).
        /// </summary>
        /// <returns>true si no hay ningún error</returns>
        protected override bool F2()
        {
            // Export is turned off at once and turned back on only after a successful read. A
            // failed validation or an exception therefore leaves export disabled, even if an
            // earlier report is still in the grid.
            objZalvovexButtonImprimir.Enabled = false;
            
            // The date is read again on each run, so a date changed after selecting works still
            // takes effect.
            fechaAProcesar = objZalvovexDateTimeEditorFecha.DateTime;

            try
            {
                if (!DateUtil.IsNulo(fechaAProcesar))
                {
                    // Requires at least one selected work; otherwise the user is told and false is
                    // returned.
                    if (obras.Count > 0)
                    {
                        // Empties the container currently bound to the grid before the field is
                        // replaced with the core's result.
                        bcNodosProd.Clear();

                        //mostrar la animación
                        Zalvovex.Interfaces.Animacion animacion = new Zalvovex.Interfaces.Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
                        // The animation brackets only the core read. An exception skips the stop
                        // call on this local object, and the catch block stops objAnimacion
                        // instead.
                        animacion.IniciarAnimacion();

                        //cargarInforme
                        this.bcNodosProd = getCore().readInformeProduccion(this.obras, this.fechaAProcesar);
                        
                        animacion.DetenerAnimacion();

                        // Rebinds the grid because bcNodosProd now refers to a different
                        // container.
                        CargarDatosGrid();

                        objZalvovexButtonImprimir.Enabled = true;
                        
                        return true;
                    }
                    else
                    {
                        // No works selected: the report is left as it was and false is returned.
                        ZalvovexMessageBox.Show("Debe seleccionar al menos una obra", "Información",ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Information);
                        return false;
                    }
                }
                else
                {
                    // An empty or null date stops the run before any core call.
                    ZalvovexMessageBox.Show("Debe ingresar una fecha válida", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Stops the form-level animation, shows the exception in a FormException window
                // and returns false, with export still disabled.
                objAnimacion.DetenerAnimacion();
                new FormException(ex).Show();

                return false;
            }
        }

        /// <summary>
        /// Evento que se desencadena al pulsar el botón imprimir.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
        {
            // A new exporter per click, with ManageCells rewriting date cells as they are
            // exported.
            UltraGridExcelExporter excelExporter = new UltraGridExcelExporter();
            excelExporter.CellExporting += new CellExportingEventHandler(ManageCells);

            SaveFileDialog sfd = new SaveFileDialog();
            // Only the .xls filter is offered.
            sfd.Filter = "Ficheros (xls)|*.xls";
            DialogResult res = sfd.ShowDialog();

            // Cancel, or a file name that is blank after trimming, exports nothing.
            if (res == DialogResult.OK && sfd.FileName.Trim() != string.Empty)
            {
                // Exports the grid as displayed, with both bands.
                excelExporter.Export(objUltraGridManager.Grid, sfd.FileName);

                excelExporter.Dispose();

                // Opens the saved file with the application that the system associates with its
                // extension.
                System.Diagnostics.Process.Start(sfd.FileName);
            }
        }

        /// <summary>
        /// Evento que recorre todas las celdas al exportar a excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManageCells(object sender, CellExportingEventArgs e)
        {
            // Only DateTime values are touched; every other cell is exported unchanged.
            if (e.Value is DateTime)
            {
                DateTime dt = (DateTime)e.Value;

                // Dates in year 100 or year 1 become year 1, January 1. For example, a value in
                // year 100, May 3 is exported as year 1, January 1.
                if (dt.Year == 100 || dt.Year == 1)
                    e.Value = new DateTime(1, 1, 1);
            }
        }

        /// <summary>
        /// Evento desencadenado al clickar sobre el botón buscar obras
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBuscarObraD_Click(object sender, EventArgs e)
        {
            try
            {
                // The search needs a valid date, so it is read and checked here as well.
                fechaAProcesar = this.objZalvovexDateTimeEditorFecha.DateTime;

                if (!DateUtil.IsNulo(fechaAProcesar))
                {
                    // The current selection is handed to the search form, and the using block
                    // disposes the dialog after it closes.
                    using (ObraSearchBoundForm objSearch = new ObraSearchBoundForm(true, fechaAProcesar, this.obras))
                    {
                        // Only OK replaces the list; cancelling keeps the previous selection.
                        if (objSearch.ShowDialog() == DialogResult.OK)
                        {
                            // The list is cleared and refilled from the dialog's selection. Each
                            // item is cast to ObraOrathor, and a failed cast ends up in the catch
                            // block below.
                            this.obras.Clear();
                            foreach (BusinessObject item in objSearch.getSelectedObjects())
                            {
                                this.obras.Add((ObraOrathor)item);
                            }
                        }
                    }
                    // Runs after OK or cancel alike, so cancelling with no earlier selection also
                    // shows the warning.
                    if (this.obras.Count < 1)
                    {
                        ZalvovexMessageBox.Show("Debe seleccionar al menos una obra", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                        return;
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show("Debe ingresar una fecha válida", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Uses the thread-safe stop method, unlike F2's handler.
                objAnimacion.DetenerAnimacionThreadSafe();
                new FormException(ex).Show();
            }
        }
        #endregion

        /// <summary>
        /// Evento desencadenado al cerrarse la forma.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InformeObraCPCABoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes the core created by getCore when the form closes.
            this.releaseCore();
        }
    }
}
