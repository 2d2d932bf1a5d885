/*
 * Dialog that creates or edits a Provincia record. The parameterless constructor prefills the
 * hidden code field from getProvinciaSec, while the other takes an existing Provincia, calls
 * copyState on it and copies its fields onto the controls. On accept (button or F2) the screen
 * values are copied back into the object, which is then updated when a record with that code
 * exists and written as new otherwise. When the form closes with DialogResult Cancel, the closing
 * handler asks hasChanged and offers to save, discard or stay open.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core.Comunes;
using VelvoRia.LogicaNegocio;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;

namespace VelvoRia.WinForms.Comunes.Ficheros.Provincias
{
    public partial class ProvinciasEditForm : FormKey, NormalWindow
    {
        /// <summary>
        /// Null for a new record until screenToObject creates it; F2 and the closing handler both
        /// work on this same object.
        /// </summary>
        private Provincia provincia;
        private ICore coreFactory = CoreFactory.createCore();

        #region Métodos de la inicialización del Form

        public ProvinciasEditForm()
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0200123", DatosUser.Idioma);
            this.setScreenId();
            // The code editor is invisible and not a tab stop, so a new record's code comes only
            // from this sequence value.
            objZalvovexNumericEditorCodigo.Value = coreFactory.getProvinciaSec();
            // The short province code can be typed only for new records.
            objZalvovexTextEditorProvincia.Enabled = true;
        }

        public ProvinciasEditForm(Provincia provincia)
        {
            this.provincia = provincia;
            // Called before the controls are filled from the record; the closing handler later
            // asks hasChanged on this same object.
            this.provincia.copyState();
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0200123", DatosUser.Idioma);
            this.setScreenId();
            this.objectToScreen();
            this.objZalvovexTextEditorProvincia.Enabled = false;
        }

        #endregion

        #region Implementacion de los métodos Abstractos de FormKey
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("02", "0200123");
            // Appends the screen id to the title, so each call adds it again; each constructor
            // calls it once.
            this.Text = this.Text + screenId;
        }
        #endregion

        #region Métodos para Volcar el Modelo a la pantalla y viceversa

        private void objectToScreen()
        {
            this.objZalvovexNumericEditorCodigo.Value = this.provincia.REGICOD; 
            this.objZalvovexTextEditorProvincia.Text = this.provincia.REGIACOD;
            this.objZalvovexTextEditorDescripcionProvincia.Text = this.provincia.REGIDEN;
            this.paisFakeComboBox.Code = this.provincia.PAISCOD;
            this.objZalvovexDomainComboBoxZonas.Code = this.provincia.ZTCOD;
        }

        private void screenToObject()
        {
            // For a new record the object is created here, on the first save or close.
            if (provincia == null)
            {
                this.provincia = this.coreFactory.createProvincia();
            }
            // The editor allows null, and Convert.ToInt64(null) gives 0.
            this.provincia.REGICOD = Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value); 
            this.provincia.REGIACOD = this.objZalvovexTextEditorProvincia.Text;
            this.provincia.REGIDEN = this.objZalvovexTextEditorDescripcionProvincia.Text;
            this.provincia.PAISCOD = this.paisFakeComboBox.Code;
            this.provincia.ZTCOD = this.objZalvovexDomainComboBoxZonas.Code;
        }

        #endregion

        private void okButton_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Escape();
        }
        /// <summary>
        /// Returns true in every case; a successful save shows only as DialogResult OK. On failure
        /// the error dialog is shown and the form stays open.
        /// </summary>
        protected override bool F2()
        {
            try
            {
                // The only check is a non-empty short code; when it is empty, nothing is saved and
                // no message is shown.
                if (dataOk())
                {
                    this.screenToObject();

                        // The existence check on the code picks update or insert, so the same path
                        // serves new and edited records.
                        if (this.coreFactory.existsProvincia(this.provincia.REGICOD))
                        {
                            this.coreFactory.updateProvincia(this.provincia);
                        }
                        else
                        {
                            this.coreFactory.writeProvincia(this.provincia);
                        }
                    // Setting OK before Close makes the closing handler skip its change check.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (OrathorException e)
            {
                using (FormException ex = new FormException(e))
                {
                    ex.ShowDialog();
                }
            }
            catch (Exception e)
            {
                using (FormException ex = new FormException(e))
                {
                    ex.ShowDialog();
                }
            }
            return true;
        }

        private bool dataOk()
        {
            // Only the empty string fails; a code of spaces passes.
            if (!this.objZalvovexTextEditorProvincia.Text.Equals(string.Empty))
            {
                return true;
            }

            return false;
        }

        protected override bool Escape()
        {
            // No DialogResult is set here; the closing handler runs its change check only when
            // DialogResult is Cancel.
            this.Close();
            return true;
        }

        /// <summary>
        /// Utilizado para los Tests
        /// </summary>
        public ICore getCore()
        {
            return coreFactory;
        }

        /// <summary>
        /// Utilizado para los Tests
        /// </summary>
        public ErrorProvider getErrorProvider()
        {
            return this.errorProvider;
        }

        private void ProvinciasEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After a successful save DialogResult is OK, so this block is skipped.
            if (this.DialogResult == DialogResult.Cancel)
            {
                try
                {
                    // Copies the current screen into the object before hasChanged is asked; for a
                    // new record this also creates the object.
                    this.screenToObject();
                    if (this.provincia.hasChanged())
                    {
                        DialogResult result = ZalvovexMessageBox.Show("¿Desea guardar los cambios realizados?", "Se han detectado cambios", ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);

                        switch (result)
                        {
                            case DialogResult.No:
                                // Leaves the close going ahead without saving.
                                this.DialogResult = DialogResult.Cancel;
                                break;
                            case DialogResult.Yes:
                                // Saves through F2, which sets DialogResult to OK and closes the
                                // form only when the save succeeds; otherwise the close is cancelled.
                                this.F2();
                                if (this.DialogResult != DialogResult.OK)
                                {
                                    e.Cancel = true;
                                }
                                break;
                            case DialogResult.Cancel:
                                // Cancel keeps the form open with the edits in place.
                                e.Cancel = true;
                                break;
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    // The error dialog is not modal, and because e.Cancel is not set, the form
                    // still closes.
                    FormException fex = new FormException(ex);
                    fex.Show();
                }
            }
        }
    }
}
