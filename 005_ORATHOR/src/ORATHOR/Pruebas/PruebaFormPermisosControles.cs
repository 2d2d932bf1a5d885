using System.Windows.Forms;
using Zalvovex.Interfaces;

namespace ORATHOR.Pruebas
{
    /// <summary>
    /// Trial of the per-control permissions of the personalisable screens: a button and a text box
    /// that the group's personalisation of the screen shows, hides or locks.
    /// </summary>
    public class PruebaFormPermisosControles : ZalvovexFormPersonalizable
    {
        public PruebaFormPermisosControles()
        {
            Name = "PruebaFormPermisosControles";
            Text = "Prueba: permisos de controles";
            ClientSize = new System.Drawing.Size(300, 120);
            Controls.Add(new TextBox { Name = "textBoxPrueba", Left = 20, Top = 20, Width = 250 });
            Controls.Add(new Button { Name = "buttonPrueba", Text = "Aceptar", Left = 20, Top = 60 });
        }
    }
}
