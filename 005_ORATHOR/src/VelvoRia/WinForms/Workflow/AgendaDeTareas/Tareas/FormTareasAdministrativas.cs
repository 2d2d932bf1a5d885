using System.Data;
using System.Windows.Forms;
using VelvoRia.Core;

namespace VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas
{
    /// <summary>
    /// Tareas administrativas (option 1500019): the administrative tasks the workflows can use,
    /// as the core lists them (code first, then the texts).
    /// </summary>
    public class FormTareasAdministrativas : Form
    {
        private readonly DataGridView tareasGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public FormTareasAdministrativas()
        {
            Text = "Tareas administrativas";
            ClientSize = new System.Drawing.Size(640, 400);
            Controls.Add(tareasGrid);
            Load += delegate { cargar(); };
        }

        private void cargar()
        {
            using (ICore core = CoreFactory.createCore())
            {
                DataTable dtTareas = new DataTable("TareasAdministrativas");
                string[][] filas = core.getTareasAdministrativasByDesc(string.Empty, 0) ?? new string[0][];
                foreach (string[] fila in filas)
                {
                    while (dtTareas.Columns.Count < fila.Length)
                    {
                        dtTareas.Columns.Add(dtTareas.Columns.Count == 0 ? "Código" : "Texto " + dtTareas.Columns.Count);
                    }
                    dtTareas.Rows.Add(fila);
                }
                tareasGrid.DataSource = dtTareas;
            }
        }
    }
}
