using System;
using System.Windows.Forms;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.Comunes.Ficheros.Delegaciones
{
    /// <summary>
    /// Adds a branch (delegación) to the company whose code it is given: number, description and
    /// address. Accepting writes the branch and closes with OK; the company screen then refreshes
    /// its branch list.
    /// </summary>
    public class DelegacionesEditForm : Form
    {
        private readonly string codigoEmpresa;
        private readonly TextBox textBoxCodigo = new TextBox();
        private readonly TextBox textBoxDescripcion = new TextBox();
        private readonly TextBox textBoxDireccion = new TextBox();

        public DelegacionesEditForm(string codigoEmpresa)
        {
            this.codigoEmpresa = codigoEmpresa;
            Text = "Delegación de la empresa " + codigoEmpresa;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 150);
            AgregarCampo("Código", textBoxCodigo, 10);
            AgregarCampo("Descripción", textBoxDescripcion, 40);
            AgregarCampo("Dirección", textBoxDireccion, 70);
            // Aceptar has no DialogResult of its own, so the dialog closes only through the
            // handler, on success.
            Button aceptar = new Button { Text = "Aceptar", Left = 200, Top = 110 };
            // Cancelar closes the dialog without running any handler, so nothing is written.
            Button cancelar = new Button { Text = "Cancelar", Left = 290, Top = 110, DialogResult = DialogResult.Cancel };
            aceptar.Click += Aceptar_Click;
            Controls.Add(aceptar);
            Controls.Add(cancelar);
            AcceptButton = aceptar;
            CancelButton = cancelar;
        }

        private void AgregarCampo(string etiqueta, TextBox caja, int top)
        {
            // The label is shifted 3 pixels down to line up with the text in the box.
            Controls.Add(new Label { Text = etiqueta, Left = 10, Top = top + 3, Width = 90 });
            caja.Left = 105;
            caja.Top = top;
            caja.Width = 260;
            Controls.Add(caja);
        }

        private void Aceptar_Click(object sender, EventArgs e)
        {
            ICore core = CoreFactory.createCore();
            try
            {
                Delegacion delegacion = new Delegacion();
                delegacion.CodigoEmpresa = codigoEmpresa;
                // Empty or non-numeric text throws. The catch shows the error and the dialog stays
                // open for correction.
                delegacion.Codigo = Convert.ToInt32(textBoxCodigo.Text.Trim());
                delegacion.Descripcion = textBoxDescripcion.Text.Trim();
                delegacion.Direccion = textBoxDireccion.Text.Trim();
                core.writeDelegacionInternal(delegacion);
                // Setting DialogResult closes the modal dialog. It is reached only after the write
                // succeeds.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                new FormException(ex).ShowDialog();
            }
            finally
            {
                // A new core is created and disposed on every click, including failed ones.
                core.Dispose();
            }
        }
    }
}
