/*
 * Lets the user choose comma or point as the decimal separator and applies the choice to the
 * running application's culture. The constructor checks the radio button that matches the current
 * culture. Aceptar_Click copies that culture, sets the chosen decimal sign and uses the other sign
 * as the thousands separator, for numbers and for currency. It then installs the copy and closes
 * with OK. Cancel closes without changing the culture.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ORATHOR.ModuloComunes.Configuraciones
{
    /// <summary>
    /// Separador de decimales: shows the decimal separator the program reads and writes numbers
    /// with and lets the user switch between comma and point. The choice applies to the running
    /// session (the application's culture); the thousands separator becomes the other sign.
    /// </summary>
    public class FormSeparadorDecimales : Form
    {
        private readonly RadioButton radioButtonComa = new RadioButton { Text = "Coma ( , )", Left = 20, Top = 40, Width = 150 };
        private readonly RadioButton radioButtonPunto = new RadioButton { Text = "Punto ( . )", Left = 20, Top = 65, Width = 150 };

        public FormSeparadorDecimales()
        {
            Name = "FormSeparadorDecimales";
            Text = "Separador de decimales" + new VelvoRia.WinForms.Util.ScreenId("02", "0200086");
            ClientSize = new System.Drawing.Size(300, 140);
            Controls.Add(new Label { Text = "Separador de decimales:", Left = 20, Top = 15, Width = 200 });
            Controls.Add(radioButtonComa);
            Controls.Add(radioButtonPunto);
            // Only an exact "," checks Coma. Any other separator, not just ".", checks Punto.
            bool coma = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",";
            radioButtonComa.Checked = coma;
            radioButtonPunto.Checked = !coma;
            Button aceptar = new Button { Text = "Aceptar", Left = 120, Top = 100 };
            Button cancelar = new Button { Text = "Cancelar", Left = 205, Top = 100, DialogResult = DialogResult.Cancel };
            aceptar.Click += Aceptar_Click;
            cancelar.Click += delegate { Close(); };
            Controls.Add(aceptar);
            Controls.Add(cancelar);
            FormClosed += delegate { Comunicacion.ModuloComunes.liberarReferencia(Name); };
        }

        /// <summary>The separator now in use for the session.</summary>
        public string SeparadorDecimales => Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        private void Aceptar_Click(object sender, EventArgs e)
        {
            // The current culture can be read-only, so a clone is edited and the original object
            // stays untouched until the copy is installed.
            CultureInfo cultura = (CultureInfo)Application.CurrentCulture.Clone();
            cultura.NumberFormat.NumberDecimalSeparator = radioButtonComa.Checked ? "," : ".";
            // The thousands separator is always the opposite sign. With Coma, 1234.5 is written
            // 1.234,5; with Punto it is written 1,234.5.
            cultura.NumberFormat.NumberGroupSeparator = radioButtonComa.Checked ? "." : ",";
            // Currency formatting gets the same pair of separators, so money amounts match plain
            // numbers.
            cultura.NumberFormat.CurrencyDecimalSeparator = cultura.NumberFormat.NumberDecimalSeparator;
            cultura.NumberFormat.CurrencyGroupSeparator = cultura.NumberFormat.NumberGroupSeparator;
            Application.CurrentCulture = cultura;
            Thread.CurrentThread.CurrentCulture = cultura;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
