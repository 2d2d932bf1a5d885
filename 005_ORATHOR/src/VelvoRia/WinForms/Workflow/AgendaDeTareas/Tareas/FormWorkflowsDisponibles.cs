/*
 * Shows the workflows the current user is allowed to start and starts the selected one. The
 * constructor styles the grid and reads the user's roles, and the Load event then fills the grid,
 * so the roles are in place before any row is filtered. Each row keeps its WfDesigner in Tag and
 * is painted Beige when some activity has no roles. F3 reads that colour back to refuse starting
 * such a workflow. A start runs the workflow through the engine, writes one TareaAsignada per
 * custom activity through coreFactory, and reports the process number taken from the written
 * tasks.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Workflow.Tareas;
using VelvoRia.Core.WorkFlow.Designer;
using VelvoRia.Utils;
using Zalvovex.WinForms.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WorkflowEngine.Core;


namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    public class FormWorkflowsDisponibles : FormKey, IScreenId
    {
        #region Variables de Instancia
        /// <summary>
        /// Core service used to read workflows and roles and to write assigned tasks; Dispose
        /// releases it.
        /// </summary>
        private VelvoRia.Core.ICore coreFactory = VelvoRia.Core.CoreFactory.createCore();
        /// <summary>
        /// Used only by iniciarWorkflow to start a workflow by its code.
        /// </summary>
        private WorkflowEngine.Core.WfCoreFactory wfCoreFactory = WorkflowEngine.Core.WfUtilCoreFactory.createWfCoreFactory(false);
        /// <summary>
        /// Roles of the user in DatosUserGeneral.Nombre, read once in the constructor;
        /// usuarioPermitidoIniciar tests each activity role against this set with Contains.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        #endregion

        #region Métodos de Instancia
        public FormWorkflowsDisponibles()
        {
            InitializeComponent();
            setScreenId();
            Regionalizar.recorrerControles(this);
            // Styling is applied after InitializeComponent, so these settings replace the
            // designer's values for the grid.
            inicializarAparienciaWinGrid(ref workflowsWinGrid);
            initWorkflowsWinGrid();
            // Must run before the Load event, because loadWorkflows filters every workflow against
            // these roles.
            this.roles = coreFactory.readRolesOrathorByUser(DatosUserGeneral.Nombre);
        }

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("15", "1500018");
            this.Text = this.Text + screenId;
        }

        private void initWorkflowsWinGrid()
        {
            // Column order matters: F3 reads Cells[0] as the workflow code, and loadWorkflows
            // sorts by the "Código" key.
            workflowsWinGrid.addColumn("Código", HAlign.Left, "c", 230);
            workflowsWinGrid.addColumn("Descripción", HAlign.Left, "c", 500);
        }

        private void iniciarApariencia()
        {
            cerrarButton.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            iniciarButton.Appearance.Image = IxraRex.Imagenes.GetImagenDerecha();
        }

        /// <summary>
        /// Rebuilds the grid from all workflows, keeping only those the user may start.
        /// </summary>
        private void loadWorkflows()
        {
            FormException formException;
            try
            {
                WfDesignerContainer workflows = coreFactory.getAllWorkflows();
                workflowsWinGrid.BeginUpdate();
                // The grid is rebound to an empty table and any remaining rows are removed from
                // the last index down, so a removal never shifts a row that is still to be
                // visited.
                workflowsWinGrid.DataSource = new DataTable(string.Empty);
                for (int i = workflowsWinGrid.DisplayLayout.Rows.Count - 1; i >= 0; i--)
                {
                    workflowsWinGrid.DisplayLayout.Rows[i].Delete(false);
                }
                foreach (WfDesigner workflowDesigner in workflows)
                {
                    // Workflows that fail the role check get no row at all.
                    if (usuarioPermitidoIniciar(workflowDesigner))
                    {
                        UltraGridRow row = workflowsWinGrid.DisplayLayout.Bands[0].AddNew();
                        row.Cells[0].Value = workflowDesigner.Codigo;
                        row.Cells[1].Value = workflowDesigner.Descripcion;
                        // F3 takes the designer from Tag to create a task for each of its
                        // activities.
                        row.Tag = workflowDesigner;
                        if (!workflowDesigner.actividadesConRolesAsignados())
                        {
                            // This colour is also the rule F3 checks, and the Beige swatch with
                            // its label explains it to the user.
                            row.Appearance.BackColor = Color.Beige;
                        }
                    }
                }
                // Sorts ascending by code; false is the descending flag.
                workflowsWinGrid.DisplayLayout.Bands[0].SortedColumns.Add("Código", false);
                workflowsWinGrid.EndUpdate();
                // Clears the selection, so F3 reports that nothing is selected until the user
                // picks a row.
                workflowsWinGrid.ActiveRow = null;
            }
            catch (Exception e)
            {
                formException = new FormException(e);
                formException.ShowDialog();
            }
        }

        /// <summary>
        /// Returns true when any role of the first custom activity is among the user's roles. Only
        /// activity 0 is checked, and a workflow with no activities returns false. Example:
        /// activity 0 has roles A and B and the user holds B, so A misses, B matches, and the loop
        /// stops there.
        /// </summary>
        private bool usuarioPermitidoIniciar(WfDesigner workflowDesigner)
        {
            bool permitido = false;
            if (workflowDesigner.CustomActivities.getSize() > 0)
            {
                WorkflowCustomAct customAct = workflowDesigner.CustomActivities.getAt(0);
                foreach (WorkflowCustomActRol customActRol in customAct.getCustomActRolList())
                {
                    // Each role is read from coreFactory one at a time, so a load makes one read
                    // per role listed on each workflow's first activity.
                    RolOrathor rol = coreFactory.readRolOrathor(customActRol.IdRol);
                    if (roles.Contains(rol))
                    {
                        permitido = true;
                        break;
                    }
                }
            }
            return permitido;
        }
        #endregion

        #region Eventos de Instancia

        #region FormWorkflowsDisponibles_Load
        private void FormWorkflowsDisponibles_Load(object sender, EventArgs e)
        {
            iniciarApariencia();
            loadWorkflows();
        }
        #endregion

        #region iniciarButton_Click
        /// <summary>
        /// The button and a double-click both lead to the same F3 start logic.
        /// </summary>
        private void iniciarButton_Click(object sender, EventArgs e)
        {
            F3();
        }
        #endregion

        #region cerrarButton_Click
        private void cerrarButton_Click(object sender, EventArgs e)
        {
            Escape();
        }
        #endregion

        #region workflowsWinGrid_DoubleClickRow
        private void workflowsWinGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            F3();
        }
        #endregion
        #endregion

        #region Métodos de la Clase FormKey
        /// <summary>
        /// Returns true only after the workflow has started and its tasks are written. It returns
        /// false when no row is selected, the row is Beige, the engine gives Guid.Empty, or an
        /// exception is shown.
        /// </summary>
        protected override bool F3()
        {
            FormException formException;
            try
            {
                if (workflowsWinGrid.ActiveRow != null)
                {
                    string workflowCode = workflowsWinGrid.ActiveRow.Cells[0].Value.ToString();
                    // Reads the Beige marker set by loadWorkflows; a change of colour in either
                    // place has to be matched in the other.
                    if (!workflowsWinGrid.ActiveRow.Appearance.BackColor.Equals(Color.Beige))
                    {
                        // On an engine exception, iniciarWorkflow shows its own dialog and returns
                        // Guid.Empty, so the error message below is shown as well.
                        Guid guid = iniciarWorkflow(workflowCode);
                        if (!guid.Equals(Guid.Empty))
                        {
                            //obtengo el número de proceso
                            int iNroSolicitudWorkflow = 0;
                            WfDesigner workflowDesigner = (WfDesigner)workflowsWinGrid.ActiveRow.Tag;
                            // One task is written per custom activity, in list order.
                            for (int i = 0; i < workflowDesigner.CustomActivities.getSize(); i++)
                            {
                                WorkflowCustomAct customAct = workflowDesigner.CustomActivities.getAt(i);

                                TareaAsignada tareaAsignada = new TareaAsignada();
                                tareaAsignada.setWcode(workflowDesigner.Codigo);
                                tareaAsignada.setGuid(guid.ToString());
                                tareaAsignada.setAsignadoPor(DatosUserGeneral.Nombre);
                                tareaAsignada.setFechaAsignacion(DateTime.Now);
                                tareaAsignada.setNumeroTarea(customAct.getOrdenEjecucion());
                                tareaAsignada.setNivel(customAct.getNivelEjecucion());
                                // Level 0 activities start ready to run; every other level starts
                                // pending.
                                if (customAct.getNivelEjecucion() == 0)
                                {
                                    tareaAsignada.setEstado(Constants.TAREA_ASIGNADA_EJECUTAR);
                                }
                                else
                                {
                                    tareaAsignada.setEstado(Constants.TAREA_ASIGNADA_PENDIENTE);
                                }
                                tareaAsignada.setRol("");
                                tareaAsignada.setComentario("");
                                coreFactory.writeTareaAsignada(tareaAsignada);

                                // Takes the first non-zero process number read back after a write.
                                // For example, if the first task gives 57, every later task leaves
                                // it at 57.
                                if (iNroSolicitudWorkflow == 0)
                                {
                                    iNroSolicitudWorkflow = tareaAsignada.getNroProceso();
                                }
                            }
                            ZalvovexMessageBox.Show(this, "Nuevo proceso iniciado! \n\nNro. de Proceso: " + iNroSolicitudWorkflow.ToString() + "\nWorkflow: " + workflowCode,
                                   "Información", ZalvovexMessageBox.ZalvovexButtons.Close, ZalvovexMessageBox.ZalvovexIcon.Information);
                            return true;
                        }
                        else
                        {
                            ZalvovexMessageBox.Show(this, "El workflow <" + workflowCode + "> no se pudo iniciar!",
                               "Error", ZalvovexMessageBox.ZalvovexButtons.Close, ZalvovexMessageBox.ZalvovexIcon.Error);
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show(this, "El workflow <" + workflowCode + "> no se pudo iniciar, tiene actividades sin roles asignados.",
                               "Error", ZalvovexMessageBox.ZalvovexButtons.Close, ZalvovexMessageBox.ZalvovexIcon.Error);
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show(this, "No hay un workflow seleccionado!",
                           "Información", ZalvovexMessageBox.ZalvovexButtons.Close, ZalvovexMessageBox.ZalvovexIcon.Information);

                }
            }
            catch (Exception e)
            {
                formException = new FormException(e);
                formException.ShowDialog();
            }
            return false;
        }

        /// <summary>
        /// Wraps runWorkflow so that a failure becomes Guid.Empty instead of an exception.
        /// </summary>
        private Guid iniciarWorkflow(string workflowCode)
        {
            FormException formException;
            try
            {
                Guid guid = wfCoreFactory.runWorkflow(workflowCode);
                return guid;
            }
            catch (Exception e)
            {
                formException = new FormException(e);
                formException.ShowDialog();
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Closing the form counts as handled, so it returns true.
        /// </summary>
        protected override bool Escape()
        {
            this.Close();
            return true;
        }
        #endregion

        #region Métodos de Apariencia
        /// <summary>
        /// Shared grid styling. It sets CellClickAction to RowSelect, which overrides the
        /// designer's EditAndSelectText, and it turns off editing and adding rows.
        /// </summary>
        private void inicializarAparienciaWinGrid(ref ZalvovexWinGrid objWinGrid)
        {
            objWinGrid.BeginUpdate();

            objWinGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;

            //Ocultar la caja donde se arrastran las columnas para agrupar
            objWinGrid.DisplayLayout.GroupByBox.Hidden = true;

            //Define el tamaño de las celdas como fijos
            objWinGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;

            //Define la adición de Rows a Cero
            objWinGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;

            //Habilita WHERE rápido para las columnas
            objWinGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;

            //Habilita Footer
            objWinGrid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.True;

            //Habilita Fixed Columns con la propiedad Fixed
            objWinGrid.DisplayLayout.UseFixedHeaders = true;

            //Color de fondo del GroupBy Box
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.GlassBottom;

            //Color y tipo del texto de "Drag a column..."
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = GradientStyle.GlassBottom;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = Color.Blue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = DefaultableBoolean.True;

            //Eliminar el nombre de la tabla
            objWinGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            objWinGrid.Text = "";

            //Aspecto nombres de las columnas
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = GradientStyle.GlassBottom;

            //Aspecto interno de la grilla
            objWinGrid.DisplayLayout.Appearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.Vertical;

            //Aspecto filas
            objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.Transparent;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Alpha.Transparent;
            // Alternate rows get a light tint so that neighbouring rows can be told apart.
            objWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(239, 251, 252);
            objWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;

            //No se puede editar
            objWinGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            objWinGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // Cancels every row deletion on this grid and suppresses its confirmation prompt.
            objWinGrid.BeforeRowsDeleted += delegate(object sender, BeforeRowsDeletedEventArgs e)
            {
                e.Cancel = true;
                e.DisplayPromptMsg = false;
            };

            objWinGrid.EndUpdate();
        }
        #endregion

        #region InitializeComponent
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released first, then the base form, then the core service.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (coreFactory != null)
            {
                coreFactory.Dispose();
            }
        }

        /// <summary>
        /// Designer layout: it builds the grid, the Beige legend and both buttons, and wires the
        /// Load, Click and DoubleClickRow handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWorkflowsDisponibles));
            this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
            this.ultraPictureBox = new WelriTor.ZalvovexUltraPictureBox();
            this.workflowsWinGrid = new WelriTor.ZalvovexWinGrid();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.iniciarButton = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.cerrarButton = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workflowsWinGrid)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.ultraPictureBox);
            this.zalvovexGroupBox4.Controls.Add(this.workflowsWinGrid);
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(5, 9);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(745, 306);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 5;
            this.zalvovexGroupBox4.TabStop = false;
            this.zalvovexGroupBox4.Text = "Workflows";
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraPictureBox.BackColor = System.Drawing.Color.Beige;
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.Clave = false;
            this.ultraPictureBox.ColorDeFondo = System.Drawing.Color.Beige;
            this.ultraPictureBox.Location = new System.Drawing.Point(7, 274);
            this.ultraPictureBox.ModificableDiseño = true;
            this.ultraPictureBox.ModificableHabilitado = true;
            this.ultraPictureBox.ModificableVisible = true;
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.ZalvovexVisible = true;
            this.ultraPictureBox.Size = new System.Drawing.Size(45, 20);
            this.ultraPictureBox.SoloLectura = false;
            this.ultraPictureBox.TabIndex = 18;
            // 
            // workflowsWinGrid
            // 
            this.workflowsWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.workflowsWinGrid.Clave = false;
            this.workflowsWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.workflowsWinGrid.DisplayLayout.Appearance = appearance1;
            this.workflowsWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.workflowsWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.workflowsWinGrid.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.True;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.workflowsWinGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.workflowsWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.workflowsWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.workflowsWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.workflowsWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.workflowsWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.workflowsWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.workflowsWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.workflowsWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.workflowsWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.workflowsWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.workflowsWinGrid.DisplayLayout.Override.CellAppearance = appearance11;
            this.workflowsWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.workflowsWinGrid.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.workflowsWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            this.workflowsWinGrid.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.workflowsWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.workflowsWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.workflowsWinGrid.DisplayLayout.Override.RowAppearance = appearance14;
            this.workflowsWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.workflowsWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.workflowsWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.workflowsWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.workflowsWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.workflowsWinGrid.Location = new System.Drawing.Point(6, 19);
            this.workflowsWinGrid.ModificableDiseño = true;
            this.workflowsWinGrid.ModificableHabilitado = true;
            this.workflowsWinGrid.ModificableVisible = true;
            this.workflowsWinGrid.Name = "workflowsWinGrid";
            this.workflowsWinGrid.ZalvovexVisible = true;
            this.workflowsWinGrid.Size = new System.Drawing.Size(733, 246);
            this.workflowsWinGrid.SoloLectura = false;
            this.workflowsWinGrid.TabIndex = 0;
            this.workflowsWinGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.workflowsWinGrid_DoubleClickRow);
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(61, 278);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(238, 18);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 17;
            this.zalvovexLabel3.Text = "Workflows con actividades sin roles asignados";
            // 
            // iniciarButton
            // 
            this.iniciarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iniciarButton.Clave = false;
            this.iniciarButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.iniciarButton.Location = new System.Drawing.Point(540, 17);
            this.iniciarButton.ModificableDiseño = true;
            this.iniciarButton.ModificableHabilitado = true;
            this.iniciarButton.ModificableVisible = true;
            this.iniciarButton.Name = "iniciarButton";
            this.iniciarButton.ZalvovexVisible = true;
            this.iniciarButton.Size = new System.Drawing.Size(95, 23);
            this.iniciarButton.SoloLectura = false;
            this.iniciarButton.TabIndex = 0;
            this.iniciarButton.Text = "Iniciar [F3]";
            this.iniciarButton.Click += new System.EventHandler(this.iniciarButton_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.cerrarButton);
            this.zalvovexGroupBox1.Controls.Add(this.iniciarButton);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(5, 318);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(745, 52);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 6;
            this.zalvovexGroupBox1.TabStop = false;
            // 
            // cerrarButton
            // 
            this.cerrarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cerrarButton.Clave = false;
            this.cerrarButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.cerrarButton.Location = new System.Drawing.Point(641, 17);
            this.cerrarButton.ModificableDiseño = true;
            this.cerrarButton.ModificableHabilitado = true;
            this.cerrarButton.ModificableVisible = true;
            this.cerrarButton.Name = "cerrarButton";
            this.cerrarButton.ZalvovexVisible = true;
            this.cerrarButton.Size = new System.Drawing.Size(95, 23);
            this.cerrarButton.SoloLectura = false;
            this.cerrarButton.TabIndex = 1;
            this.cerrarButton.Text = "Cerrar [Esc]";
            this.cerrarButton.Click += new System.EventHandler(this.cerrarButton_Click);
            // 
            // FormWorkflowsDisponibles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 377);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.zalvovexGroupBox4);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormWorkflowsDisponibles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Workflows Disponibles";
            this.Load += new System.EventHandler(this.FormWorkflowsDisponibles_Load);
            this.zalvovexGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workflowsWinGrid)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Variables de Interfaz
        /// <summary>
        /// Never assigned in InitializeComponent, which is why Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox4;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexButton iniciarButton;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexButton cerrarButton;
        private WelriTor.ZalvovexWinGrid workflowsWinGrid;
        /// <summary>
        /// Beige swatch next to the label, acting as a legend for the rows that F3 refuses to
        /// start.
        /// </summary>
        private ZalvovexUltraPictureBox ultraPictureBox;
        #endregion
    }
}
