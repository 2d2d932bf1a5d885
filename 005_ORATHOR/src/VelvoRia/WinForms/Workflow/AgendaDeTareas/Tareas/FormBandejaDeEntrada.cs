using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Workflow.Tareas;
using VelvoRia.Utils;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    /// <summary>
    /// Bandeja de entrada (option 1500016): the workflow tasks assigned to the signed-in user that
    /// are still pending, in the columns of the Bandeja de salida (FormBandejaDeSalida).
    /// </summary>
    public class FormBandejaDeEntrada : Form
    {
        private readonly DataGridView tareasGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public FormBandejaDeEntrada()
        {
            Text = "Bandeja de entrada";
            ClientSize = new System.Drawing.Size(760, 400);
            Controls.Add(tareasGrid);
            Load += delegate { buscar(); };
        }

        private void buscar()
        {
            using (ICore core = CoreFactory.createCore())
            {
                DataTable dtTareas = new DataTable("Tareas");
                dtTareas.Columns.Add("Nro. Proceso", typeof(int));
                dtTareas.Columns.Add("Workflow");
                dtTareas.Columns.Add("Tarea", typeof(int));
                dtTareas.Columns.Add("Asignada por");
                dtTareas.Columns.Add("F. Asignada", typeof(DateTime));
                ArrayList tareas = core.readTareasAsignadas(DatosUserGeneral.Nombre, string.Empty, string.Empty,
                    Constants.TAREA_ASIGNADA_PENDIENTE, DateTime.MinValue, DateTime.MinValue);
                foreach (TareaAsignada tarea in tareas)
                {
                    dtTareas.Rows.Add(tarea.getNroProceso(), tarea.getWcode(), tarea.getNumeroTarea(), tarea.getAsignadoPor(), tarea.getFechaAsignacion());
                }
                tareasGrid.DataSource = dtTareas;
            }
        }
    }
}
