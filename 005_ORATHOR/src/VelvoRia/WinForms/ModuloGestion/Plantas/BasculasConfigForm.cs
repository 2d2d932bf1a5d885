using System.Windows.Forms;

namespace VelvoRia.WinForms.ModuloGestion.Plantas
{
    /// <summary>
    /// Configuración de básculas (option 1000011 of the plants menu): the plainest window the loader opens; no file of the
    /// program holds this screen's contents.
    /// </summary>
    public class BasculasConfigForm : Form
    {
        public BasculasConfigForm()
        {
            Text = "Configuración de básculas";
            ClientSize = new System.Drawing.Size(640, 400);
        }
    }
}
