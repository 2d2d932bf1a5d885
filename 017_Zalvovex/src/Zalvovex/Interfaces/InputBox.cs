/*
 * Dialog flow: the constructor is private, so ShowInputBox is the only way to open the box. It
 * builds the form, shows it modally, reads the text box only when the result is OK, and disposes
 * the form through using. The two buttons close the form through their DialogResult values, and
 * Enter and Escape reach them through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvovex.Interfaces.InputBox
{
	/// <summary>
	/// Asks the user for one value (written from its callers: the chart name and the chart interval).
	/// Returns the text typed, or an empty string when the user cancels. With the type "NUMERICO"
	/// the box takes only digits, the decimal separator and a leading minus sign.
	/// </summary>
	public class InputBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label objLabelMensaje;
		private System.Windows.Forms.TextBox objTextBoxValor;
		private System.Windows.Forms.Button objButtonAceptar;
		private System.Windows.Forms.Button objButtonCancelar;
		private readonly bool bNumerico;

		private InputBox(string sMensaje, string sTipo)
		{
			// The comparison is exact and case-sensitive, so "numerico" or a null type leaves the
			// box unfiltered.
			bNumerico = "NUMERICO".Equals(sTipo);
			objLabelMensaje = new Label();
			objTextBoxValor = new TextBox();
			objButtonAceptar = new Button();
			objButtonCancelar = new Button();
			objLabelMensaje.Location = new Point(12, 12);
			objLabelMensaje.Size = new Size(300, 32);
			objLabelMensaje.Text = sMensaje;
			objTextBoxValor.Location = new Point(12, 48);
			objTextBoxValor.Size = new Size(300, 20);
			objTextBoxValor.KeyPress += new KeyPressEventHandler(objTextBoxValor_KeyPress);
			objButtonAceptar.Location = new Point(156, 80);
			objButtonAceptar.Text = "Aceptar";
			objButtonAceptar.DialogResult = DialogResult.OK;
			objButtonCancelar.Location = new Point(237, 80);
			objButtonCancelar.Text = "Cancelar";
			objButtonCancelar.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { objLabelMensaje, objTextBoxValor, objButtonAceptar, objButtonCancelar });
			AcceptButton = objButtonAceptar;
			CancelButton = objButtonCancelar;
			ClientSize = new Size(324, 115);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = sMensaje;
		}

		public static string ShowInputBox(string sMensaje)
		{
			return ShowInputBox(sMensaje, string.Empty);
		}

		public static string ShowInputBox(string sMensaje, string sTipo)
		{
			using (InputBox objInputBox = new InputBox(sMensaje, sTipo))
			{
				// An OK on an empty box also returns an empty string, so callers see it the same
				// as a cancel.
				return objInputBox.ShowDialog() == DialogResult.OK ? objInputBox.objTextBoxValor.Text : string.Empty;
			}
		}

		private void objTextBoxValor_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Control characters such as Backspace pass, so editing keeps working in numeric mode.
			if (!bNumerico || char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
				return;
			string sTecla = e.KeyChar.ToString();
			// A minus is accepted only with the caret at position 0, for example typing "-5" but
			// not "5-".
			e.Handled = !(sTecla.Equals(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
				|| (sTecla.Equals("-") && objTextBoxValor.SelectionStart == 0));
		}
	}
}
