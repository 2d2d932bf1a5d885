/*
 * A strip that lets the user pick a Word template by code, either typed or chosen from a search
 * dialog, together with an output file format, and then hands both to the host through the Confirm
 * event, which does the actual document creation. The host must set TipoPlantilla first, because
 * it decides which template types count as valid in the search dialog, in the Leave check and in
 * dataOK. On print, the click handler validates, starts the shared busy animation, raises
 * SubpantallaActiva with Indice, and calls imprimir, which raises Confirm. The core object is
 * created lazily and reused by every lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using ProcesoInterface=Zalvovex.Interfaces;
using Zalvovex.Interfaces;

using Imagenes = IxraRex;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class UserControlImprimir : UserControl
    {
        #region Constantes
        /// <summary>
        /// These messages go through traducir before being set on the error provider.
        /// </summary>
        const string COD_PLANTILLA_NO_VACIO = "El código de plantilla no puede estar vacio.";
        const string COD_PLANTILLA_INEXISTENTE = "Código de plantilla inexistente.";
        #endregion

        #region Eventos

        /// <summary>
        /// Handlers receive the same template code and format that imprimir has just stored in
        /// CodigoPlantilla and Format; any exception a handler throws is caught and reported by
        /// imprimir.
        /// </summary>
        public delegate void ConfirmEventHandler(object source, int CodigoPlantilla, ConvertFileFormat Format);
        public event ConfirmEventHandler Confirm;

        /// <summary>
        /// Raised just before printing so the host knows which subpanel, identified by Indice, is
        /// active.
        /// </summary>
        public delegate void SubpantallaActivaEventHandler(object sender, SubPantallaActivaEventArgs e);
        public event SubpantallaActivaEventHandler SubpantallaActiva;
        #endregion

        #region Attributes
        /// <summary>
        /// Empty until the host sets TipoPlantilla; it is passed to getTiposPlantilla and to the
        /// search dialog as the template group.
        /// </summary>
        string stipoPlantilla = String.Empty;
        ProcesoInterface.Animacion objAnimacion;
        int iIndice;
        int iCodPlantilla;
        ConvertFileFormat cFormat;
        /// <summary>
        /// Created on first use by getCore and reused by all later lookups.
        /// </summary>
        ICore core;
        PlantillaWord plantilla;
        #endregion

        #region Constructors
        public UserControlImprimir()
        {
            InitializeComponent();
            // Called after InitializeComponent so the group box and its child controls already
            // exist.
            Regionalizar.recorrerControles(this.objZalvovexGroupBoxTotal);

            //cargar imagenes
            objZalvovexButtonImprimir.Appearance.Image = Imagenes.Imagenes.GetImpresora();
            objZalvovexButtonSearchPlantilla.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();

            // Wraps the main menu's active animation object, so the main menu form must already
            // exist when this control is built.
            objAnimacion = new ProcesoInterface.Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());

            cargarCombo();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the type keys allowed for the group, reads all templates with the ("", -1)
        /// arguments, and scans them in order. It returns true only when one template matches both
        /// a listed type and the code; for example, code 12 belonging to a type outside the group
        /// gives false.
        /// </summary>
        private bool existsPlantilla(String codGrupo, int codPlantilla)
        {
            bool esta = false;
            BusinessContainer<PlantillaWord> plantillas = new BusinessContainer<PlantillaWord>();
            Dictionary<String, String> tiposFiltrados = getCore().getTiposPlantilla(codGrupo);

            // The container created above is replaced here by the full list.
            plantillas = getCore().readPlantillaWord("", -1);

            foreach (PlantillaWord current in plantillas)
            {
                if (tiposFiltrados.ContainsKey(current.Tipo) && current.Codigo == codPlantilla)
                {
                    esta = true;
                    break;
                }
            }

            return esta;
        }

        /// <summary>
        /// Only sets errors and never clears them; the Leave and search handlers clear them. Errors
        /// are attached to the description box, not the code box.
        /// </summary>
        private bool dataOK()
        {
            bool ok = true;

            if (objZalvovexTextEditorCodPlantilla.Text == String.Empty)
            {
                objErrorProvider.SetError(objZalvovexTextEditorDescPlantilla, traducir(COD_PLANTILLA_NO_VACIO));
                ok = false;
            }
            else
            {
                // The nine-digit input mask keeps the value at most 999,999,999, which is below
                // int.MaxValue, so int.Parse does not overflow here.
                if (!existsPlantilla(this.TipoPlantilla, int.Parse(objZalvovexTextEditorCodPlantilla.Text)))
                {
                    objErrorProvider.SetError(objZalvovexTextEditorDescPlantilla, traducir(COD_PLANTILLA_INEXISTENTE));
                    ok = false;
                }
            }
            return ok;
        }

        private String traducir(String text)
        {
            return Zalvovex.WinForms.Util.Regionalizar.traducirTexto(text);
        }

        /// <summary>
        /// Imprime utilizando la plantilla seleccionada
        /// </summary>
        /// <returns></returns>
        public bool imprimir()
        {
            try
            {
                // Both values are stored in the public properties before Confirm is raised, so the
                // host can read them either from the arguments or from the properties.
                CodigoPlantilla = int.Parse(objZalvovexTextEditorCodPlantilla.Text);
                Format = getTipoFormato();
                if (Confirm != null)
                {
                    Confirm(this, CodigoPlantilla, Format);
                }
            }
            catch (Exception e)
            {
                // Exceptions whose Source is Aspose.Words are reported as a template format error;
                // every other exception is reported as a document with the same name already being
                // open.
                if (e.Source.Equals("Aspose.Words"))
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Error en el formato de la plantilla", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
                else
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Existe un documento abierto con el mismo nombre.\nPor favor ciérrelo y haga click en Aceptar para intntarlo nuevamente", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                }
            }
            // Returns true whatever happened above.
            return true;
        }

        /// <summary>
        /// Carga el combo de formatos de impresión (DOC, PDF, etc.)
        /// </summary>
        private void cargarCombo()
        {
            Combos.CargarComboTipoArchivo(ref objZalvovexComboEditorArchivo);
            // Index 3 is selected only when the list has at least four entries; otherwise this
            // method leaves the selection unchanged.
            if (objZalvovexComboEditorArchivo.Items.Count > 3)
            {
                objZalvovexComboEditorArchivo.SelectedIndex = 3;
            }
        }

        /// <summary>
        /// Obtiene el tipo de formato
        /// </summary>
        /// <returns></returns>
        private ConvertFileFormat getTipoFormato()
        {
            ConvertFileFormat format = ConvertFileFormat.DOC;
            // The selected value's text is matched against the format names; any unmatched text
            // keeps the DOC default.
            switch (objZalvovexComboEditorArchivo.Value.ToString())
            {
                case "DOC":
                    format = ConvertFileFormat.DOC;
                    break;
                case "DOCX":
                    format = ConvertFileFormat.DOCX;
                    break;
                case "RTF":
                    format = ConvertFileFormat.RTF;
                    break;
                case "PDF":
                    format = ConvertFileFormat.PDF;
                    break;
                case "HTML":
                    format = ConvertFileFormat.HTML;
                    break;
                case "XPS":
                    format = ConvertFileFormat.XPS;
                    break;
                case "TIFF":
                    format = ConvertFileFormat.TIFF;
                    break;
            }
            return format;
        }
        #endregion

        #region Propiedades

        /// <summary>
        /// Lazily creates the core on first call so that constructing the control does not create
        /// one.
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
        /// Guarda y despliega el índice del subpanel
        /// </summary>
        public int Indice
        {
            get { return iIndice; }
            set { iIndice = value; }
        }

        /// <summary>
        /// almacena el tipo de plantilla
        /// </summary>
        public string TipoPlantilla
        {
            get { return stipoPlantilla; }
            set { stipoPlantilla = value; }
        }

        /// <summary>
        /// Almacena el código de la plantilla
        /// </summary>
        public int CodigoPlantilla
        {
            get { return iCodPlantilla; }
            set { iCodPlantilla = value; }
        }

        /// <summary>
        /// Almacena el formato de la plantilla a imprimir
        /// </summary>
        public ConvertFileFormat Format
        {
            get { return cFormat; }
            set { cFormat = value; }
        }
        #endregion

        #region Metodos de eventos

        internal void RaiseSubpantallaActivaEvent()
        {
            if (SubpantallaActiva != null)
            {
                SubpantallaActiva(this, new SubPantallaActivaEventArgs(Indice));
            }
        }

        /// <summary>
        /// Evento al pulsar la busqueda inteligente
        /// Carga los datos de la plantilla en caso de existir
        /// </summary>
        /// <param name="sender">emisor del evento</param>
        /// <param name="e">parámetros del evento</param>
        private void objZalvovexButtonSearchPlantilla_Click(object sender, EventArgs e)
        {
            // The dialog is limited to TipoPlantilla's group and is disposed when the using block
            // ends.
            using (PlantillaWordSearchBoundForm searchForm = new PlantillaWordSearchBoundForm(this.TipoPlantilla))
            {
                if (searchForm.ShowDialog() == DialogResult.OK)
                {
                    plantilla = (PlantillaWord)searchForm.getSelectedObject();

                    if (plantilla != null)
                    {
                        objZalvovexTextEditorCodPlantilla.Text = plantilla.Codigo.ToString();
                        objZalvovexTextEditorDescPlantilla.Text = plantilla.Descripcion;
                        // Clears any error that dataOK left on the description box.
                        objErrorProvider.SetError(objZalvovexTextEditorDescPlantilla, String.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Evento al pulsar el botón de imprimir.
        /// Verifica que los datos sean correctos y llama a la función imprimir
        /// </summary>
        /// <param name="sender">emisor del evento</param>
        /// <param name="e">datos del evento</param>
        private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
        {
            // Nothing happens unless validation passes. Because imprimir catches exceptions from
            // Confirm handlers, the animation is stopped even when document creation fails.
            if (dataOK())
            {
                objAnimacion.IniciarAnimacionThreadSafe();
                RaiseSubpantallaActivaEvent();
                imprimir();
                objAnimacion.DetenerAnimacionThreadSafe();
            }
        }

        /// <summary>
        /// Evento al salir del campo codigo de plantilla.
        /// Verifica que la plantilla exista y muestra su descripción en la caja de texto correspondiente,
        /// manteniéndola deshabilitada
        /// </summary>
        /// <param name="sender">emisor del evento</param>
        /// <param name="e">datos del evento</param>
        private void objZalvovexTextEditorCodPlantilla_Leave(object sender, EventArgs e)
        {
            // An empty code is ignored. A valid code fills the description and clears the error.
            // An unknown code blanks the description but keeps any existing error. Exceptions are
            // shown in a non-modal FormException window.
            string sCodPlantilla = objZalvovexTextEditorCodPlantilla.Text;

            if (sCodPlantilla != String.Empty)
            {
                try
                {
                    if (existsPlantilla(this.TipoPlantilla, int.Parse(sCodPlantilla)))
                    {
                        // After the group check passes, the template is read again by code alone
                        // to get its description.
                        PlantillaWord plantillaLeida = getCore().readPlantillaWord(int.Parse(sCodPlantilla));
                        objZalvovexTextEditorDescPlantilla.Text = plantillaLeida.Descripcion;
                        objErrorProvider.SetError(objZalvovexTextEditorDescPlantilla, String.Empty);
                    }
                    else
                    {
                        objZalvovexTextEditorDescPlantilla.Text = String.Empty;
                    }
                }
                catch (Exception ex)
                {
                    FormException errorForm = new FormException(ex);
                    errorForm.Show();
                }
            }
        }

        #endregion
    }
}
