/*
 * Lets the user view and rewrite the encrypted settings.xml in the config root. On load the file
 * is decrypted into a temporary temp.xml, shown in the upper text box, and the temp file is
 * removed. Pressing F2 or the Cifrar button encrypts the upper box's text back over settings.xml
 * and shows the stored result in the read-only lower box. Errors in either step are shown in a
 * FormException dialog and are not passed on.
 */
using System;
using System.IO;
using System.Text;

using System.Windows.Forms;
using System.Xml;
using VelvoRia.Config;
using VelvoRia.Config.Encrypters;
using VelvoRia.LogicaNegocio;
using Zalvovex.Interfaces.Util;
using System.Security.Cryptography;
using Zalvovex.WinForms.Util;


namespace VelvoRia.WinForms.Util
{
    public partial class FormEncryptConfig : FormKey, IScreenId
    {
        private IEncrypter defaultEncrypter;

        public FormEncryptConfig()
        {
            InitializeComponent();
            defaultEncrypter = new Encrypter();

            // Uses the same screen code as setScreenId, together with the user's language.
            Regionalizar.recorrerControles(this, "0100001", DatosUser.Idioma);
            setScreenId();
        }
        #region Metodos
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("01", "0100001");
            // Appends to the current title, so each call adds the id again; the constructor calls
            // it once.
            this.Text = this.Text + screenId.ToString();
        }

        private void cargarSettings()
        {
            try
            {
                string pathGuardar = Configuration.getConfigRoot() + @"\settings.xml";
                string pathTempFile = Configuration.getConfigRoot() + @"\temp.xml";
                // The encrypter writes the plain XML to a file so that the text box can load it;
                // that file is deleted once loading is done.
                defaultEncrypter.descifrarXML(pathGuardar, pathTempFile);
                objOrigenRichTextBox.LoadFile(pathTempFile, RichTextBoxStreamType.PlainText);

                if (File.Exists(pathTempFile))
                {
                    File.Delete(pathTempFile);
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }
        }

        private void cifrarSettings()
        {
            try
            {
                string pathGuardar = Configuration.getConfigRoot() + @"\settings.xml";
                MemoryStream streamXml = new MemoryStream();
                // ASCII gives one byte per character, so Text.Length equals the byte count;
                // characters outside ASCII are written as '?'.
                streamXml.Write(Encoding.ASCII.GetBytes(objOrigenRichTextBox.Text), 0, objOrigenRichTextBox.Text.Length);
                // Rewinds the stream so the encrypter reads from the start and not from the end
                // position left by Write.
                streamXml.Seek(0, SeekOrigin.Begin);
                XmlDocument xmlDoc = defaultEncrypter.cifrarXML(streamXml);
                xmlDoc.Save(pathGuardar);

                objCifradoRichTextBox.LoadFile(pathGuardar, RichTextBoxStreamType.PlainText);
                ZalvovexMessageBox.Show("Archivo \"settings.xml\" cifrado con exito.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.ShowDialog();
            }
        }

        #endregion

        #region Eventos del Formulario

        protected override bool F2()
        {
            cifrarSettings();
            return true;
        }

        private void objButtonCifar_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objButtonCerrar_Click(object sender, EventArgs e)
        {
            Escape();
        }

        private void FormEncryptConfig_Load(object sender, EventArgs e)
        {
            cargarSettings();
        }

        #endregion


    }
}
