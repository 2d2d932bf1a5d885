using System;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.Comunes.Ficheros.Delegaciones
{
    /// <summary>
    /// Adds an invoice series to the company whose code it is given: the series code and whether
    /// it is an income series. Accepting writes the series and closes with OK; the company screen
    /// then reads the company's series again.
    /// </summary>
    public class SeriesEditForm : Form
    {
        /// <summary>
        /// Always holds the company code the form was opened with; every series written here
        /// belongs to that company.
        /// </summary>
        private readonly string codigoEmpresa;
        private readonly TextBox textBoxSerie = new TextBox { Left = 105, Top = 10, Width = 80 };
        private readonly ComboBox comboBoxTipo = new ComboBox { Left = 105, Top = 40, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };

        public SeriesEditForm(string codigoEmpresa)
        {
            this.codigoEmpresa = codigoEmpresa;
            Text = "Serie de la empresa " + codigoEmpresa;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 120);
            Controls.Add(new Label { Text = "Serie", Left = 10, Top = 13, Width = 90 });
            Controls.Add(textBoxSerie);
            Controls.Add(new Label { Text = "Tipo", Left = 10, Top = 43, Width = 90 });
            // The item order matters: Aceptar_Click maps index 0 to TIPO_SERIE_INGRESO and any
            // other index to TIPO_SERIE_NOINGRESO.
            comboBoxTipo.Items.AddRange(new object[] { Serie.TIPO_SERIE_INGRESO_DESC, Serie.TIPO_SERIE_NOINGRESO_DESC });
            // The income series is the default choice.
            comboBoxTipo.SelectedIndex = 0;
            Controls.Add(comboBoxTipo);
            Button aceptar = new Button { Text = "Aceptar", Left = 200, Top = 80 };
            // Only Cancelar carries a DialogResult. Aceptar closes the dialog by setting
            // DialogResult itself, and only after the write succeeds.
            Button cancelar = new Button { Text = "Cancelar", Left = 290, Top = 80, DialogResult = DialogResult.Cancel };
            aceptar.Click += Aceptar_Click;
            Controls.Add(aceptar);
            Controls.Add(cancelar);
            AcceptButton = aceptar;
            CancelButton = cancelar;
        }

        private void Aceptar_Click(object sender, EventArgs e)
        {
            ICore core = CoreFactory.createCore();
            try
            {
                Serie serie = new Serie();
                serie.CodEmpresa = codigoEmpresa;
                serie.SerieLibre = textBoxSerie.Text.Trim();
                serie.TipoSerie = comboBoxTipo.SelectedIndex == 0 ? Serie.TIPO_SERIE_INGRESO : Serie.TIPO_SERIE_NOINGRESO;
                core.writeSerieInternal(serie);
                // This is reached only when writeSerieInternal did not throw. After an error the
                // dialog stays open with the values typed.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                new FormException(ex).ShowDialog();
            }
            finally
            {
                // The core is disposed whether the write succeeds or fails.
                core.Dispose();
            }
        }
    }
}
