/*
 * Fills a fixed-layout error dialog from one exception. Each constructor builds the controls in
 * InitializeComponent before calling mostrar, which writes into them. The ZalvovexException
 * overload is chosen at compile time when the argument's static type is that class. The Exception
 * overload reaches the same mostrar through a runtime check, so both paths show GetMensaje and
 * GetTipo for the program's own exceptions, and Message with the error icon for any other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarlaVan;

namespace Zalvovex.WinForms.Util
{
    /// <summary>
    /// The error dialog the catch blocks open with new FormException(ex) and Show or ShowDialog.
    /// It shows where the error comes from (the exception's Source, which callers may set to a
    /// text of their own), the message, and the full detail: type, message, stack trace and the
    /// inner exceptions.
    /// </summary>
    public class FormException : Form
    {
        private PictureBox objPictureBoxIcono;
        private Label objLabelOrigen;
        private Label objLabelMensaje;
        private TextBox objTextBoxDetalle;
        private Button objButtonAceptar;

        public FormException(Exception exception)
        {
            InitializeComponent();
            // Caught as plain exceptions, the program's own still show their own text and icon.
            ZalvovexException zalvovexException = exception as ZalvovexException;
            if (zalvovexException != null)
                mostrar(exception, zalvovexException.GetMensaje(), zalvovexException.GetTipo());
            else
                mostrar(exception, exception.Message, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The program's own exceptions keep their text in GetMensaje and their icon in GetTipo,
        /// not in Message.
        /// </summary>
        public FormException(ZalvovexException exception)
        {
            InitializeComponent();
            mostrar(exception, exception.GetMensaje(), exception.GetTipo());
        }

        private void mostrar(Exception exception, string mensaje, MessageBoxIcon icono)
        {
            objLabelOrigen.Text = exception.Source ?? "";
            objLabelMensaje.Text = mensaje ?? "";
            // ToString gives the type, message, stack trace and inner exceptions. The two
            // replacements bring mixed line ends to Environment.NewLine: "a\r\nb\nc" becomes
            // "a\nb\nc" and then "a\r\nb\r\nc" on Windows, so every line breaks in the box and no
            // CRLF is doubled.
            objTextBoxDetalle.Text = exception.ToString().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            // Any other value, such as Error, Stop or None, gets the error icon.
            switch (icono)
            {
                case MessageBoxIcon.Warning:
                    objPictureBoxIcono.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case MessageBoxIcon.Information:
                    objPictureBoxIcono.Image = SystemIcons.Information.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    objPictureBoxIcono.Image = SystemIcons.Question.ToBitmap();
                    break;
                default:
                    objPictureBoxIcono.Image = SystemIcons.Error.ToBitmap();
                    break;
            }
        }

        /// <summary>
        /// The single button is both AcceptButton and CancelButton with DialogResult OK, so Enter,
        /// Escape and a click all end ShowDialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.objPictureBoxIcono = new PictureBox();
            this.objLabelOrigen = new Label();
            this.objLabelMensaje = new Label();
            this.objTextBoxDetalle = new TextBox();
            this.objButtonAceptar = new Button();
            this.SuspendLayout();

            this.objPictureBoxIcono.Location = new Point(12, 12);
            this.objPictureBoxIcono.Name = "objPictureBoxIcono";
            this.objPictureBoxIcono.Size = new Size(32, 32);

            this.objLabelOrigen.Font = new Font(this.Font, FontStyle.Bold);
            this.objLabelOrigen.Location = new Point(56, 12);
            this.objLabelOrigen.Name = "objLabelOrigen";
            this.objLabelOrigen.Size = new Size(452, 18);

            this.objLabelMensaje.Location = new Point(56, 32);
            this.objLabelMensaje.Name = "objLabelMensaje";
            this.objLabelMensaje.Size = new Size(452, 48);

            this.objTextBoxDetalle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.objTextBoxDetalle.Location = new Point(12, 86);
            this.objTextBoxDetalle.Multiline = true;
            this.objTextBoxDetalle.Name = "objTextBoxDetalle";
            this.objTextBoxDetalle.ReadOnly = true;
            this.objTextBoxDetalle.ScrollBars = ScrollBars.Both;
            this.objTextBoxDetalle.WordWrap = false;
            this.objTextBoxDetalle.Size = new Size(496, 180);

            this.objButtonAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.objButtonAceptar.DialogResult = DialogResult.OK;
            this.objButtonAceptar.Location = new Point(428, 276);
            this.objButtonAceptar.Name = "objButtonAceptar";
            this.objButtonAceptar.Size = new Size(80, 24);
            this.objButtonAceptar.Text = "Aceptar";

            this.AcceptButton = this.objButtonAceptar;
            this.CancelButton = this.objButtonAceptar;
            this.ClientSize = new Size(520, 312);
            this.Controls.Add(this.objPictureBoxIcono);
            this.Controls.Add(this.objLabelOrigen);
            this.Controls.Add(this.objLabelMensaje);
            this.Controls.Add(this.objTextBoxDetalle);
            this.Controls.Add(this.objButtonAceptar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormException";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Error";
            this.ResumeLayout(false);
        }
    }
}
