/*
 * Lets the user pick a workflow, lists its custom activities in one grid, and shows the roles
 * assigned to the selected activity in a second grid. The shared `workflow` object is the single
 * source of data: each activity row's Tag points at one of its activities, and F3/F4 change those
 * activities' role lists in memory only. Nothing is written back until F2 passes the whole
 * workflow to `coreFactory.updateWfDesigner`. Loading happens when the workflow box loses focus or
 * through the search button, and both paths reset the grids from `workflow`. Activities without
 * roles are painted beige, matching the beige legend box under the activities grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Compiler;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using Infragistics.Win;
using IxraRex;
using Infragistics.Shared;
using VelvoRia.Core;
using VelvoRia.Core.WorkFlow.Designer;
using WorkflowEngine.Core;
using VelvoRia.Core.Seguridad;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.Config;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    /// <summary>
    /// The Aceptar, Agregar, Eliminar and Cerrar buttons are labelled F2, F3, F4 and Esc, and their
    /// click handlers call the same overrides. So a button press and the corresponding key path run
    /// identical code.
    /// </summary>
    public class FormAsignarTareas : FormKey, IScreenId
    {
        /// <summary>
        /// Created together with coreFactory; none of the code here reads it afterwards.
        /// </summary>
        private WfCoreFactory wfCoreFactory;
        /// <summary>
        /// Used for every read and write: loading the workflow, saving it, creating role links and
        /// looking up role names. It stays null in design mode, so any load or save there would
        /// fail on a null reference.
        /// </summary>
        private ICore coreFactory;

        /// <summary>
        /// The loaded workflow, null until a read succeeds. Grid row Tags point into its
        /// activities, so role edits made through the grids change this object directly.
        /// </summary>
        private WfDesigner workflow;
        /// <summary>
        /// Code the current `workflow` was read from. The Leave handler compares the box text
        /// against it to avoid re-reading, which would drop unsaved role edits.
        /// </summary>
        private String workflowCodigo;

        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBoxDatos;
        private WelriTor.ZalvovexButton zalvovexButtonCerrar;
        private System.Windows.Forms.ErrorProvider error;
        private WelriTor.ZalvovexButton buscarWorkflowButton;
        private WelriTor.ZalvovexTextEditor workflowTextEditor;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexButton aceptarButton;
        private WelriTor.ZalvovexTextEditor workflowDescTextEditor;
        private WelriTor.ZalvovexWinGrid activitiesWinGrid;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexWinGrid rolesWinGrid;
        private WelriTor.ZalvovexButton agregarButton;
        private WelriTor.ZalvovexButton eliminarButton;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexUltraPictureBox ultraPictureBox;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because every later step touches its controls.
        /// Appearance is applied to each grid before its columns are added. The core factories are
        /// created only outside design mode.
        /// </summary>
        public FormAsignarTareas()
        {
            InitializeComponent();
            setScreenId();

            Regionalizar.recorrerControles(this);

            buscarWorkflowButton.Appearance.Image = global::IxraRex.Imagenes.GetBotonBuscarGenerico();

            inicializarAparienciaWinGrid(activitiesWinGrid);
            initActivitiesWinGrid();

            inicializarAparienciaWinGrid(rolesWinGrid);
            initRolesWinGrid();

            if (!Configuration.DesignMode)
            {
                coreFactory = CoreFactory.createCore();
                wfCoreFactory = WfUtilCoreFactory.createWfCoreFactory(false);
            }

            iniciarApariencia();

        }

        /// <summary>
        /// Performs the same setup as the parameterless constructor, then preloads the given
        /// workflow code.
        /// </summary>
        public FormAsignarTareas(String workflow)
        {
            InitializeComponent();
            setScreenId();

            Regionalizar.recorrerControles(this);

            buscarWorkflowButton.Appearance.Image = global::IxraRex.Imagenes.GetBotonBuscarGenerico();

            inicializarAparienciaWinGrid(activitiesWinGrid);
            initActivitiesWinGrid();

            inicializarAparienciaWinGrid(rolesWinGrid);
            initRolesWinGrid();

            if (!Configuration.DesignMode)
            {
                coreFactory = CoreFactory.createCore();
                wfCoreFactory = WfUtilCoreFactory.createWfCoreFactory(false);
            }

            iniciarApariencia();

            workflowTextEditor.Text = workflow;
            // Calls the Leave handler directly, as if the user had typed the code and tabbed out;
            // the handler ignores its sender and args. An unknown code therefore opens the
            // workflow search dialog while the form is being built.
            workflowTextEditor_Leave(null, null);

        }
        #endregion

        /// <summary>
        /// Appends the screen id's text to the caption. This has to run after InitializeComponent,
        /// which sets the caption to "Asignación de Tareas".
        /// </summary>
        public void setScreenId()
        {

            ScreenId Sid = new ScreenId("15", "1500004");
            this.Text += Sid;
           
        }
        private void iniciarApariencia()
        {
            this.agregarButton.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            this.eliminarButton.Appearance.Image = Imagenes.GetBotonEliminar();
            this.aceptarButton.Appearance.Image = Imagenes.GetBotonConfirmar();
            this.zalvovexButtonCerrar.Appearance.Image = Imagenes.GetBotonSalir();
        }

        /// <summary>
        /// Column order matters: loadWorkflowActivities fills cells by index 0–3, and the sort
        /// refers to the "Nro." caption. Reordering or renaming columns must be mirrored there.
        /// </summary>
        private void initActivitiesWinGrid()
        {
            activitiesWinGrid.addColumn("Nro.", HAlign.Center, "c", 70);
            activitiesWinGrid.addColumn("Nombre", HAlign.Left, "c", 190);
            activitiesWinGrid.addColumn("Tipo", HAlign.Left, "c", 190);
            activitiesWinGrid.addColumn("Descripción", HAlign.Left, "c", 400);
        }

        /// <summary>
        /// loadRolesWinGrid and F3 write the role code to cell 0 and the description to cell 1, and
        /// the sort uses the "Código" caption.
        /// </summary>
        private void initRolesWinGrid()
        {
            rolesWinGrid.addColumn("Código", HAlign.Left, "c", 120);
            rolesWinGrid.addColumn("Descripción", HAlign.Left, "c", 400);
        }

        private void zalvovexButtonCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Esc closes the form exactly like the Cerrar button; unsaved role edits are discarded
        /// with it.
        /// </summary>
        protected override Boolean Escape()
        {
            Close();

            return true;
        }

        #region validations
        private void clearErrors()
        {
            error.SetError(workflowTextEditor, string.Empty);
        }

        /// <summary>
        /// Clears the previous mark first, so a corrected value loses its error icon. Returns false
        /// and flags the box only when the workflow text is empty.
        /// </summary>
        private Boolean dataOk()
        {
            clearErrors();

            if (workflowTextEditor.Text.Equals(string.Empty))
            {
                error.SetError(workflowTextEditor, "Workflow vacío!");
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Rebuilds both grids from `workflow`. When `workflow` is null, both grids are simply left
        /// empty.
        /// </summary>
        private void loadWorkflowActivities()
        {
            clearWinGrid(activitiesWinGrid);
            clearWinGrid(rolesWinGrid);
            
            if (workflow != null)
            {
                activitiesWinGrid.BeginUpdate();
               
                activitiesWinGrid.DataSource = new DataTable(string.Empty);

                foreach (WorkflowCustomAct customAct in workflow.CustomActivities)
                {
                    // The Tag keeps a reference to the activity object itself. F2, F3, F4 and
                    // AfterRowActivate cast it back, so edits land on the workflow that F2 saves.
                    UltraGridRow row = activitiesWinGrid.DisplayLayout.Bands[0].AddNew();
                    row.Cells[0].Value = customAct.getOrdenEjecucion();
                    row.Cells[1].Value = customAct.getCustomActNom();
                    row.Cells[2].Value = customAct.getCustomActTipo();
                    row.Cells[3].Value = customAct.getDescripcion();
                    row.Tag = customAct;
                    
                    // Beige marks an activity with no roles, matching the legend box. F3 and F4 do
                    // not repaint rows; F2 does.
                    if (customAct.getCustomActRolList().Count == 0)
                    {
                        row.Appearance.BackColor = Color.Beige;
                    }
                }

                // Sorts ascending by execution order (the second argument is the descending flag).
                // Rows[0] below is therefore the lowest "Nro.".
                activitiesWinGrid.DisplayLayout.Bands[0].SortedColumns.Add("Nro.", false);
                activitiesWinGrid.EndUpdate();

                // Selects the first activity and shows its roles. A workflow with no activities
                // leaves the roles grid cleared.
                if (activitiesWinGrid.Rows.Count > 0)
                {
                    activitiesWinGrid.ActiveRow = activitiesWinGrid.Rows[0];
                    loadRolesWinGrid((WorkflowCustomAct)activitiesWinGrid.ActiveRow.Tag);
                }
            }
        }

        #region workflow
        /// <summary>
        /// Any exception from the search or the read is shown in the shared exception dialog
        /// instead of escaping the event handler.
        /// </summary>
        private void buscarWorkflowButton_Click(object sender, EventArgs e)
        {
            try
            {
                buscarWorkflow();
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the workflow search dialog. On OK, the returned row gives the code in [0] and the
        /// description in [1], the workflow is re-read by that code, and the grids are rebuilt.
        /// </summary>
        private void buscarWorkflow()
        {
            using (Zalvovex.WinForms.Searchs.Implementations.Workflow.WorkflowSearchForm wfForm = new Zalvovex.WinForms.Searchs.Implementations.Workflow.WorkflowSearchForm())
            {
                if (wfForm.ShowDialog() == DialogResult.OK)
                {
                    String[] row = wfForm.getSelectedRow();

                    workflowTextEditor.Text = row[0];
                    workflowDescTextEditor.Text = row[1];
                    // If the read returns null, loadWorkflowActivities only clears the grids,
                    // while the code box still shows the chosen code.
                    workflow = (WfDesigner)coreFactory.readWfDesigner(workflowTextEditor.Text);
                    workflowCodigo = workflowTextEditor.Text;
                    loadWorkflowActivities();
                }
                else
                {
                    // Cancelling the search clears the description and both grids. The workflow
                    // field and the text box keep their last values; the loaded code is
                    // forgotten, so leaving the box reads the workflow and fills the grids again.
                    workflowCodigo = null;
                    workflowDescTextEditor.Clear();
                    clearWinGrid(activitiesWinGrid);
                    clearWinGrid(rolesWinGrid);
                }
            }
        }
        #endregion

        #region button events
        private void aceptarButton_Click(object sender, EventArgs e)
        {
            F2();
        }

        /// <summary>
        /// Saves the whole workflow, including role links added or removed in memory by F3/F4, then
        /// repaints each activity row from its current role count. It always returns false. If the
        /// update throws, the repaint is skipped and the error dialog is shown.
        /// </summary>
        protected override Boolean F2()
        {
            try
            {
                coreFactory.updateWfDesigner(workflow);
               
                // F3 and F4 leave colours stale, so this pass is the point where, for example, an
                // activity that just gained its first role turns from beige to white.
                foreach (UltraGridRow row in activitiesWinGrid.Rows)
                {
                    WorkflowCustomAct workflowCustomActivity = (WorkflowCustomAct)row.Tag;

                    if (workflowCustomActivity.getCustomActRolList().Count == 0)
                    {
                        row.Appearance.BackColor = Color.Beige;
                    }
                    else
                    {
                        row.Appearance.BackColor = Color.White;
                    }
                }


            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }

            return false;
        }

        /// <summary>
        /// Reloads only when the box is non-empty and differs from the loaded code. For example,
        /// with "A" loaded, leaving with "A" does nothing and keeps unsaved edits; changing it to
        /// "B" reads B. An empty box changes nothing.
        /// </summary>
        private void workflowTextEditor_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!workflowTextEditor.Text.Equals(string.Empty) &&
                    !(workflow != null && workflowTextEditor.Text.Equals(workflowCodigo)))
                {
                    // Replaces the workflow object, so role edits on the previous one that were
                    // not saved with F2 are lost.
                    workflow = (WfDesigner)coreFactory.readWfDesigner(workflowTextEditor.Text);
                    workflowCodigo = workflowTextEditor.Text;

                    // A code that reads back as null opens the search dialog so the user can pick
                    // a valid workflow.
                    if (workflow != null)
                    {
                        workflowDescTextEditor.Text = workflow.Descripcion;
                        loadWorkflowActivities();
                    }
                    else
                        buscarWorkflow();
                }
            }
            catch (Exception ex)
            {
                FormException wf = new FormException(ex);
                wf.ShowDialog();
            }
        }

        private void agregarButton_Click(object sender, EventArgs e)
        {
            F3();
        }

        /// <summary>
        /// Adds a role to the active activity. It returns true only when a new link is created;
        /// with no active row, a cancelled search or a duplicate role, it returns false.
        /// </summary>
        protected override Boolean F3()
        {
            try
            {
                if( activitiesWinGrid.ActiveRow != null)
                {
                    WorkflowCustomAct customAct = (WorkflowCustomAct)activitiesWinGrid.ActiveRow.Tag;

                    using (Zalvovex.WinForms.Searchs.Implementations.Seguridad.RolesSearchForm rolForm = new Zalvovex.WinForms.Searchs.Implementations.Seguridad.RolesSearchForm())
                    {
                        if (rolForm.ShowDialog() == DialogResult.OK)
                        {
                            String[] row = rolForm.getSelectedRow();
                            // Duplicates are checked by role code, and a repeat only shows an
                            // information message.
                            if (!customAct.containsCustomActivityRol(row[0].ToString()))
                            {
                                // The new link carries the workflow code, the activity name and
                                // the role id, which ties it to this activity when the workflow is
                                // saved.
                                WorkflowCustomActRol workflowCustomRol = (WorkflowCustomActRol)coreFactory.createWorkflowCustomActRol();
                                workflowCustomRol.CodigoWf = customAct.getCodigoWf();
                                workflowCustomRol.CustomActNom = customAct.getCustomActNom();
                                workflowCustomRol.IdRol = row[0].ToString();

                                customAct.addCustomActivityRol(workflowCustomRol);

                                // The row is appended directly rather than reloading the grid. It
                                // therefore takes its description from the search result and stays
                                // unsorted until the next activation reloads the grid.
                                UltraGridRow rolRow = rolesWinGrid.DisplayLayout.Bands[0].AddNew();
                                rolRow.Cells[0].Value = row[0];
                                rolRow.Cells[1].Value = row[1];
                                rolRow.Tag = workflowCustomRol;

                                return true;
                            }
                            else
                                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show ("El rol ya está asignado a la actividad!", "Información", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }

            return false;
        }

        private void eliminarButton_Click(object sender, EventArgs e)
        {
            F4();
        }

        /// <summary>
        /// Requires both an active activity and an active role. It removes the link by role id from
        /// the activity in memory, then rebuilds the roles grid from the activity's updated list.
        /// </summary>
        protected override Boolean F4()
        {
            try
            {
                if (activitiesWinGrid.ActiveRow != null && 
                    rolesWinGrid.ActiveRow != null)
                {
                    WorkflowCustomAct customAct = (WorkflowCustomAct)activitiesWinGrid.ActiveRow.Tag;
                    WorkflowCustomActRol customActRol = (WorkflowCustomActRol)rolesWinGrid.ActiveRow.Tag;

                   customAct.removeCustomActivityRol( customActRol.IdRol);

                   loadRolesWinGrid(customAct);
                }
            }
            catch (Exception ex)
            {
                FormException  f = new FormException(ex);
                f.ShowDialog();
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Rebuilds the roles grid from the activity's list, sorted ascending by code with the
        /// first row made active.
        /// </summary>
        private void loadRolesWinGrid(WorkflowCustomAct customAct)
        {
            clearWinGrid(rolesWinGrid);
            
            rolesWinGrid.BeginUpdate();
            rolesWinGrid.DataSource = new DataTable(string.Empty);

            foreach (WorkflowCustomActRol customrRol in customAct.getCustomActRolList())
            {
                UltraGridRow row = rolesWinGrid.DisplayLayout.Bands[0].AddNew();
                row.Cells[0].Value = customrRol.IdRol;
                // Makes one read per role on every reload, which happens on each activity row
                // activation.
                row.Cells[1].Value = ((Rol)coreFactory.readRolOrathor(customrRol.IdRol)).Denominacion;
                row.Tag = customrRol;
            }

            rolesWinGrid.DisplayLayout.Bands[0].SortedColumns.Add("Código", false);
            rolesWinGrid.EndUpdate();

            if (rolesWinGrid.Rows.Count > 0)
            {
                rolesWinGrid.ActiveRow = rolesWinGrid.Rows[0];
            }
        }

        /// <summary>
        /// Shows the roles of whichever activity row becomes active. Rows without a tag are
        /// ignored, and the roles grid then keeps its current content.
        /// </summary>
        private void activitiesWinGrid_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                if (activitiesWinGrid.ActiveRow != null && activitiesWinGrid.ActiveRow.Tag != null)
                {
                    WorkflowCustomAct customAct = (WorkflowCustomAct)activitiesWinGrid.ActiveRow.Tag;
                    loadRolesWinGrid(customAct);
                }
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Rebinds the grid to a new empty DataTable and then walks the rows from last to first.
        /// Deleting from the end keeps the lower indices valid during the loop.
        /// </summary>
        private void clearWinGrid(ZalvovexWinGrid winGrid)
        {
            winGrid.BeginUpdate();
            winGrid.DataSource = new DataTable(string.Empty);

            for (Int32 i = winGrid.DisplayLayout.Rows.Count - 1; i >= 0; i--)
            {
                winGrid.DisplayLayout.Rows[i].Delete(false);
            }
            winGrid.EndUpdate();
        }

        /// <summary>
        /// Runs after InitializeComponent, so these settings override the designer's. For example,
        /// CellClickAction becomes RowSelect instead of EditAndSelectText, and AllowUpdate False
        /// makes cells read-only.
        /// </summary>
        private void inicializarAparienciaWinGrid(ZalvovexWinGrid objWinGrid)
        {
            objWinGrid.BeginUpdate();
            //VIEW STYLE BAND
            objWinGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;

            //GROUP BY BOX
            objWinGrid.DisplayLayout.GroupByBox.Hidden = true;

            //OVERRIDE
            objWinGrid.DisplayLayout.Override.RowSizing = RowSizing.AutoFixed;
            objWinGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            objWinGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            objWinGrid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;

            //FIXED HEADER
            objWinGrid.DisplayLayout.UseFixedHeaders = true;

            //GROUPBOX BOX COLORS
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.HorizontalBump;

            //GROUPBOX AREA COLORS
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = GradientStyle.HorizontalBump;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = Color.Blue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = DefaultableBoolean.True;

            //CAPTION BAND
            objWinGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            objWinGrid.Text = "";

            //HEADER COLORS
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = GradientStyle.HorizontalBump;

            //AREA COLORS
            objWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.Vertical;

            //ROW AREA COLORS
            objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.Opaque;

            //CELL ROW ZONE COLOR
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Alpha.Opaque;

            //ROW ALTERNATE COLOR
            objWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(239, 251, 252);

            objWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            objWinGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            objWinGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            objWinGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            // Every deletion request that reaches this event is cancelled without a prompt. A role
            // therefore leaves an activity only when F4 changes the activity's list and the grid
            // is reloaded. The handler is attached each time this method runs, which is once per
            // grid per constructor.
            objWinGrid.BeforeRowsDeleted += (s, e) =>
            {
                e.Cancel = true;
                e.DisplayPromptMsg = false;
            };
            objWinGrid.EndUpdate();
        }

        /// <summary>
        /// `components` owns the ErrorProvider created in InitializeComponent, so disposing the
        /// form releases it.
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
        /// Besides layout, this wires the events the form depends on: Leave on the workflow box,
        /// AfterRowActivate on the activities grid, and the four button clicks. Several grid
        /// appearance values set here are replaced later by inicializarAparienciaWinGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAsignarTareas));
            this.zalvovexGroupBoxDatos = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.agregarButton = new WelriTor.ZalvovexButton();
            this.eliminarButton = new WelriTor.ZalvovexButton();
            this.rolesWinGrid = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.ultraPictureBox = new WelriTor.ZalvovexUltraPictureBox();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.activitiesWinGrid = new WelriTor.ZalvovexWinGrid();
            this.workflowDescTextEditor = new WelriTor.ZalvovexTextEditor();
            this.buscarWorkflowButton = new WelriTor.ZalvovexButton();
            this.workflowTextEditor = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.aceptarButton = new WelriTor.ZalvovexButton();
            this.zalvovexButtonCerrar = new WelriTor.ZalvovexButton();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBoxDatos.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rolesWinGrid)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activitiesWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workflowDescTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.workflowTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // zalvovexGroupBoxDatos
            // 
            this.zalvovexGroupBoxDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBoxDatos.Clave = false;
            this.zalvovexGroupBoxDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBoxDatos.Controls.Add(this.zalvovexGroupBox3);
            this.zalvovexGroupBoxDatos.Controls.Add(this.zalvovexGroupBox1);
            this.zalvovexGroupBoxDatos.Controls.Add(this.workflowDescTextEditor);
            this.zalvovexGroupBoxDatos.Controls.Add(this.buscarWorkflowButton);
            this.zalvovexGroupBoxDatos.Controls.Add(this.workflowTextEditor);
            this.zalvovexGroupBoxDatos.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBoxDatos.Location = new System.Drawing.Point(5, 1);
            this.zalvovexGroupBoxDatos.ModificableDiseño = true;
            this.zalvovexGroupBoxDatos.ModificableHabilitado = true;
            this.zalvovexGroupBoxDatos.ModificableVisible = true;
            this.zalvovexGroupBoxDatos.Name = "zalvovexGroupBoxDatos";
            this.zalvovexGroupBoxDatos.ZalvovexVisible = true;
            this.zalvovexGroupBoxDatos.Size = new System.Drawing.Size(792, 650);
            this.zalvovexGroupBoxDatos.SoloLectura = false;
            this.zalvovexGroupBoxDatos.TabIndex = 0;
            this.zalvovexGroupBoxDatos.TabStop = false;
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.agregarButton);
            this.zalvovexGroupBox3.Controls.Add(this.eliminarButton);
            this.zalvovexGroupBox3.Controls.Add(this.rolesWinGrid);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(18, 332);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(758, 305);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 16;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Roles asignados";
            // 
            // agregarButton
            // 
            this.agregarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.agregarButton.Clave = false;
            this.agregarButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.agregarButton.Location = new System.Drawing.Point(536, 270);
            this.agregarButton.ModificableDiseño = true;
            this.agregarButton.ModificableHabilitado = true;
            this.agregarButton.ModificableVisible = true;
            this.agregarButton.Name = "agregarButton";
            this.agregarButton.ZalvovexVisible = true;
            this.agregarButton.Size = new System.Drawing.Size(100, 23);
            this.agregarButton.SoloLectura = false;
            this.agregarButton.TabIndex = 16;
            this.agregarButton.Text = "Agregar [F3]";
            this.agregarButton.Click += new System.EventHandler(this.agregarButton_Click);
            // 
            // eliminarButton
            // 
            this.eliminarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.eliminarButton.Clave = false;
            this.eliminarButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.eliminarButton.Location = new System.Drawing.Point(642, 270);
            this.eliminarButton.ModificableDiseño = true;
            this.eliminarButton.ModificableHabilitado = true;
            this.eliminarButton.ModificableVisible = true;
            this.eliminarButton.Name = "eliminarButton";
            this.eliminarButton.ZalvovexVisible = true;
            this.eliminarButton.Size = new System.Drawing.Size(100, 23);
            this.eliminarButton.SoloLectura = false;
            this.eliminarButton.TabIndex = 15;
            this.eliminarButton.Text = "Eliminar [F4]";
            this.eliminarButton.Click += new System.EventHandler(this.eliminarButton_Click);
            // 
            // rolesWinGrid
            // 
            this.rolesWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rolesWinGrid.Clave = false;
            this.rolesWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.rolesWinGrid.DisplayLayout.Appearance = appearance1;
            this.rolesWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.rolesWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.rolesWinGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.rolesWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.rolesWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.rolesWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.rolesWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.rolesWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rolesWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.rolesWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.rolesWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.rolesWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.rolesWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.rolesWinGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.rolesWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.rolesWinGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.rolesWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.rolesWinGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.rolesWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.rolesWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.rolesWinGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.rolesWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.rolesWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.rolesWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.rolesWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.rolesWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.rolesWinGrid.Location = new System.Drawing.Point(5, 16);
            this.rolesWinGrid.ModificableDiseño = true;
            this.rolesWinGrid.ModificableHabilitado = true;
            this.rolesWinGrid.ModificableVisible = true;
            this.rolesWinGrid.Name = "rolesWinGrid";
            this.rolesWinGrid.ZalvovexVisible = true;
            this.rolesWinGrid.Size = new System.Drawing.Size(748, 243);
            this.rolesWinGrid.SoloLectura = false;
            this.rolesWinGrid.TabIndex = 14;
            this.rolesWinGrid.Text = "zalvovexWinGrid1";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.ultraPictureBox);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox1.Controls.Add(this.activitiesWinGrid);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(18, 56);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(758, 270);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 15;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Actividades";
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraPictureBox.BackColor = System.Drawing.Color.Beige;
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.Clave = false;
            this.ultraPictureBox.ColorDeFondo = System.Drawing.Color.Beige;
            this.ultraPictureBox.Location = new System.Drawing.Point(7, 236);
            this.ultraPictureBox.ModificableDiseño = true;
            this.ultraPictureBox.ModificableHabilitado = true;
            this.ultraPictureBox.ModificableVisible = true;
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.ZalvovexVisible = true;
            this.ultraPictureBox.Size = new System.Drawing.Size(45, 20);
            this.ultraPictureBox.SoloLectura = false;
            this.ultraPictureBox.TabIndex = 16;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(61, 240);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(165, 18);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 15;
            this.zalvovexLabel1.Text = "Actividades sin roles asignados";
            // 
            // activitiesWinGrid
            // 
            this.activitiesWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.activitiesWinGrid.Clave = false;
            this.activitiesWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.activitiesWinGrid.DisplayLayout.Appearance = appearance13;
            this.activitiesWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.activitiesWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.activitiesWinGrid.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.activitiesWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.activitiesWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.activitiesWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.activitiesWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.activitiesWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.activitiesWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.activitiesWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.activitiesWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.activitiesWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.activitiesWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.activitiesWinGrid.DisplayLayout.Override.CellAppearance = appearance20;
            this.activitiesWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.activitiesWinGrid.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.activitiesWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.activitiesWinGrid.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.activitiesWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.activitiesWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.activitiesWinGrid.DisplayLayout.Override.RowAppearance = appearance23;
            this.activitiesWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.activitiesWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.activitiesWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.activitiesWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.activitiesWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.activitiesWinGrid.Location = new System.Drawing.Point(5, 16);
            this.activitiesWinGrid.ModificableDiseño = true;
            this.activitiesWinGrid.ModificableHabilitado = true;
            this.activitiesWinGrid.ModificableVisible = true;
            this.activitiesWinGrid.Name = "activitiesWinGrid";
            this.activitiesWinGrid.ZalvovexVisible = true;
            this.activitiesWinGrid.Size = new System.Drawing.Size(748, 208);
            this.activitiesWinGrid.SoloLectura = false;
            this.activitiesWinGrid.TabIndex = 14;
            this.activitiesWinGrid.Text = "zalvovexWinGrid1";
            this.activitiesWinGrid.AfterRowActivate += new System.EventHandler(this.activitiesWinGrid_AfterRowActivate);
            // 
            // workflowDescTextEditor
            // 
            this.workflowDescTextEditor.Clave = false;
            this.workflowDescTextEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.workflowDescTextEditor.Enabled = false;
            this.workflowDescTextEditor.Location = new System.Drawing.Point(203, 22);
            this.workflowDescTextEditor.MaxLength = 50;
            this.workflowDescTextEditor.ModificableDiseño = true;
            this.workflowDescTextEditor.ModificableHabilitado = true;
            this.workflowDescTextEditor.ModificableVisible = true;
            this.workflowDescTextEditor.Name = "workflowDescTextEditor";
            this.workflowDescTextEditor.ZalvovexVisible = true;
            this.workflowDescTextEditor.Size = new System.Drawing.Size(325, 21);
            this.workflowDescTextEditor.SoloLectura = false;
            this.workflowDescTextEditor.TabIndex = 13;
            // 
            // buscarWorkflowButton
            // 
            this.buscarWorkflowButton.Clave = false;
            this.buscarWorkflowButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.buscarWorkflowButton.Location = new System.Drawing.Point(532, 21);
            this.buscarWorkflowButton.ModificableDiseño = true;
            this.buscarWorkflowButton.ModificableHabilitado = true;
            this.buscarWorkflowButton.ModificableVisible = true;
            this.buscarWorkflowButton.Name = "buscarWorkflowButton";
            this.buscarWorkflowButton.ZalvovexVisible = true;
            this.buscarWorkflowButton.Size = new System.Drawing.Size(26, 23);
            this.buscarWorkflowButton.SoloLectura = false;
            this.buscarWorkflowButton.TabIndex = 1;
            this.buscarWorkflowButton.Click += new System.EventHandler(this.buscarWorkflowButton_Click);
            // 
            // workflowTextEditor
            // 
            this.workflowTextEditor.Clave = false;
            this.workflowTextEditor.ColorDeFondo = System.Drawing.Color.Empty;
            this.workflowTextEditor.Location = new System.Drawing.Point(73, 22);
            this.workflowTextEditor.MaxLength = 50;
            this.workflowTextEditor.ModificableDiseño = true;
            this.workflowTextEditor.ModificableHabilitado = true;
            this.workflowTextEditor.ModificableVisible = true;
            this.workflowTextEditor.Name = "workflowTextEditor";
            this.workflowTextEditor.ZalvovexVisible = true;
            this.workflowTextEditor.Size = new System.Drawing.Size(127, 21);
            this.workflowTextEditor.SoloLectura = false;
            this.workflowTextEditor.TabIndex = 0;
            this.workflowTextEditor.Leave += new System.EventHandler(this.workflowTextEditor_Leave);
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(18, 26);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(57, 17);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 12;
            this.zalvovexLabel3.Text = "Workflow";
            // 
            // aceptarButton
            // 
            this.aceptarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aceptarButton.Clave = false;
            this.aceptarButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.aceptarButton.Location = new System.Drawing.Point(577, 14);
            this.aceptarButton.ModificableDiseño = true;
            this.aceptarButton.ModificableHabilitado = true;
            this.aceptarButton.ModificableVisible = true;
            this.aceptarButton.Name = "aceptarButton";
            this.aceptarButton.ZalvovexVisible = true;
            this.aceptarButton.Size = new System.Drawing.Size(100, 23);
            this.aceptarButton.SoloLectura = false;
            this.aceptarButton.TabIndex = 0;
            this.aceptarButton.Text = "Aceptar [F2]";
            this.aceptarButton.Click += new System.EventHandler(this.aceptarButton_Click);
            // 
            // zalvovexButtonCerrar
            // 
            this.zalvovexButtonCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexButtonCerrar.Clave = false;
            this.zalvovexButtonCerrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonCerrar.Location = new System.Drawing.Point(683, 14);
            this.zalvovexButtonCerrar.ModificableDiseño = true;
            this.zalvovexButtonCerrar.ModificableHabilitado = true;
            this.zalvovexButtonCerrar.ModificableVisible = true;
            this.zalvovexButtonCerrar.Name = "zalvovexButtonCerrar";
            this.zalvovexButtonCerrar.ZalvovexVisible = true;
            this.zalvovexButtonCerrar.Size = new System.Drawing.Size(100, 23);
            this.zalvovexButtonCerrar.SoloLectura = false;
            this.zalvovexButtonCerrar.TabIndex = 1;
            this.zalvovexButtonCerrar.Text = "Cerrar [Esc]";
            this.zalvovexButtonCerrar.Click += new System.EventHandler(this.zalvovexButtonCerrar_Click);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.aceptarButton);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexButtonCerrar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(5, 657);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(792, 45);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            // 
            // FormAsignarTareas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 712);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBoxDatos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAsignarTareas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asignación de Tareas";
            this.zalvovexGroupBoxDatos.ResumeLayout(false);
            this.zalvovexGroupBoxDatos.PerformLayout();
            this.zalvovexGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rolesWinGrid)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.activitiesWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workflowDescTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.workflowTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
