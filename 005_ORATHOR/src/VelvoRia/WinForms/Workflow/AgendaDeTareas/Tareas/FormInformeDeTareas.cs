/*
 * Shows a read-only grid of the current user's assigned tasks. The constructor builds the grid in
 * a fixed order: designer controls, regionalized texts, screen id in the title, appearance
 * overrides, then the eight columns. The Load event calls buscar, which passes the user name and
 * fixed empty or minimum filters to loadTareas. loadTareas reads the tasks through objCore, clears
 * the grid, fills one row per task, sorts the rows and selects the first one. Any exception during
 * loading is shown in a FormException dialog instead of reaching the caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using VelvoRia.Core;
using Zalvovex.WinForms.Util;

using VelvoRia.Core.Workflow.Tareas;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using WelriTor;
using BrariTor;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    public partial class FormInformeDeTareas : Form, IScreenId
    {
        /// <summary>
        /// Pairs an assigned task with its tracking record in one object.
        /// </summary>
        private class ItemTag
        {
            public TareaAsignada tareaAsignada;
            public TareaAsignadaTracking trackingTarea;

            public ItemTag(TareaAsignada tareaAsignada, TareaAsignadaTracking trackingTarea)
            {
                this.tareaAsignada = tareaAsignada;
                this.trackingTarea = trackingTarea;
            }
        }

        /// <summary>
        /// Created once per form and used for every task read, activity lookup and finish-date
        /// lookup.
        /// </summary>
        private ICore objCore = CoreFactory.createCore();

        #region Inicializacion

        public FormInformeDeTareas()
        {
            InitializeComponent();

            // Runs before setScreenId, so the screen id suffix is added to whatever title
            // regionalization leaves.
            Regionalizar.recorrerControles(this, "1500021", DatosUser.Idioma);
            
            setScreenId();
            
            inicializarAparienciaWinGrid(ref objZalvovexWinGrid_tareas);

            initTareasWinGrid();
        }

        /// <summary>
        /// Runs after InitializeComponent, so its settings replace the designer values where both
        /// set the same property. For example, CellClickAction changes from EditAndSelectText to
        /// RowSelect. BeginUpdate and EndUpdate group all changes into a single repaint.
        /// </summary>
        private void inicializarAparienciaWinGrid(ref ZalvovexWinGrid objWinGrid)
        {
            objWinGrid.BeginUpdate();
            objWinGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            //Ocultar el GroupBy
            objWinGrid.DisplayLayout.GroupByBox.Hidden = true;
            //Otras propiedades
            objWinGrid.DisplayLayout.Override.RowSizing = RowSizing.Free;
            // With no add-new row and AllowUpdate set to False below, users cannot add or edit
            // rows; rows are filled only by code.
            objWinGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            objWinGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            objWinGrid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.True;
            objWinGrid.DisplayLayout.UseFixedHeaders = true;

            //Vista como Outlook
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.BackwardDiagonal;

            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = Color.Blue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = DefaultableBoolean.True;

            objWinGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            objWinGrid.Text = "";
            
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;

            objWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.Vertical;

            objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.Transparent;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Alpha.Transparent;
            // Alternate rows get a very light blue-green tint to tell them apart from the white
            // rows.
            objWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(239, 251, 252);
            objWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;

            objWinGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            objWinGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // Cancels every row-delete request and suppresses its confirmation prompt, so users
            // cannot remove rows with the keyboard.
            objWinGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(delegate(object sender, BeforeRowsDeletedEventArgs e) {
						e.Cancel = true;
						e.DisplayPromptMsg = false;
					});
            

            objWinGrid.EndUpdate();
        }


        /// <summary>
        /// Column order sets the cell indices that loadTareas writes to (0 = Nro. Proceso through 7
        /// = F. Finalizada). Reordering these columns requires the same change in loadTareas.
        /// </summary>
        private void initTareasWinGrid()
        {
            objZalvovexWinGrid_tareas.addColumn("Nro. Proceso", HAlign.Left, "c", 125);
            objZalvovexWinGrid_tareas.addColumn("Workflow", HAlign.Left, "c", 180);
            objZalvovexWinGrid_tareas.addColumn("Tarea", HAlign.Left, "c", 250);
            objZalvovexWinGrid_tareas.addColumn("Estado", HAlign.Left, "c", 140);
            objZalvovexWinGrid_tareas.addColumn("Asignado Por", HAlign.Left, "c", 140);
            objZalvovexWinGrid_tareas.addColumn("F. Asignada", HAlign.Left, "c", 115);
            objZalvovexWinGrid_tareas.addColumn("Ejecutada Por", HAlign.Left, "c", 140);
            objZalvovexWinGrid_tareas.addColumn("F. Finalizada", HAlign.Left, "c", 115);
        }



        private void FormInformeDeTareas_Load(object sender, EventArgs e)
        {
            // Inicia la busqueda en la carga del form
            this.buscar();
        }

        #endregion
        #region Metodos
        /// <summary>
        /// If the read or any row fill fails, the dialog is shown and the grid keeps whatever rows
        /// were added before the failure.
        /// </summary>
        private void loadTareas(string usuario, string workflow, DateTime dateIni, DateTime dateFin)
        {
            try
            {
                ArrayList tareas = objCore.readTareasAsignadasInforme(usuario, workflow, string.Empty, string.Empty,
                                                                      dateIni, dateFin);

                objZalvovexWinGrid_tareas.BeginUpdate();
                // Binds a new, empty table so rows from an earlier load do not carry over.
                objZalvovexWinGrid_tareas.DataSource = new DataTable(string.Empty);

                int ultimoIndice = objZalvovexWinGrid_tareas.DisplayLayout.Rows.Count - 1;
                // Walks from the last index down, so removing a row does not shift the rows still
                // to visit.
                for (int i = ultimoIndice; i >= 0; i--)
                {
                    objZalvovexWinGrid_tareas.DisplayLayout.Rows[i].Delete(false);
                }

                for (int i = 0; i < tareas.Count; i++)
                {
						  TareaAsignada tarea = (TareaAsignada)tareas[i];
                    UltraGridRow row = objZalvovexWinGrid_tareas.DisplayLayout.Bands[0].AddNew();
                    row.Cells[0].Value = tarea.getNroProceso();
                    row.Cells[1].Value = tarea.getWcode();
                    // Cell 2 is filled only when a custom activity exists for this workflow code
                    // and task number; otherwise the Tarea cell stays empty.
                    if (objCore.getCustomActivity(tarea.getWcode(), tarea.getNumeroTarea()) != null)
                        row.Cells[2].Value = (objCore.getCustomActivity(tarea.getWcode(),tarea.getNumeroTarea())).getDescripcion();
                    row.Cells[3].Value = tarea.getEstado();
                    row.Cells[4].Value = tarea.getAsignadoPor();
                    // Dates are stored as short-date text, so sorting or filtering these columns
                    // compares strings, not dates.
                    row.Cells[5].Value = tarea.getFechaAsignacion().ToShortDateString();
                    row.Cells[6].Value = tarea.getPersona();
                    // Cell 7 always gets a formatted date from getFechaTareaFinalizada, even for
                    // tasks that may not have a finish date.
                    row.Cells[7].Value = objCore.getFechaTareaFinalizada(tarea.getGuid(), tarea.getWcode(),tarea.getNumeroTarea()).ToShortDateString();
                    
                }
                // The second argument false sorts by process number in ascending order.
                objZalvovexWinGrid_tareas.DisplayLayout.Bands[0].SortedColumns.Add("Nro. Proceso", false);

                objZalvovexWinGrid_tareas.EndUpdate();

                // Selects the first row only when at least one task was loaded; an empty result
                // leaves no active row.
                if (objZalvovexWinGrid_tareas.Rows.Count > 0)
                {
                    // Activa el primer elemento
                    objZalvovexWinGrid_tareas.ActiveRow = objZalvovexWinGrid_tareas.Rows[0];
                }
            }
            catch  (Exception ex)
            {
                FormException formException= new FormException(ex);
                formException.ShowDialog();
            }
        }
    
        private void buscar()
        {
            // The only varying input is the logged-in user's name; the workflow and both dates are
            // fixed, so every load requests the same criteria.
            string usuario = DatosUserGeneral.Nombre;
            string workflow = string.Empty;
            DateTime dateIni = DateTime.MinValue;
            DateTime dateFin = DateTime.MinValue;

            // Carga de tareas
            this.loadTareas(usuario, workflow, dateIni, dateFin);
        }

        #endregion
        public void setScreenId()
        {
            // The title gets the screen id appended through string concatenation, which uses
            // ScreenId's text form.
            ScreenId screenId = new ScreenId("15", "1500017");
            this.Text = this.Text + screenId;
        }
    }
}
