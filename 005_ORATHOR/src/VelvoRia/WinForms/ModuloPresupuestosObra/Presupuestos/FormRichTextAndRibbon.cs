// Written for the gap the budget and certification screens name (Zalvovex.BusinessUtils.FormRichTextAndRibbon;
// no file held it): the dialog holding WelriTor's rich text editor with its ribbon, used to read or edit
// the long (formatted) description of a decomposed item or the notes of a certificate.
using System;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;

namespace Zalvovex.BusinessUtils
{
    public class FormRichTextAndRibbon : Form
    {
        private readonly ZalvovexRichTextAndRibbon objZalvovexRichTextAndRibbon;
        private readonly Button objButtonAceptar = new Button();
        private readonly Button objButtonCancelar = new Button();
        private bool editMode;

        public FormRichTextAndRibbon(string sTitulo, TextObject objTextObject)
        {
            this.Text = sTitulo;
            this.ClientSize = new Size(700, 520);
            this.StartPosition = FormStartPosition.CenterParent;
            this.objZalvovexRichTextAndRibbon = new ZalvovexRichTextAndRibbon(objTextObject);
            this.objZalvovexRichTextAndRibbon.Dock = DockStyle.Fill;
            Panel objPanelBotones = new Panel();
            objPanelBotones.Dock = DockStyle.Bottom;
            objPanelBotones.Height = 36;
            this.objButtonAceptar.Text = "Aceptar";
            this.objButtonAceptar.DialogResult = DialogResult.OK;
            this.objButtonAceptar.SetBounds(530, 6, 75, 25);
            this.objButtonAceptar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.objButtonCancelar.Text = "Cancelar";
            this.objButtonCancelar.DialogResult = DialogResult.Cancel;
            this.objButtonCancelar.SetBounds(615, 6, 75, 25);
            this.objButtonCancelar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            objPanelBotones.Controls.Add(this.objButtonAceptar);
            objPanelBotones.Controls.Add(this.objButtonCancelar);
            this.Controls.Add(this.objZalvovexRichTextAndRibbon);
            this.Controls.Add(objPanelBotones);
            this.AcceptButton = this.objButtonAceptar;
            this.CancelButton = this.objButtonCancelar;
        }

        /// <summary>
        /// Set by the screens that only show the description and keep nothing of the dialog: the text
        /// cannot be changed and the dialog only closes.
        /// </summary>
        public bool EditMode
        {
            get { return this.editMode; }
            set
            {
                this.editMode = value;
                this.objZalvovexRichTextAndRibbon.TextEditor.ReadOnly = value;
                this.objButtonAceptar.Visible = !value;
                this.objButtonCancelar.Text = value ? "Cerrar" : "Cancelar";
            }
        }

        /// <summary>The text as the editor holds it (plain and formatted).</summary>
        public TextObject getTexto()
        {
            return this.objZalvovexRichTextAndRibbon.getTexto();
        }
    }
}
