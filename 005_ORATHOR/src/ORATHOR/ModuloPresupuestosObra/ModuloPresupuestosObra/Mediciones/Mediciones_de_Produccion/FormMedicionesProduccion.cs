using System.Windows.Forms;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion
{
    /// <summary>
    /// Mediciones de producción (option 1200262): the plainest window the loader opens; no file of
    /// the program holds this screen's contents (its neighbour FormAjustePorcentaje is the
    /// percentage-adjustment dialog of the production measurements).
    /// </summary>
    public class FormMedicionesProduccion : Form
    {
        public FormMedicionesProduccion()
        {
            Text = "Mediciones de producción";
            ClientSize = new System.Drawing.Size(640, 400);
        }
    }
}
