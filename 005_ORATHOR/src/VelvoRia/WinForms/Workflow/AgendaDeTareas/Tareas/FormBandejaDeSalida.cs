/*
 * Shows the current user's finished assigned tasks in a read-only grid, optionally limited to a
 * date period. The constructor builds the controls, styles the grid and adds its five columns,
 * then sets the default period. A search can come from the form's Load event, the F5 key or the
 * search button. Each search goes through buscar, which builds the period bounds and calls
 * loadTable. loadTable queries coreFactory, refills the grid row by row, and sorts by finish time.
 * The two date editors' ValueChanged handlers keep the start date no later than the end date.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using GarlaVan;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Workflow.Tareas;
using VelvoRia.Utils;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using WorkflowEngine.Core;
using TareaAsignada=VelvoRia.Core.Workflow.Tareas.TareaAsignada;
using System.Data;
using System.Globalization;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    /// <summary>
    /// FormBandejaDeSalida despliega las tareas que fueron ejecutadas y finalizadas.
    /// </summary>
    public class FormBandejaDeSalida : FormKey, IScreenId
    {
        #region Declaraciones

        /// <summary>
        /// Single core instance used for every query in loadTable: the task list plus two extra
        /// lookups per row.
        /// </summary>
        private ICore coreFactory = CoreFactory.createCore();
        private WfCoreFactory wfCoreFactory=WfUtilCoreFactory.createWfCoreFactory(false);
        private System.ComponentModel.IContainer components;
        private ZalvovexButton zalvovexButtonSalir;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexWinGrid tareasWinGrid;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexGroupBox zalvovexGroupBox3;
        private ZalvovexDateTimeEditor fechaIniDateTimeEditor;
        private ZalvovexCheckEditor porFechaCheckEditor;
        private ZalvovexDateTimeEditor fechaFinDateTimeEditor;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexButton buscarButton;

        #endregion Declaraciones

        #region Constructor

        /// <summary>
        /// Constructor de FormBandejaDeSalida
        /// </summary>
        public FormBandejaDeSalida()
            : base()
        {
            // Must run first, since every later step touches controls that InitializeComponent
            // creates.
            InitializeComponent();
            // Appends to the caption that InitializeComponent already set, so it has to come after
            // it.
            setScreenId();
            Regionalizar.recorrerControles(this);
            // Runs after InitializeComponent, so its settings override the designer's, such as
            // CellClickAction changing from CellSelect to RowSelect.
            inicializarAparienciaWinGrid(ref this.tareasWinGrid);
            iniciarApariencia();
            // Column order matters: loadTable fills cells by index 0 to 4 in this order.
            this.initTareasWinGrid();

            // The start date is set before the end date. If setting the start first makes it later
            // than the old end, its handler moves the end to start plus 7 days. The next line then
            // sets the end to today, which is not earlier than the start, so neither handler
            // changes anything further.
            fechaIniDateTimeEditor.DateTime = System.DateTime.Today.AddMonths(-1);
            fechaFinDateTimeEditor.DateTime = System.DateTime.Today;
        }
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("15", "1500017");
            this.Text += screenId;
        }
        #endregion

        #region Ayudas
        private void iniciarApariencia()
        {
             buscarButton.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
             zalvovexButtonSalir.Appearance.Image = IxraRex.Imagenes.GetBotonSalir(); 
        }
        /// <summary>
        /// initTareasWinGrid configura las columnas de la grilla de búsqueda de tareas.
        /// </summary>
        private void initTareasWinGrid()
        {
            // The "F. Finalizada" caption is also looked up by name in loadTable to attach the
            // comparer and the sort.
            tareasWinGrid.addColumn("Nro. Proceso", HAlign.Left, "c", 130);
            tareasWinGrid.addColumn("Workflow", HAlign.Left, "c", 180);
            tareasWinGrid.addColumn("Tarea", HAlign.Left, "c", 300);
            tareasWinGrid.addColumn("F. Asignada", HAlign.Left, "c", 115);
            tareasWinGrid.addColumn("F. Finalizada", HAlign.Left, "c", 125);
        }

        /// <summary>
        /// loadTable buscar las tareas ejecutadas y las carga en la grilla.
        /// </summary>
        /// <param name="usuario"></param>
        private void loadTable(string usuario, string workflow, DateTime dateIni, DateTime dateFin)
        {
            TareaAsignada task;
            UltraGridRow row;
            try
            {
                // Asks only for tasks in the finalized state for this user. When no period is
                // chosen, both dates arrive as DateTime.MinValue and are passed on unchanged.
                ArrayList tasks = coreFactory.readTareasAsignadas(usuario, string.Empty,
                    string.Empty, Constants.TAREA_ASIGNADA_FINALIZADA, dateIni, dateFin);
                // Suspends grid painting while rows are cleared and added. EndUpdate is called
                // only on the success path.
                tareasWinGrid.BeginUpdate();
                tareasWinGrid.DataSource = new DataTable(string.Empty);

                // Walks backwards so that removing a row never shifts the index of a row not yet
                // visited. The false argument asks for no confirmation prompt.
                for (int i = tareasWinGrid.DisplayLayout.Rows.Count - 1; i >= 0; i--)
                {
                    tareasWinGrid.DisplayLayout.Rows[i].Delete(false);
                }

                for (int i = 0; i < tasks.Count; i++)
                {
                    task = (TareaAsignada)tasks[i];
                    // Appends a row to the first band. Its cells are filled by position, matching
                    // the column order set in initTareasWinGrid.
                    row = tareasWinGrid.DisplayLayout.Bands[0].AddNew();
                    row.Cells[0].Value = task.getNroProceso();
                    row.Cells[1].Value = task.getWcode();
                    // One extra core lookup per task to turn its workflow code and task number
                    // into a readable description.
                    row.Cells[2].Value = coreFactory.getCustomActivity(task.getWcode(), task.getNumeroTarea()).getDescripcion();
                    row.Cells[3].Value = task.getFechaAsignacion().ToShortDateString();

                    // The finish time is stored as text in this exact pattern.
                    // FechaFinalizadaComparer parses the same pattern, so the two must change
                    // together.
                    row.Cells[4].Value = coreFactory.getFechaTareaFinalizada(task.getGuid(), task.getWcode(), task.getNumeroTarea()).ToString("dd/MM/yy HH:mm");
                }
                // Text order would compare the day first and put day 31 of one month after day 01
                // of a later month. The comparer parses the values so they sort by real time.
                tareasWinGrid.DisplayLayout.Bands[0].Columns["F. Finalizada"].SortComparer = new FechaFinalizadaComparer();
                // The second argument is false, so the sort is ascending: the earliest finished
                // task appears at the top.
                tareasWinGrid.DisplayLayout.Bands[0].SortedColumns.Add("F. Finalizada", false);
                tareasWinGrid.EndUpdate();
            }
            catch (Exception ex)
            {
                // Any failure in the query, the per-row lookups or the grid update is shown in a
                // dialog, and the form stays open.
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
        }

        private void buscarButton_Click(object sender, EventArgs e)
        {
            F5();
        }

        /// <summary>
        /// Receives grid cells, not raw values. Each cell must hold text in the "dd/MM/yy HH:mm"
        /// pattern, or ParseExact throws. Both formatting and parsing use the current culture, so
        /// the date and time separators match as long as the culture does not change between them.
        /// </summary>
        private class FechaFinalizadaComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                DateTime fx = DateTime.ParseExact(Convert.ToString(((UltraGridCell)x).Value), "dd/MM/yy HH:mm", CultureInfo.CurrentCulture);
                DateTime fy = DateTime.ParseExact(Convert.ToString(((UltraGridCell)y).Value), "dd/MM/yy HH:mm", CultureInfo.CurrentCulture);
                return fx.CompareTo(fy);
            }
        }

        /// <summary>
        /// Shared by the F5 key and the search button, so both run the same search.
        /// </summary>
        protected override bool F5()
        {
            buscar();
            return true;
        }

        private void buscar()
        {
            string nombreUsuario = DatosUserGeneral.Nombre;
            // Both bounds stay at DateTime.MinValue unless the period box is checked.
            DateTime fechaIni = DateTime.MinValue;
            DateTime fechaFin = DateTime.MinValue;

            if (porFechaCheckEditor.Checked)
            {
                DateTime dt1 = fechaIniDateTimeEditor.DateTime;
                // Drops any time part of the editor's value: start becomes that day at 00:00:00.
                // The end becomes 23:59:59 so tasks finished during the whole last day are
                // included.
                fechaIni = new DateTime(dt1.Year, fechaIniDateTimeEditor.DateTime.Month,
                    fechaIniDateTimeEditor.DateTime.Day, 0, 0, 0);

                DateTime dt = fechaFinDateTimeEditor.DateTime;
                fechaFin = new DateTime(dt.Year, fechaFinDateTimeEditor.DateTime.Month,
                    fechaFinDateTimeEditor.DateTime.Day, 23, 59, 59);
            }

            loadTable(nombreUsuario, string.Empty, fechaIni, fechaFin);
        }

        private void zalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool Escape()
        {
            Close();
            return true;
        }

        /// <summary>
        /// Inicializo la apariencia de la grilla (colores, tamaño de celdas, etc).
        /// </summary>
        /// <param name="objWinGrid">Grilla a ser editada.</param>
        private void inicializarAparienciaWinGrid(ref ZalvovexWinGrid objWinGrid)
        {
            // Called once, from the constructor, before the columns are added.
            objWinGrid.BeginUpdate();
            //Parámetros de apariencia.
            objWinGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            objWinGrid.DisplayLayout.GroupByBox.Hidden = true;
            objWinGrid.DisplayLayout.Override.RowSizing = RowSizing.Free;
            // Allows a template row at the bottom. AllowUpdate, set further down, turns off cell
            // editing.
            objWinGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            objWinGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            objWinGrid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
            objWinGrid.DisplayLayout.UseFixedHeaders = true;

            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.VerticalBump;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = GradientStyle.VerticalBump;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = Color.Blue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = DefaultableBoolean.True;
            objWinGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            objWinGrid.Text = "";
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = GradientStyle.VerticalBump;
            objWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.Vertical;

            //Color de la grilla.
            //- Líneas entre columnas.
            objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.UseAlphaLevel;

            //- Columna de selección.
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Alpha.UseAlphaLevel;

            //- Filas alternativas
            objWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(239, 251, 252);

            objWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;

            //Parámetros para que solo se pueda presionar una celda una fila o las columnas.
            objWinGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            // Clicking any cell selects the whole row.
            objWinGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // Cancels every row deletion that raises this event and hides the confirmation prompt.
            // The handler is added on each call of this method.
            objWinGrid.BeforeRowsDeleted += (csend, ce) =>
                                                {
                                                    ce.Cancel = true;
                                                    ce.DisplayPromptMsg = false;
                                                };
            objWinGrid.EndUpdate();
        }

        /// <summary>
        /// Runs the first search when the form loads, using whatever state the period box and date
        /// editors have at that point.
        /// </summary>
        private void FormBandejaDeEntrada_Load(object sender, EventArgs e)
        {

            buscar();
        }

        /// <summary>
        /// The date editors start disabled in the designer and can be used only while the period
        /// box is checked.
        /// </summary>
        private void porFechaCheckEditor_CheckedChanged(object sender, EventArgs e)
        {
            if (porFechaCheckEditor.Checked)
            {
                fechaIniDateTimeEditor.Enabled = true;
                fechaFinDateTimeEditor.Enabled = true;
            }
            else
            {
                fechaIniDateTimeEditor.Enabled = false;
                fechaFinDateTimeEditor.Enabled = false;
            }
        }

        private void fechaIniDateTimeEditor_ValueChanged(object sender, EventArgs e)
        {
            // If the start is moved past the end, the end jumps to the start plus 7 days. For
            // example, start on day 20 with end on day 10 gives an end on day 27. Setting the end
            // fires the other handler, which finds start ≤ end and stops, so the two handlers do
            // not loop.
            if (fechaIniDateTimeEditor.DateTime > fechaFinDateTimeEditor.DateTime)
            {
                fechaFinDateTimeEditor.DateTime = fechaIniDateTimeEditor.DateTime.AddDays(7);
            }
        }

        private void fechaFinDateTimeEditor_ValueChanged(object sender, EventArgs e)
        {
            if (fechaIniDateTimeEditor.DateTime > fechaFinDateTimeEditor.DateTime)
            {
                // The mirror case: if the end is moved before the start, the start becomes the end
                // minus 7 days.
                fechaIniDateTimeEditor.DateTime = fechaFinDateTimeEditor.DateTime.AddDays(-7);
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBandejaDeSalida));
            this.zalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.tareasWinGrid = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.buscarButton = new WelriTor.ZalvovexButton();
            this.porFechaCheckEditor = new WelriTor.ZalvovexCheckEditor();
            this.fechaFinDateTimeEditor = new WelriTor.ZalvovexDateTimeEditor();
            this.fechaIniDateTimeEditor = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tareasWinGrid)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fechaFinDateTimeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaIniDateTimeEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexButtonSalir
            // 
            this.zalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexButtonSalir.Clave = false;
            this.zalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonSalir.Location = new System.Drawing.Point(619, 14);
            this.zalvovexButtonSalir.ModificableDiseño = true;
            this.zalvovexButtonSalir.ModificableHabilitado = true;
            this.zalvovexButtonSalir.ModificableVisible = true;
            this.zalvovexButtonSalir.Name = "zalvovexButtonSalir";
            this.zalvovexButtonSalir.ZalvovexVisible = true;
            this.zalvovexButtonSalir.Size = new System.Drawing.Size(100, 23);
            this.zalvovexButtonSalir.SoloLectura = false;
            this.zalvovexButtonSalir.TabIndex = 1;
            this.zalvovexButtonSalir.Text = "Cerrar [Esc]";
            this.zalvovexButtonSalir.Click += new System.EventHandler(this.zalvovexButtonSalir_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexButtonSalir);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(7, 407);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(728, 45);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            // 
            // tareasWinGrid
            // 
            this.tareasWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tareasWinGrid.Clave = false;
            this.tareasWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.tareasWinGrid.DisplayLayout.Appearance = appearance1;
            this.tareasWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tareasWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.tareasWinGrid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.True;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.tareasWinGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tareasWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.tareasWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tareasWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.tareasWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.tareasWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tareasWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tareasWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.tareasWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tareasWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.tareasWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.tareasWinGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.tareasWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.tareasWinGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.tareasWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.tareasWinGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.tareasWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.tareasWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.tareasWinGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.tareasWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tareasWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.tareasWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.tareasWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.tareasWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.tareasWinGrid.Location = new System.Drawing.Point(6, 19);
            this.tareasWinGrid.ModificableDiseño = true;
            this.tareasWinGrid.ModificableHabilitado = true;
            this.tareasWinGrid.ModificableVisible = true;
            this.tareasWinGrid.Name = "tareasWinGrid";
            this.tareasWinGrid.ZalvovexVisible = true;
            this.tareasWinGrid.Size = new System.Drawing.Size(715, 308);
            this.tareasWinGrid.SoloLectura = false;
            this.tareasWinGrid.TabIndex = 0;
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.tareasWinGrid);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 68);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(727, 333);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Tareas ejecutadas";
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.buscarButton);
            this.zalvovexGroupBox3.Controls.Add(this.porFechaCheckEditor);
            this.zalvovexGroupBox3.Controls.Add(this.fechaFinDateTimeEditor);
            this.zalvovexGroupBox3.Controls.Add(this.fechaIniDateTimeEditor);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(8, 3);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(727, 60);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 0;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Búsqueda";
            // 
            // buscarButton
            // 
            this.buscarButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buscarButton.Clave = false;
            this.buscarButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.buscarButton.Location = new System.Drawing.Point(618, 20);
            this.buscarButton.ModificableDiseño = true;
            this.buscarButton.ModificableHabilitado = true;
            this.buscarButton.ModificableVisible = true;
            this.buscarButton.Name = "buscarButton";
            this.buscarButton.ZalvovexVisible = true;
            this.buscarButton.Size = new System.Drawing.Size(100, 23);
            this.buscarButton.SoloLectura = false;
            this.buscarButton.TabIndex = 5;
            this.buscarButton.Text = "Buscar [F5]";
            this.buscarButton.Click += new System.EventHandler(this.buscarButton_Click);
            // 
            // porFechaCheckEditor
            // 
            this.porFechaCheckEditor.Clave = false;
            this.porFechaCheckEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.porFechaCheckEditor.Location = new System.Drawing.Point(11, 22);
            this.porFechaCheckEditor.ModificableDiseño = true;
            this.porFechaCheckEditor.ModificableHabilitado = true;
            this.porFechaCheckEditor.ModificableVisible = true;
            this.porFechaCheckEditor.Name = "porFechaCheckEditor";
            this.porFechaCheckEditor.ZalvovexVisible = true;
            this.porFechaCheckEditor.Size = new System.Drawing.Size(69, 20);
            this.porFechaCheckEditor.SoloLectura = false;
            this.porFechaCheckEditor.TabIndex = 0;
            this.porFechaCheckEditor.Text = "Período";
            this.porFechaCheckEditor.CheckedChanged += new System.EventHandler(this.porFechaCheckEditor_CheckedChanged);
            // 
            // fechaFinDateTimeEditor
            // 
            this.fechaFinDateTimeEditor.Clave = false;
            this.fechaFinDateTimeEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.fechaFinDateTimeEditor.Enabled = false;
            this.fechaFinDateTimeEditor.Location = new System.Drawing.Point(300, 21);
            this.fechaFinDateTimeEditor.MinDate = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fechaFinDateTimeEditor.ModificableDiseño = true;
            this.fechaFinDateTimeEditor.ModificableHabilitado = true;
            this.fechaFinDateTimeEditor.ModificableVisible = true;
            this.fechaFinDateTimeEditor.Name = "fechaFinDateTimeEditor";
            this.fechaFinDateTimeEditor.ZalvovexVisible = true;
            this.fechaFinDateTimeEditor.Size = new System.Drawing.Size(90, 21);
            this.fechaFinDateTimeEditor.SoloLectura = false;
            this.fechaFinDateTimeEditor.TabIndex = 2;
            this.fechaFinDateTimeEditor.ValueChanged += new System.EventHandler(this.fechaFinDateTimeEditor_ValueChanged);
            // 
            // fechaIniDateTimeEditor
            // 
            this.fechaIniDateTimeEditor.Clave = false;
            this.fechaIniDateTimeEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.fechaIniDateTimeEditor.Enabled = false;
            this.fechaIniDateTimeEditor.Location = new System.Drawing.Point(143, 21);
            this.fechaIniDateTimeEditor.MinDate = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.fechaIniDateTimeEditor.ModificableDiseño = true;
            this.fechaIniDateTimeEditor.ModificableHabilitado = true;
            this.fechaIniDateTimeEditor.ModificableVisible = true;
            this.fechaIniDateTimeEditor.Name = "fechaIniDateTimeEditor";
            this.fechaIniDateTimeEditor.ZalvovexVisible = true;
            this.fechaIniDateTimeEditor.Size = new System.Drawing.Size(90, 21);
            this.fechaIniDateTimeEditor.SoloLectura = false;
            this.fechaIniDateTimeEditor.TabIndex = 1;
            this.fechaIniDateTimeEditor.ValueChanged += new System.EventHandler(this.fechaIniDateTimeEditor_ValueChanged);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(99, 25);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(50, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 1;
            this.zalvovexLabel1.Text = "Desde";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(259, 25);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(50, 16);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 3;
            this.zalvovexLabel2.Text = "Hasta";
            // 
            // FormBandejaDeSalida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 458);
            this.Controls.Add(this.zalvovexGroupBox3);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBandejaDeSalida";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bandeja De Salida";
            this.Load += new System.EventHandler(this.FormBandejaDeEntrada_Load);
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tareasWinGrid)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fechaFinDateTimeEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaIniDateTimeEditor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
