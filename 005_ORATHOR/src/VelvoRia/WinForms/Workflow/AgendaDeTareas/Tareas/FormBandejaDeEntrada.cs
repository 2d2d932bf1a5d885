/*
 * Lists the workflow tasks assigned to the current user in the execute state and runs the one
 * picked in the grid. On Load, buscar reads the assigned tasks through a short-lived core, keeps
 * them in the tareas field and copies five values of each into a DataTable bound to the grid.
 * ejecutar maps the grid's current row back to the kept TareaAsignada by process number and task
 * number. It looks up the custom activity type for that task's workflow code and number, hands
 * everything to ProcessActivityWorkflow.processActivity, and then calls buscar again. The tareas
 * field is the only link between the grid and the task objects, so it must come from the same read
 * as the bound table.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Workflow.Tareas;
using VelvoRia.Utils;
using WorkflowEngine.Core;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    /// <summary>
    /// Bandeja de entrada (option 1500016): the workflow tasks assigned to the signed-in user that
    /// are ready to run (state Ejecutar), in the columns of the Bandeja de salida (FormBandejaDeSalida);
    /// Ejecutar carries the chosen one on through ProcessActivityWorkflow.
    /// </summary>
    public class FormBandejaDeEntrada : Form
    {
        /// <summary>
        /// No new-row line, so a non-null CurrentRow is always bound to a DataRowView of buscar's
        /// table.
        /// </summary>
        private readonly DataGridView tareasGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button ejecutarButton = new Button { Text = "Ejecutar", Dock = DockStyle.Bottom };
        /// <summary>
        /// Built once per form and shared by every ejecutar call.
        /// </summary>
        private readonly WfCoreFactory wfCoreFactory = WfUtilCoreFactory.createWfCoreFactory(false);
        /// <summary>
        /// Task objects from the latest buscar; ejecutar finds its task here, not in the grid.
        /// </summary>
        private ArrayList tareas = new ArrayList();

        public FormBandejaDeEntrada()
        {
            Text = "Bandeja de entrada";
            ClientSize = new System.Drawing.Size(760, 400);
            Controls.Add(tareasGrid);
            Controls.Add(ejecutarButton);
            // The read runs when the form first shows, not while it is being constructed.
            Load += delegate { buscar(); };
            ejecutarButton.Click += delegate { ejecutar(); };
        }

        private void buscar()
        {
            using (ICore core = CoreFactory.createCore())
            {
                DataTable dtTareas = new DataTable("Tareas");
                // The two key columns are typed int because ejecutar unboxes them with (int);
                // untyped columns would hold strings and the casts would throw.
                dtTareas.Columns.Add("Nro. Proceso", typeof(int));
                dtTareas.Columns.Add("Workflow");
                dtTareas.Columns.Add("Tarea", typeof(int));
                dtTareas.Columns.Add("Asignada por");
                dtTareas.Columns.Add("F. Asignada", typeof(DateTime));
                // The previous list is replaced before the grid is rebound, so the list and the
                // grid always come from the same read.
                tareas = core.readTareasAsignadas(DatosUserGeneral.Nombre, string.Empty, string.Empty,
                    Constants.TAREA_ASIGNADA_EJECUTAR, DateTime.MinValue, DateTime.MinValue);
                foreach (TareaAsignada tarea in tareas)
                {
                    dtTareas.Rows.Add(tarea.getNroProceso(), tarea.getWcode(), tarea.getNumeroTarea(), tarea.getAsignadoPor(), tarea.getFechaAsignacion());
                }
                tareasGrid.DataSource = dtTareas;
            }
        }

        // The task of the chosen row runs as its activity's type says; the list is read again after it.
        private void ejecutar()
        {
            // With no row chosen, nothing runs and the list is not reread.
            if (tareasGrid.CurrentRow == null) return;
            DataRow fila = ((DataRowView)tareasGrid.CurrentRow.DataBoundItem).Row;
            foreach (TareaAsignada tarea in tareas)
            {
                // A row with Nro. Proceso 12 and Tarea 3 selects the task whose getNroProceso() is
                // 12 and getNumeroTarea() is 3; every task in the list matching both is run.
                if (tarea.getNroProceso() == (int)fila["Nro. Proceso"] && tarea.getNumeroTarea() == (int)fila["Tarea"])
                {
                    using (ICore core = CoreFactory.createCore())
                    {
                        ArrayList parametros = tarea.getInput();
                        // The activity type is read from the custom activity of the task's
                        // workflow code and task number, with the same core that processActivity
                        // receives; that core is disposed when processActivity returns.
                        ProcessActivityWorkflow.processActivity(core, wfCoreFactory, core.getCustomActivity(tarea.getWcode(), tarea.getNumeroTarea()).getCustomActTipo(), tarea, ref parametros);
                    }
                }
            }
            buscar();
        }
    }
}
