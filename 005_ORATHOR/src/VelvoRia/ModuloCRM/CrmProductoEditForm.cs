using System;
using System.Windows.Forms;
using VelvoRia.Core.CRM;
using VelvoRia.Core;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using Interfaces = Zalvovex.Interfaces;

namespace VelvoRia.ModuloCRM
{
    public partial class CrmProductoEditForm : FormKey, IScreenId
    {
        private bool bEditMode;
        CrmProducto objCrmProducto;
        ICore coreFactory;

        /// <summary>
        /// Constructor para añadir un nuevo producto
        /// </summary>
        public CrmProductoEditForm()
        {
            InitializeComponent();
            bEditMode = false;
            objZalvovexTextEditorCodigo.Enabled = true;
            this.objCrmProducto = null;
            Regionalizar.recorrerControles((Control)this, "140004", LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// Constructor para editar un producto existente
        /// </summary>
        /// <param name="objCrmProducto">El objeto producto a utilizar</param>
        public CrmProductoEditForm(CrmProducto objCrmProducto)
        {
            InitializeComponent();
            bEditMode = true;
            // The product code identifies the record and stays locked while editing. For the same
            // reason, the duplicate check in F2 runs only on creation.
            objZalvovexTextEditorCodigo.Enabled = false;
            this.objCrmProducto = objCrmProducto;
            // Snapshots the product's state so hasChanged() in the closing handler can detect
            // edits. It must run before the editors are filled and before any edit. The argument
            // must not be null, because it is dereferenced here.
            objCrmProducto.copyState();
            objectToScreen();
            Regionalizar.recorrerControles((Control)this, "140004", LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// Procedimiento que se encarga de transferir los datos que hay en los controles a un objeto
        /// </summary>
        private void screenToObject()
        {
            // In create mode the product is built on first use and then reused by later save
            // attempts and by the closing check.
            if (this.objCrmProducto == null)
            {
                this.objCrmProducto = getCoreFactory().createCrmProducto();
            }

            this.objCrmProducto.CodProducto = objZalvovexTextEditorCodigo.Text;
            this.objCrmProducto.Descripcion = objZalvovexTextEditorDescripcion.Text;
        }

        /// <summary>
        /// Procedimiento que recoge la información del objeto en los controles.
        /// </summary>
        private void objectToScreen()
        {
            if (this.objCrmProducto != null)
            {
                this.objZalvovexTextEditorCodigo.Text = this.objCrmProducto.CodProducto;
                this.objZalvovexTextEditorDescripcion.Text = this.objCrmProducto.Descripcion;
            }
        }

        /// <summary>
        /// Funciòn que comprueba los datos de la ventana, al salir de la ventana. 
        /// </summary>
        /// <returns>Booleano que indica si los datos son correctos</returns>
        private bool dataOk()
        {
            bool Ok = true;

            // Only the code is required, and an empty description is accepted. The editor caps the
            // product code at 10 characters.
            if (string.IsNullOrEmpty(objZalvovexTextEditorCodigo.Text))
            {
                this.objErrorProvider.SetError(objZalvovexTextEditorCodigo, "Código Nulo!");
                Ok = false;
            }

            return Ok;
        }

        /// <summary>
        /// Método que se ejecuta al pulsar el botón de aceptar.
        /// </summary>
        /// <returns>Booleano que indica si el método ha realizado bien su función</returns>
        protected override bool F2()
        {
            try
            {
                if (dataOk())
                {
                    screenToObject();
                    if (!bEditMode)
                    {
                        // Duplicate product codes are rejected only when creating. After the
                        // message the dialog stays open so another code can be entered.
                        if (!getCoreFactory().existsCrmProducto(objCrmProducto.CodProducto))
                        {
                            getCoreFactory().writeCrmProducto(objCrmProducto);
                            // Setting DialogResult on a modal dialog closes it. OK also makes
                            // FormClosing skip the unsaved-changes prompt.
                            this.DialogResult = DialogResult.OK;
                            return true;
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("Ya existe el producto " + objCrmProducto.CodProducto + "!",
                                    "Error", Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok,
                                    Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);
                        }
                    }
                    else
                    {
                        getCoreFactory().updateCrmProducto(this.objCrmProducto);
                        this.DialogResult = DialogResult.OK;
                        return true;
                    }
                }
            }
            catch (Exception exception)
            {
                FormException dialog = new FormException(exception);
                dialog.ShowDialog();
                // None keeps the dialog open after the error is shown, so the user can correct the
                // data or cancel.
                this.DialogResult = DialogResult.None;
            }
            return false;
        }

        /// <summary>
        /// Método que se ejecuta al pulsar el botón de escape.
        /// </summary>
        /// <returns>Booleano que indica si el método ha realizado bien su función</returns>
        protected override bool Escape()
        {
            Close();
            return true;
        }

        /// <summary>
        /// Acceso al objeto del core que nos permite la llamada a la capa de negocio.
        /// </summary>
        /// <returns>Devuelve el objeto del core</returns>
        private ICore getCoreFactory()
        {
            // The core is created on first use and shared by every later business-layer call from
            // this dialog.
            if (this.coreFactory == null)
            {
                this.coreFactory = CoreFactory.createCore();
            }
            return this.coreFactory;
        }

        #region Manejo de eventos

        /// <summary>
        /// Método que se encarga de gestionar el evento del botón Aceptar.
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">Evento producido al hacer clic en el botón para aceptar</param>
        private void objButtonAceptar_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        /// <summary>
        /// Método que se encarga de gestionar el evento del botón Cancelar.
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">Evento producido al hacer clic en el botón para cancelar</param>
        private void objButtonCancelar_Click(object sender, EventArgs e)
        {
            this.Escape();
        }

        /// <summary>
        /// Método que se encarga de gestionar el evento que lanza cada vez que cambia el valor del controles objZalvovexTextEditorCodigo.
        /// </summary>
        /// <param name="sender">The object which raised the event</param>
        /// <param name="e">El evento producido</param>
        private void objZalvovexTextEditorCodigo_ValueChanged(object sender, EventArgs e)
        {
            // Clears the empty-code mark on the first change to the code.
            this.objErrorProvider.SetError(objZalvovexTextEditorCodigo, string.Empty);
        }

        #endregion

        #region IScreenId Members

        /// <summary>
        /// Procedimiento que añade la identificación de la ventana al título de la misma.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("14", "140004");
            this.Text = this.Text + objScreenId;
        }

        #endregion

        private void CrmProductoEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs only when the close did not come from a successful save. Closing a modal
            // dialog through Close() or the title bar sets DialogResult to Cancel, while a save
            // has already set it to OK.
            if (this.DialogResult == DialogResult.Cancel)
            {
                try
                {
                    // The editors are copied into the object first so hasChanged() compares the
                    // current text with the snapshot. In create mode this is also where the object
                    // is first built if F2 never ran.
                    this.screenToObject();
                    if (objCrmProducto.hasChanged())
                    {
                        DialogResult result = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
                                    "¿Desea guardar los cambios realizados?",
                                    "Se han detectado cambios",
                                    Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
                                    Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);

                        switch (result)
                        {
                            case DialogResult.No:
                                DialogResult = DialogResult.Cancel;
                                break;
                            case DialogResult.Yes:
                                // Yes saves through the same path as the accept button.
                                if (!this.F2())
                                {
                                    e.Cancel = true;
                                }
                                break;
                            case DialogResult.Cancel:
                                // Cancel aborts the close and leaves the edits on screen.
                                e.Cancel = true;
                                break;
                        }
                    }
                }
                catch (Exception exception)
                {
                    FormException dialog = new FormException(exception);
                    dialog.Show();
                }
            }
        }
    }
}
