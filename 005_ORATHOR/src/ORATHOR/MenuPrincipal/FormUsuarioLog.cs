/*
 * Runs a login dialog: the Validar button first rejects empty fields, then asks a core object to
 * check the user name and password, setting DialogResult.OK and closing on success. Errors appear
 * next to the editors through the ErrorProvider. The core is created on first use, reused for
 * later attempts and disposed when the form closes. Callers read the entered values with
 * getUsuario and getPassword.
 */
using System;
using System.Windows.Forms;
using VelvoRia.Core;


namespace Orathor.MenuPrincipal
{
    public partial class FormUsuarioLog : Form
    {

        public FormUsuarioLog()
        {
            InitializeComponent();
	   Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);       
        }

        ICore core;
        /// <summary>
        /// Creates the core only on the first call, so a form closed without validating never
        /// builds one.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }

        /// <summary>
        /// Clears earlier errors, then checks the user before the password and stops at the first
        /// empty field, so at most one error shows.
        /// </summary>
        private bool dataOk()
        {
            objErrorProvider.Clear();

            if (objshmTextEditor_Usuario.Text.Equals(String.Empty))
            {
                objErrorProvider.SetError(objshmTextEditor_Usuario, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Campo obligatorio."));
                return false;
            }
            if (objshmTextEditor_Contrasena.Text.Equals(String.Empty))
            {
                objErrorProvider.SetError(objshmTextEditor_Contrasena, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Campo obligatorio."));
                return false;
            }

            return true;
        }



        private void objshmButton_Validar_Click(object sender, EventArgs e)
        {
            if (dataOk())
            {
                string usuario = objshmTextEditor_Usuario.Text;
                string passwd = objshmTextEditor_Contrasena.Text;
                if (getCore().esValidoUsuarioOrathor(usuario, passwd))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    objErrorProvider.SetError(objshmTextEditor_Usuario, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Usuario o constraseña invalido."));
                    // An empty message clears any error on the password editor, so only the user
                    // editor carries the message.
                    objErrorProvider.SetError(objshmTextEditor_Contrasena, "");
                    // With DialogResult left at None the form stays open for another attempt.
                    this.DialogResult = DialogResult.None;
                }
            }       
        }

        private void FormUsuarioLog_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the core only if a validation attempt created it.
        /// </summary>
        private void FormUsuarioLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (core != null)
            {
                core.Dispose();
            }
        }
        /// <summary>
        /// Returns the editor text as it stands, whether or not it passed validation.
        /// </summary>
        public String getUsuario()
        {
            return objshmTextEditor_Usuario.Text;
        }
        public string getPassword()
        {
            return objshmTextEditor_Contrasena.Text;
        }

    }
}
