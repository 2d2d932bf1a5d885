using System.Windows.Forms;

namespace VelvoRia.WinForms.ModuloGestion.Plantas
{
    /// <summary>
    /// Áridos y aglomerados (option 1000012 of the plants menu): the plainest window the loader opens; no file of the
    /// program holds this screen's contents.
    /// </summary>
    public class AridosYAglomeradosForm : Form
    {
        public AridosYAglomeradosForm()
        {
            Text = "Áridos y aglomerados";
            ClientSize = new System.Drawing.Size(640, 400);
        }
    }
}
