using System.Reflection;
using System.Windows.Forms;

namespace ORATHOR.MenuPrincipal
{
    /// <summary>
    /// "Acerca de" box of the main menu: the program's name and the version of the running
    /// assembly, closed with Aceptar.
    /// </summary>
    public class AboutBoxForm : Form
    {
        public AboutBoxForm()
        {
            Text = "Acerca de ORATHOR";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 120);
            Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Controls.Add(new Label { Text = "ORATHOR", Left = 20, Top = 15, Width = 280, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) });
            Controls.Add(new Label { Text = "Versión " + Version, Left = 20, Top = 40, Width = 280 });
            Button aceptar = new Button { Text = "Aceptar", Left = 225, Top = 80, DialogResult = DialogResult.OK };
            aceptar.Click += delegate { Close(); };
            Controls.Add(aceptar);
            AcceptButton = aceptar;
        }

        /// <summary>Version of the running program.</summary>
        public string Version { get; }
    }
}
