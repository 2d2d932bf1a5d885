/*
 * Loads exchange-rate records that match an origin currency, a destination currency, a date and a
 * sign, shows them in an editable grid, and writes grid changes back when the form closes. Load
 * copies the filter controls into the four public properties through setDatosConsulta, asks the
 * core for a container, then builds the grid columns on that container. Refrescar repeats the read
 * and rebinds the grid. One core object, created lazily by getCore, serves every read, lookup,
 * insert and save, and is disposed when the close goes ahead. Currency codes typed or picked in
 * the filter boxes or the grid are resolved through readMoneda and existsMoneda to fill
 * descriptions and symbols or to attach row errors.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils.Enums;
using VelvoRia.Core;
using Infragistics.Win;
using IxraRex;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.Comunes.Ficheros.Monedas
{
    public partial class TipoCambioBoundEditForm : FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Origin currency code used as a filter. setDatosConsulta overwrites it from the origin
        /// text box before each read, so a value set from outside before Load is replaced.
        /// </summary>
        public string MonedaO
        {
            get
            {
                return monedaO;
            }
            set
            {
                monedaO = value;
            }
        }

        /// <summary>
        /// Destination currency code used as a filter, refreshed from the destination text box by
        /// setDatosConsulta in the same way as MonedaO.
        /// </summary>
        public string MonedaD
        {
            get
            {
                return monedaD;
            }
            set
            {
                monedaD = value;
            }
        }

        /// <summary>
        /// Quotation date used as a filter. It holds DateTime.MinValue when the date editor is
        /// empty, and that value is passed unchanged to readTipoCambioByFilter.
        /// </summary>
        public System.DateTime FechaCot
        {
            get
            {
                return fechaCot;
            }
            set
            {
                fechaCot = value;
            }
        }

        /// <summary>
        /// Sign filter, taken as text from the sign combo. It is "*" until the user changes the
        /// combo, because CargarCombo selects the first item.
        /// </summary>
        public string Signo
        {
            get
            {
                return signo;
            }
            set
            {
                signo = value;
            }
        }


        /// <summary>
        /// Shared core, created on the first getCore call and disposed in FormClosing once the
        /// close is not cancelled.
        /// </summary>
        private ICore core;
        /// <summary>
        /// Records currently bound to the grid. Refrescar replaces this container, and Insertar
        /// appends to whichever container is current.
        /// </summary>
        private BusinessContainer<TipoCambio> objTipoCambioContainer;
        /// <summary>
        /// Entity of the grid's active row, set each time a cell leaves edit mode and used for the
        /// currency-code checks.
        /// </summary>
        private TipoCambio objTipoCambio;
        /// <summary>
        /// Grid manager. InicializarForm creates one, and iniciarGridTipoCambio creates another at
        /// Load; the Load instance holds the columns, the source and the save.
        /// </summary>
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objUltraGridManager;

        private string monedaO = string.Empty;
        private string monedaD = string.Empty;
        private System.DateTime fechaCot = System.DateTime.MinValue;
        private string signo = string.Empty;

        /// <summary>
        /// Creates the core on first use and returns that same instance on every later call, so all
        /// handlers work through one object.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
                core = VelvoRia.Core.CoreFactory.createCore();

            return core;
        }
        /// <summary>
        /// Disposes the core but leaves the field set, so a later getCore call returns the same
        /// object rather than a new one.
        /// </summary>
        private void releaseCore()
        {
            if (core != null)
                core.Dispose();
        }

        /// <summary>
        /// Header appearances filled in by AparienciaGrid. Each object is shared by every column in
        /// its group, so changing one header's look changes all headers of that group.
        /// </summary>
        Infragistics.Win.Appearance objAppearance = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance objAppearanceMedicionActual = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance objAppearanceEjecutar = new Infragistics.Win.Appearance();

        /// <summary>
        /// The first regionalization pass runs on the form before InicializarForm calls
        /// InitializeComponent. The grid gets its own pass with the screen code inside
        /// InicializarForm.
        /// </summary>
        public TipoCambioBoundEditForm()
        {
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "02", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            InicializarForm();
        }

        /// <summary>
        /// InitializeComponent must run first, because every later step uses the designer controls.
        /// The core is created here already, before Load needs it.
        /// </summary>
        private void InicializarForm()
        {
            InitializeComponent();

            setScreenId();

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(objZalvovexWinGridTipoCambio, "0200140", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            CargarDibujosBotones();
            CargarCombo();
            getCore();

            objUltraGridManager = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(objZalvovexWinGridTipoCambio);
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
            objUltraGridManager.ObjectAlreadyBlocked += new Zalvovex.WinForms.Util.ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            this.FormClosing += new FormClosingEventHandler(TipoCambioBoundEditForm_FormClosing);
        }

        /// <summary>
        /// Appends the screen id built from the module code and screen code to the title set by the
        /// designer.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId scrId = new VelvoRia.WinForms.Util.ScreenId("02", "0200140");
            this.Text = this.Text + scrId;
        }

        /// <summary>
        /// Builds the grid columns on one reused StructColumnInfo. Each field keeps the value from
        /// the previous column unless it is set again, so the order of the assignments below
        /// decides every column's settings.
        /// </summary>
        private void iniciarGridTipoCambio()
        {
            // Configuración de Datagrid
            objUltraGridManager = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(objZalvovexWinGridTipoCambio);
            objUltraGridManager.ObjectAlreadyBlocked += new Zalvovex.WinForms.Util.ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objUltraGridManager.ManagedClickCellButton += new Zalvovex.WinForms.Util.ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;

            // Título de varias columnas
            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;

            // Columnas arrayadas en el Grid
            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo InfoCol = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
            // Every column is added to the band named "TipoCambio".
            InfoCol.BandName = "TipoCambio";

            InfoCol.ColHAlignment = ColHAlignment.Left;
            InfoCol.AllowFiltering = true;
            InfoCol.AllowGrouping = false;
            InfoCol.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;

            // The two currency-code columns and the date are marked as key columns. They show an
            // edit button whose click is raised to objZalvovexUltraGridManager_ClickCellButton.
            InfoCol.ColumnName = "CodMonedaO";
            InfoCol.ColumnCaption = "Código";
            InfoCol.IsKeyColumn = true;
            InfoCol.MaxLength = 5;
            InfoCol.MinWidth = 30;
            InfoCol.Width = 80;
            InfoCol.MaxWidth = 150;
            InfoCol.EditButton = true;
            InfoCol.RaiseManagedClickCellButton = true;
            objUltraGridManager.AddVisibleColumn(InfoCol);

            InfoCol.ColumnName = "DescripcionMonedaO";
            InfoCol.ColumnCaption = "Nombre";
            InfoCol.IsKeyColumn = false;
            InfoCol.MaxLength = 30;
            InfoCol.MinWidth = 90;
            InfoCol.Width = 130;
            InfoCol.MaxWidth = 250;
            // ReadOnly stays true for SimboloO as well, because that column does not reset it.
            InfoCol.ReadOnly = true;
            InfoCol.EditButton = false;
            InfoCol.RaiseManagedClickCellButton = false;
            objUltraGridManager.AddVisibleColumn(InfoCol);

            InfoCol.ColumnName = "SimboloO";
            InfoCol.ColumnCaption = "Símbolo";
            InfoCol.MaxLength = 3;
            InfoCol.MinWidth = 50;
            InfoCol.Width = 76;
            InfoCol.MaxWidth = 150;
            objUltraGridManager.AddVisibleColumn(InfoCol);

            // ReadOnly must go back to false here; otherwise this code column would inherit the
            // read-only setting from the origin columns.
            InfoCol.ColumnName = "CodMonedaD";
            InfoCol.ColumnCaption = "Código";
            InfoCol.IsKeyColumn = true;
            InfoCol.MaxLength = 5;
            InfoCol.MinWidth = 30;
            InfoCol.Width = 80;
            InfoCol.MaxWidth = 150;
            InfoCol.ReadOnly = false;
            InfoCol.EditButton = true;
            InfoCol.RaiseManagedClickCellButton = true;
            objUltraGridManager.AddVisibleColumn(InfoCol);

            // The same settings as DescripcionMonedaO, repeated because CodMonedaD changed the
            // shared fields. SimboloD then inherits read-only and no edit button.
            InfoCol.ColumnName = "DescripcionMonedaD";
            InfoCol.ColumnCaption = "Nombre";
            InfoCol.IsKeyColumn = false;
            InfoCol.MaxLength = 30;
            InfoCol.MinWidth = 90;
            InfoCol.Width = 130;
            InfoCol.MaxWidth = 250;
            InfoCol.ReadOnly = true;
            InfoCol.EditButton = false;
            InfoCol.RaiseManagedClickCellButton = false;
            objUltraGridManager.AddVisibleColumn(InfoCol);

            InfoCol.ColumnName = "SimboloD";
            InfoCol.ColumnCaption = "Simbolo";
            InfoCol.MaxLength = 3;
            InfoCol.MinWidth = 50;
            InfoCol.Width = 76;
            InfoCol.MaxWidth = 150;
            objUltraGridManager.AddVisibleColumn(InfoCol);

            // Inherits no edit button from DescripcionMonedaD. Its right alignment carries over
            // into the Valor column.
            InfoCol.ColumnName = "FechaCotizacion";
            InfoCol.ColumnCaption = "Fecha";
            InfoCol.IsKeyColumn = true;
            InfoCol.MaxLength = 20;
            InfoCol.MinWidth = 50;
            InfoCol.Width = 80;
            InfoCol.MaxWidth = 150;
            InfoCol.ReadOnly = false;
            InfoCol.ColHAlignment = ColHAlignment.Right;
            objUltraGridManager.AddVisibleColumn(InfoCol);



            // Not a key column. The value is decimal with precision 6, and MaxLength is -1 rather
            // than the 20 left from the date column.
            InfoCol.ColumnName = "Valor";
            InfoCol.ColumnCaption = "Tipo de\nCambio";
            InfoCol.IsKeyColumn = false;
            InfoCol.MinWidth = 80;
            InfoCol.Width = 110;
            InfoCol.MaxLength = -1;
            InfoCol.MaxWidth = 200;
            InfoCol.Decimal = true;
            InfoCol.Precision = 6;
            objUltraGridManager.AddVisibleColumn(InfoCol);

            // Limits the sign cells to the same two choices that the filter combo offers.
            Infragistics.Win.ValueList objLista = new Infragistics.Win.ValueList();
            objLista.ValueListItems.Add("*", "*");
            objLista.ValueListItems.Add("/", "/");
            InfoCol.ColumnName = "Signo";
            InfoCol.ColumnCaption = "Signo";
            InfoCol.MaxLength = 1;
            InfoCol.MinWidth = 40;
            InfoCol.Width = 60;
            InfoCol.MaxWidth = 150;
            InfoCol.Decimal = false;
            InfoCol.ColHAlignment = ColHAlignment.Left;
            InfoCol.ValueList = objLista;
            objUltraGridManager.AddVisibleColumn(InfoCol);

            // CoreAccess and the source are set before Start. Load assigns the container before it
            // calls this method.
            objUltraGridManager.CoreAccess = getCore();
            objUltraGridManager.SetSource(objTipoCambioContainer);
            objUltraGridManager.Start();
        }

        /// <summary>
        /// Colors the column headers and must run after the columns exist. Origin columns get the
        /// orange gradient and destination columns the yellow one, matching the legend labels
        /// zalvovexLabel3 and zalvovexLabel9 at the bottom of the form.
        /// </summary>
        private void AparienciaGrid()
        {
            objAppearanceMedicionActual.BackColor = System.Drawing.Color.White;
            objAppearanceMedicionActual.BackColor2 = System.Drawing.Color.FromArgb(243, 146, 73);
            objAppearanceMedicionActual.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceMedicionActual.TextHAlign = Infragistics.Win.HAlign.Center;

            objAppearanceEjecutar.BackColor = System.Drawing.Color.White;
            objAppearanceEjecutar.BackColor2 = System.Drawing.Color.FromArgb(253, 242, 111);
            objAppearanceEjecutar.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            objAppearanceEjecutar.TextHAlign = Infragistics.Win.HAlign.Center;

            objAppearance.BackColor = System.Drawing.Color.DodgerBlue;
            objAppearance.BackColor2 = System.Drawing.Color.AliceBlue;
            objAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            objAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            // Any column that is not an origin or destination currency column, such as Fecha,
            // Valor and Signo, gets the blue header.
            foreach (UltraGridColumn objColum in objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns)
                switch (objColum.Key.ToString())
                {
                    case "CodMonedaO":
                    case "DescripcionMonedaO":
                    case "SimboloO":
                        objColum.Header.Appearance = objAppearanceMedicionActual;
                        break;
                    case "CodMonedaD":
                    case "DescripcionMonedaD":
                    case "SimboloD":
                        objColum.Header.Appearance = objAppearanceEjecutar;
                        break;
                    default:
                        objColum.Header.Appearance = objAppearance;
                        break;
                }
        }

        /// <summary>
        /// Puts images on the two action buttons and on both currency search buttons.
        /// </summary>
        private void CargarDibujosBotones()
        {
            objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();

            objZalvovexButtonMonedaO.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonMonedaD.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
        }

        /// <summary>
        /// Adds the two sign choices and selects the first one, so a sign filter is always present
        /// when setDatosConsulta runs.
        /// </summary>
        private void CargarCombo()
        {
            objZalvovexComboEditorSigno.Items.Add("*", "*");
            objZalvovexComboEditorSigno.Items.Add("/", "/");

            objZalvovexComboEditorSigno.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies the filter controls into the properties that the read uses. An empty date becomes
        /// DateTime.MinValue, and the sign is the combo value converted to text.
        /// </summary>
        private void setDatosConsulta()
        {
            MonedaO = objZalvovexTextEditorMonedaO.Text;
            MonedaD = objZalvovexTextEditorMonedaD.Text;
            FechaCot = objZalvovexDateTimeEditorFecha.Value != null ? (System.DateTime)objZalvovexDateTimeEditorFecha.Value : System.DateTime.MinValue;
            Signo = objZalvovexComboEditorSigno.Value.ToString();
        }

        private void TipoCambioBoundEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Pending grid changes are written only here, so closing the form is the save
                // point. A save that leaves rows with errors cancels the close, so those edits are
                // kept.
                objUltraGridManager.SaveToDataBase();
                if (objUltraGridManager.HasDataError)
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
            finally
            {
                // The core is disposed when the close goes ahead, after the save that still needs it.
                if (!e.Cancel)
                    getCore().Dispose();
            }
        }

        /// <summary>
        /// The steps run in order: read the filter, load the container, turn on the duplicate-key
        /// check, build and bind the grid, then color the headers.
        /// </summary>
        private void TipoCambioBoundEditForm_Load(object sender, EventArgs e)
        {
            setDatosConsulta();
            objTipoCambioContainer = getCore().readTipoCambioByFilter(MonedaO, MonedaD, FechaCot, Signo);
            objTipoCambioContainer.CheckDuplicatedKeys = true;
            iniciarGridTipoCambio();
            AparienciaGrid();
        }

        /// <summary>
        /// Shown when a row cannot be locked because it is already locked. The message names the
        /// destination currency of the locked record.
        /// </summary>
        private void objUltraGridManager_ObjectAlreadyBlocked(Zalvovex.WinForms.Util.ObjectAlreadyBlockedEventArgs e)
        {
            TipoCambio objTipoCambioBloqueado = (TipoCambio)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este país: "
                                + objTipoCambioBloqueado.DescripcionMonedaD, "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            setDatosConsulta();
            objTipoCambioContainer = getCore().readTipoCambioByFilter(MonedaO, MonedaD, FechaCot, Signo);
            // The new container gets CheckDuplicatedKeys, as Load sets it on the first one.
            objTipoCambioContainer.CheckDuplicatedKeys = true;
            objUltraGridManager.SetSource(objTipoCambioContainer);
            objUltraGridManager.CoreAccess = getCore();
            objUltraGridManager.Start();
            AparienciaGrid();
        }

        /// <summary>
        /// Asks the core for a new entity and appends it to the current container, then refreshes
        /// the grid so the row appears. Nothing is stored until the form closes. Errors open a
        /// non-modal exception window.
        /// </summary>
        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            try
            {
                TipoCambio entidad = getCore().createTipoCambio();
                objTipoCambioContainer.Add(entidad);
                objZalvovexWinGridTipoCambio.Refresh();
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.Show();
            }
        }

        /// <summary>
        /// Looks up the trimmed origin code when the box loses focus. A code that is empty or not
        /// found clears the description box.
        /// </summary>
        private void objZalvovexTextEditorMonedaO_Leave(object sender, EventArgs e)
        {
            Moneda objMoneda = getCore().readMoneda(objZalvovexTextEditorMonedaO.Text.Trim());
            if (objMoneda != null)
                objZalvovexTextEditorDesMonedaO.Text = objMoneda.Descripcion;
            else
                objZalvovexTextEditorDesMonedaO.Text = string.Empty;
        }

        /// <summary>
        /// Same lookup for the destination code and its description box.
        /// </summary>
        private void objZalvovexTextEditorMonedaD_Leave(object sender, EventArgs e)
        {
            Moneda objMoneda = getCore().readMoneda(objZalvovexTextEditorMonedaD.Text.Trim());
            if (objMoneda != null)
                objZalvovexTextEditorDesMonedaD.Text = objMoneda.Descripcion;
            else
                objZalvovexTextEditorDesMonedaD.Text = string.Empty;
        }

        /// <summary>
        /// Runs for each row the grid initializes. It fills the description and symbol of both
        /// currencies from the core. An unknown code leaves the previous values, and a failure
        /// opens a non-modal error window for that row.
        /// </summary>
        private void objZalvovexWinGridTipoCambio_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                TipoCambio entidad = ((TipoCambio)e.Row.ListObject);

                Moneda objMonedaO = getCore().readMoneda(entidad.CodMonedaO);
                if (objMonedaO != null)
                {
                    entidad.DescripcionMonedaO = objMonedaO.Descripcion;
                    entidad.SimboloO = objMonedaO.Simbolo;
                }

                Moneda objMonedaD = getCore().readMoneda(entidad.CodMonedaD);
                if (objMonedaD != null)
                {
                    entidad.DescripcionMonedaD = objMonedaD.Descripcion;
                    entidad.SimboloD = objMonedaD.Simbolo;
                }
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.Show();
            }
        }

        /// <summary>
        /// Acts only when the cell exists and locking returned CORRECT or
        /// OBJECT_UPDATED_AFTER_LAST_SAVE; any other locking result leaves the cell unchanged. The
        /// first element of the row picked in the search form is written into the code cell.
        /// </summary>
        private void objZalvovexUltraGridManager_ClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            if (e.BaseEvent.Cell != null)
                if (e.LockingResult == LockingResult.CORRECT || e.LockingResult == LockingResult.OBJECT_UPDATED_AFTER_LAST_SAVE)
                    switch (e.BaseEvent.Cell.Column.Key)
                    {
                        case "CodMonedaO":
                            using (MonedaSearchBoundForm f = new MonedaSearchBoundForm())
                                if (f.ShowDialog() == DialogResult.OK)
                                    e.BaseEvent.Cell.Value = f.getSelectedRow()[0];
                            break;
                        case "CodMonedaD":
                            using (MonedaSearchBoundForm f = new MonedaSearchBoundForm())
                                if (f.ShowDialog() == DialogResult.OK)
                                    e.BaseEvent.Cell.Value = f.getSelectedRow()[0];
                            break;
                    }
        }

        /// <summary>
        /// Fills the origin code and its description from the first two elements of the row chosen
        /// in the search form.
        /// </summary>
        private void objZalvovexButtonMonedaO_Click(object sender, EventArgs e)
        {
            using (MonedaSearchBoundForm f = new MonedaSearchBoundForm())
                if (f.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexTextEditorMonedaO.Text = f.getSelectedRow()[0];
                    objZalvovexTextEditorDesMonedaO.Text = f.getSelectedRow()[1];
                }
        }

        /// <summary>
        /// Same as the origin search, for the destination code and description.
        /// </summary>
        private void objZalvovexButtonMonedaD_Click(object sender, EventArgs e)
        {
            using (MonedaSearchBoundForm f = new MonedaSearchBoundForm())
                if (f.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexTextEditorMonedaD.Text = f.getSelectedRow()[0];
                    objZalvovexTextEditorDesMonedaD.Text = f.getSelectedRow()[1];
                }
        }

        /// <summary>
        /// Checks only the code cell that was just edited. Example: leaving CodMonedaO with a code
        /// for which existsMoneda returns false adds the error "Codigo de moneda invalido" to that
        /// column. An empty cell is not checked.
        /// </summary>
        private void objZalvovexWinGridTipoCambio_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                objTipoCambio = (TipoCambio)this.objZalvovexWinGridTipoCambio.ActiveRow.ListObject;
                if (this.objZalvovexWinGridTipoCambio.ActiveRow != null
                    && this.objZalvovexWinGridTipoCambio.ActiveRow.Cells["CodMonedaO"] != null
                    && this.objZalvovexWinGridTipoCambio.ActiveRow.Cells["CodMonedaO"].IsActiveCell
                    && this.objZalvovexWinGridTipoCambio.ActiveCell.Text != string.Empty
                    && !getCore().existsMoneda(objTipoCambio.CodMonedaO))
                {
                    objTipoCambio.AddExternalError("CodMonedaO", "Codigo de moneda invalido");
                }
                if (this.objZalvovexWinGridTipoCambio.ActiveRow != null
                    && this.objZalvovexWinGridTipoCambio.ActiveRow.Cells["CodMonedaD"] != null
                    && this.objZalvovexWinGridTipoCambio.ActiveRow.Cells["CodMonedaD"].IsActiveCell
                    && this.objZalvovexWinGridTipoCambio.ActiveCell.Text != string.Empty
                    && !getCore().existsMoneda(objTipoCambio.CodMonedaD))
                {
                    objTipoCambio.AddExternalError("CodMonedaD", "Codigo de moneda invalido");
                }
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.Show();
            }
        }
    }
}
