using System.Drawing;
using System.Windows.Forms;

namespace ORATHOR.MenuPrincipal
{
    /// <summary>
    /// Start-up screen shown while the main menu builds its structures: the program's splash image
    /// and a progress bar that setProgreso moves from 0 to 100.
    /// </summary>
    public class SplashScreen : Form
    {
        private readonly ProgressBar progreso = new ProgressBar { Dock = DockStyle.Bottom, Height = 16, Minimum = 0, Maximum = 100 };

        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Image imagen = IxraRex.Imagenes.GetSplashScreen();
            ClientSize = imagen != null && imagen.Width > 1 ? new Size(imagen.Width, imagen.Height + progreso.Height) : new Size(400, 250);
            Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = imagen, SizeMode = PictureBoxSizeMode.StretchImage });
            Controls.Add(progreso);
        }

        /// <summary>The progress shown, 0 to 100.</summary>
        public int Progreso => progreso.Value;

        public void setProgreso(int iProgreso)
        {
            progreso.Value = System.Math.Max(progreso.Minimum, System.Math.Min(progreso.Maximum, iProgreso));
            Refresh();
        }
    }
}
