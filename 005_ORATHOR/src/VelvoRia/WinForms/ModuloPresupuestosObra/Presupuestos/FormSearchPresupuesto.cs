/*
 * Lets the user choose either an obra plus presupuesto pair or a master price base, one per tab,
 * and hands the typed codes and descriptions back through getSelection. Each code editor is
 * checked when it leaves edit mode, by reading through a core object that getCore creates on first
 * use; the result goes into a validity flag and an error on the matching description editor. The
 * search buttons open modal search forms and set the same flags directly. F2 or Aceptar closes
 * with OK only when dataOK accepts the active tab's flags, and F4 or Crear writes a new price base
 * when the typed code was not found.
 */
using Zalvovex.WinForms.Searchs.Implementations.PresupuestosObra.Obra;
using Zalvovex.WinForms.Searchs.Implementations.PresupuestosObra.TiposPresupuestos;
using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using GarlaVan;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class FormSearchPresupuesto : FormKey
    {
        #region Constantes
        
        /// <summary>
        /// These keys are compared against the active tab's Key by TabSelected and by the tab
        /// change handler, so both tabs must keep exactly these values.
        /// </summary>
        public const string MODO_PRESUPUESTOS = "PRESUPUESTOS";
        public const string MODO_PRECIOS = "PRECIOS";
        private const string BASE_PRECIOS_INEXISTENTE = "Código de Base Maestra de Precios inexistente.\nPuede insertar una nueva.";
        private const string COD_OBRA_NO_VACIO = "El código de Obra no puede estar vacio.";
        private const string COD_PRESUPUESTO_NO_VACIO = "El código de Presupuesto no puede estar vacio.";
        private const string COD_BD_PRECIOS_NO_VACIO = "El código de Base Maestra de Precios no puede estar vacio.";

        private const string COD_OBRA_INEXISTENTE = "Código de Obra inexistente.";
        private const string COD_PRESUPUESTO_INEXISTENTE = "Código de Presupuesto inexistente.";
        /// <summary>
        /// Shown instead of COD_OBRA_INEXISTENTE when the obra read returns null and also reports
        /// that the user has no permission.
        /// </summary>
        private const string NO_TIENE_PERMISO = "No tiene acceso a la obra.";
        #endregion
        #region Variables de Clase

        /// <summary>
        /// Created on first use by getCore and shared by every handler; closing the form disposes
        /// it only if it was ever created.
        /// </summary>
        private ICore core;
        /// <summary>
        /// The three flags remember the last lookup or search result. An editor left empty does not
        /// reset its flag, so dataOK checks for empty text itself before it trusts them.
        /// </summary>
        private bool bObraOK = false;
        private bool bPresupuestoOK = false;
        private bool bExisteBDPrecios = false;

        #endregion
     


        #region Constructores

        /// <summary>
        /// The tab keys are set again after InitializeComponent, then the whole form is passed to
        /// Regionalizar.recorrerControles.
        /// </summary>
        public FormSearchPresupuesto()
        {
            InitializeComponent();
            this.objZalvovexTabControl.Tabs[0].Key = MODO_PRESUPUESTOS;
            this.objZalvovexTabControl.Tabs[1].Key = MODO_PRECIOS;
            Regionalizar.recorrerControles(this);
        }

        #endregion
        #region Métodos Privados

        /// <summary>
        /// Lazy creation means a form that never looks anything up never builds a core.
        /// </summary>
        private ICore getCore()
        {
            if (this.core == null)
            {
                this.core = CoreFactory.createCore();
            }
            return this.core;
        }

        /// <summary>
        /// Called from Load, so the button images are in place before the form is first shown.
        /// </summary>
        private void iniciarApariencia()
        {
            objZalvovexButton_Aceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButton_Cancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            objZalvovexButton_CrearBasePrecios.Appearance.Image = IxraRex.Imagenes.GetNuevoArchivo();
            objZalvovexButton_searchObra.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            objZalvovexButton_searchPres.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            objZalvovexButton_searchBDPrecios.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
        }

        /// <summary>
        /// Elimina los mensajes de error 
        /// </summary>
        private void clearErrors()
        {
            // Only the two errors on the presupuestos tab are cleared; the error on the price base
            // description is left as it is.
            objErrorProvider.SetError(objZalvovexTextEditor_descObra, string.Empty);
            objErrorProvider.SetError(objZalvovexTextEditor_descPresup, string.Empty);
        }

        /// <summary>
        /// Realiza la traduccion correspondiente del texto que se le
        /// pasa como parametro.
        /// </summary>
        /// <param name="text">texto en español</param>
        /// <returns>texto en el idioma correspondiente</returns>
        private string traducir(string text)
        {
            return Regionalizar.traducirTexto(text);
        }

        /// <summary>
        /// Comprueba que si los datos son validos
        /// </summary>
        /// <returns>true si son validos, false en otro caso</returns>
        private bool dataOK()
        {
            // Example: on the presupuestos tab with obra code "12" and an empty presupuesto code,
            // the obra check passes and the error goes on descPresup. bPresupuestoOK becomes false
            // and the method returns false. With both codes filled, the result depends only on the
            // flags left by the last lookups.
            switch (TabSelected) {
                case ModoPantalla.Presupuestos:
                    // Returning here skips the presupuesto check, so at most one empty-code error
                    // is raised per call.
                    if (objZalvovexTextEditor_codigoObra.Text == string.Empty)
                    {
                        objErrorProvider.SetError(objZalvovexTextEditor_descObra, traducir(COD_OBRA_NO_VACIO));
                        bObraOK = false;
                        return bObraOK;
                    }

                    if (objZalvovexTextEditor_codigoPres.Text == string.Empty)
                    {
                        objErrorProvider.SetError(objZalvovexTextEditor_descPresup, traducir(COD_PRESUPUESTO_NO_VACIO));
                        bPresupuestoOK = false;
                        return bPresupuestoOK;
                    }
                    break;

                // Any active tab key other than MODO_PRESUPUESTOS lands here, because TabSelected
                // falls back to MaestroPrecios.
                case ModoPantalla.MaestroPrecios:
                    if (objZalvovexTextEditor_codigoBDPrecios.Text == string.Empty)
                    {
                        objErrorProvider.SetError(objZalvovexTextEditor_descBDPrecios, traducir(COD_BD_PRECIOS_NO_VACIO));
                        bExisteBDPrecios = false;
                        return bExisteBDPrecios;
                    }
                    break;
            }
            // Only the active tab's flags feed the result.
            return TabSelected == ModoPantalla.Presupuestos
                ? (bObraOK && bPresupuestoOK)
                : bExisteBDPrecios;
        }

        #endregion
        #region Métodos Públicos
        #region Cabecera

        /// <summary>
        /// Obtiene el resultado de la busqueda en un array de string
        /// </summary>
        /// <returns>el resultado de la busqueda en un array de string</returns>
        public string[] getSelection()
        {
            // The slots are fixed by position: 0 obra code, 1 presupuesto code, 2 obra
            // description, 3 presupuesto description, 4 price base code, 5 price base description.
            // All six are returned whatever tab is active, so callers must choose slots by mode.
            string[] res = new string[]{
                objZalvovexTextEditor_codigoObra.Text,
                objZalvovexTextEditor_codigoPres.Text,
                objZalvovexTextEditor_descObra.Text,
                objZalvovexTextEditor_descPresup.Text,
                objZalvovexTextEditor_codigoBDPrecios.Text,
                objZalvovexTextEditor_descBDPrecios.Text
            };
            return res;
        }

        public ModoPantalla TabSelected
        {
            get
            {
                // Starts at MaestroPrecios and switches only on an exact match with
                // MODO_PRESUPUESTOS.
                ModoPantalla modo = ModoPantalla.MaestroPrecios;
                if (this.objZalvovexTabControl.Tabs.TabControl.ActiveTab.Key == MODO_PRESUPUESTOS)
                {
                    modo = ModoPantalla.Presupuestos;
                }
                return modo;
            }
        }

        /// <summary>
        /// The read takes the obra code and the current user's name, and reports through
        /// bTienePermiso whether the user may see the obra. An empty code does nothing, so the flag
        /// and description keep their old values. If the read throws, bObraOK is never assigned and
        /// keeps its previous value.
        /// </summary>
        private void objZalvovexTextEditor_codigoObra_AfterExitEditMode(object sender, EventArgs e)
        {
            bool bTienePermiso = false;
            string codigoObra = objZalvovexTextEditor_codigoObra.Text;
            if (codigoObra != string.Empty)
            {
                try
                {
                    ObraOrathor obra = this.getCore().readObraOrathor(codigoObra,
                        BrariTor.DatosUserGeneral.Nombre, out bTienePermiso);
                    bObraOK = (obra != null);
                    if (bObraOK)
                    {
                        objZalvovexTextEditor_descObra.Text = obra.Descripcion;
                        objErrorProvider.SetError(objZalvovexTextEditor_descObra, string.Empty);
                    }
                    else
                    {
                        // A null obra with bTienePermiso true gives the "inexistente" message; a
                        // null obra with bTienePermiso false gives the no-access message.
                        string mensaje = bTienePermiso ? COD_OBRA_INEXISTENTE : NO_TIENE_PERMISO;
                        objErrorProvider.SetError(objZalvovexTextEditor_descObra, traducir(mensaje));
                    }
                }
                catch (Exception ex)
                {
                    FormException error = new FormException(ex);
                    error.Show();
                }
            }
        }

        /// <summary>
        /// The dialog's selected row is read as [0] code and [1] description. The flag is set true
        /// without a read through the core, because the search form supplied the obra.
        /// </summary>
        private void objZalvovexButton_searchObra_Click(object sender, EventArgs e)
        {
            try {
                using (ObraSearchForm form = new ObraSearchForm())
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        objZalvovexTextEditor_codigoObra.Text = form.getSelectedRow()[0];
                        objZalvovexTextEditor_descObra.Text = form.getSelectedRow()[1];
                        objErrorProvider.SetError(objZalvovexTextEditor_descObra, string.Empty);
                        bObraOK = true;
                    }
                }
            }
            catch (Exception ex) {
                FormException error = new FormException(ex);
                error.Show();
            }
        }

        /// <summary>
        /// Works like the obra handler but reads a TipoPresupuesto and has no permission check. A
        /// null result sets the flag false and shows the "inexistente" error.
        /// </summary>
        private void objZalvovexTextEditor_codigoPres_AfterExitEditMode(object sender, EventArgs e)
        {
            string codigoPresup = objZalvovexTextEditor_codigoPres.Text;
            if (codigoPresup != string.Empty)
            {
                try
                {
                    TipoPresupuesto tipo = this.getCore().readTipoPresupuesto(codigoPresup);
                    bPresupuestoOK = (tipo != null);
                    if (bPresupuestoOK)
                    {
                        objZalvovexTextEditor_descPresup.Text = tipo.Descripcion;
                        objErrorProvider.SetError(objZalvovexTextEditor_descPresup, string.Empty);
                    }
                    else
                    {
                        objErrorProvider.SetError(objZalvovexTextEditor_descPresup, traducir(COD_PRESUPUESTO_INEXISTENTE));
                    }
                }
                catch (Exception ex)
                {
                    FormException error = new FormException(ex);
                    error.Show();
                }
            }
        }

        private void objZalvovexButton_searchPres_Click(object sender, EventArgs e)
        {
            try
            {
                using (TiposPresupuestosSearchForm form = new TiposPresupuestosSearchForm())
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        objZalvovexTextEditor_codigoPres.Text = form.getSelectedRow()[0];
                        objZalvovexTextEditor_descPresup.Text = form.getSelectedRow()[1];
                        objErrorProvider.SetError(objZalvovexTextEditor_descPresup, string.Empty);
                        bPresupuestoOK = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException error = new FormException(ex);
                error.Show();
            }
        }

        /// <summary>
        /// Comprueba que si la Base de Datos de Precios existe y habilita 
        /// el boton de "Crear" o cambia el texto de descripción a solo lectura
        /// y permite la insercion del nombre de la descripcion
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento</param>
        /// <param name="e">argumentos del evento</param>
        private void objZalvovexTextEditor_codigoBDPrecios_AfterExitEditMode(object sender, EventArgs e)
        {
            // A found base fills the description, disables both Crear and the description editor,
            // and clears the errors. A missing base enables both so a new one can be typed and
            // created with F4. An empty code resets every piece to its disabled, read-only start
            // state.
            try
            {
                string idMaestroPrecio = objZalvovexTextEditor_codigoBDPrecios.Text;
                if (!string.IsNullOrEmpty(idMaestroPrecio))
                {
                    MaestroPrecios maestro = this.getCore().readMaestroPrecios(idMaestroPrecio);
                    this.bExisteBDPrecios = (maestro != null);
                    this.objZalvovexButton_CrearBasePrecios.Enabled = !bExisteBDPrecios;
                    this.objZalvovexTextEditor_descBDPrecios.Enabled = !bExisteBDPrecios;
                    if (bExisteBDPrecios)
                    {
                        this.objZalvovexTextEditor_descBDPrecios.Text = maestro.Descripcion;
                        // Clear removes errors from every control on the provider, including any
                        // obra or presupuesto errors on the other tab.
                        objErrorProvider.Clear();
                    }
                    else
                    {
                        objErrorProvider.SetError(objZalvovexTextEditor_descBDPrecios, traducir(BASE_PRECIOS_INEXISTENTE));
                        this.objZalvovexTextEditor_descBDPrecios.ResetText();
                        // bExisteBDPrecios is false in this branch, so the description becomes
                        // editable and gets focus with its text selected, ready for a new name.
                        objZalvovexTextEditor_descBDPrecios.ReadOnly = bExisteBDPrecios;
                        objZalvovexTextEditor_descBDPrecios.Focus();
                        objZalvovexTextEditor_descBDPrecios.SelectAll();
                    }

                }
                else
                {
                    this.bExisteBDPrecios = false;
                    this.objZalvovexButton_CrearBasePrecios.Enabled = false;
                    this.objZalvovexTextEditor_descBDPrecios.Enabled = false;
                    objZalvovexTextEditor_descBDPrecios.ReadOnly = true;
                    this.objZalvovexTextEditor_descBDPrecios.ResetText();
                    objErrorProvider.Clear();
                }
            }
            catch (Exception ex)
            {
                FormException error = new FormException(ex);
                error.Show();
            }
        }

        /// <summary>
        /// Busca la Base de Datos de Precios y la selecciona
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento</param>
        /// <param name="e">argumentos del evento</param>
        private void objZalvovexButton_searchBDPrecios_Click(object sender, EventArgs e)
        {
            try
            {
                using (MaestroPreciosSearchForm form = new MaestroPreciosSearchForm())
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // As with the other searches, [0] is the code and [1] the description. A
                        // chosen base counts as existing, but the Crear button and the description
                        // editor keep whatever state the last lookup left them in.
                        objZalvovexTextEditor_codigoBDPrecios.Text = form.getSelectedRow()[0];
                        objZalvovexTextEditor_descBDPrecios.Text = form.getSelectedRow()[1];
                        objErrorProvider.SetError(objZalvovexTextEditor_descBDPrecios, string.Empty);
                        bExisteBDPrecios = true;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException error = new FormException(ex);
                error.Show();
            }
        }
        #endregion

        #region Inferior
        /// <summary>
        /// Instancia la acción correspondiente al la tecla F2
        /// </summary>
        /// <returns>true si no es necesario propagar el evento, false en otro caso.</returns>
        protected override bool F2()
        {
            // Setting DialogResult on a form shown with ShowDialog closes it. When validation
            // fails the form stays open with the error shown, and true is returned either way.
            if (dataOK())
            {
                this.DialogResult = DialogResult.OK;
            }
            return true;
        }

        #region ObjZalvovexButton_Aceptar

        /// <summary>
        /// Instancia la acción correspondiente al botón de aceptar.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento</param>
        /// <param name="e">argumentos del evento</param>
        private void objZalvovexButton_Aceptar_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        #endregion

        /// <summary>
        /// Instacia la acción correspondiente al la tecla de escape.
        /// </summary>
        /// <returns>true si no es necesario propagar el evento, false en otro caso.</returns>
        protected override bool Escape()
        {
            // Unlike F2, this returns false after setting Cancel.
            this.DialogResult = DialogResult.Cancel;
            return false;
        }

        #region ObjZalvovexButton_Cancelar

        /// <summary>
        /// Instancia la acción correspondiente al botón de cancelar.
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento</param>
        /// <param name="e">argumentos del evento</param>
        private void objZalvovexButton_Cancelar_Click(object sender, EventArgs e)
        {
            this.Escape();
        }

        #endregion


        /// <summary>
        /// Runs only after a lookup of a non-empty code failed, since only that path enables the
        /// Crear button while bExisteBDPrecios is false. The new base is built from the typed code
        /// and description and then written.
        /// </summary>
        protected override bool F4()
        {
            if (!bExisteBDPrecios && objZalvovexButton_CrearBasePrecios.Enabled)
            {
                try
                {
                    MaestroPrecios maestro = this.getCore().createMaestroPrecios(
                        objZalvovexTextEditor_codigoBDPrecios.Text,
                        objZalvovexTextEditor_descBDPrecios.Text);
                    this.getCore().writeMaestroPrecios(maestro);
                    // These three lines read bExisteBDPrecios while it is still false: Crear and
                    // the description are disabled, and ReadOnly becomes !false = true. Setting
                    // the flag true before them would reverse all three. If create or write
                    // throws, the flag stays false and the controls stay enabled, so the user can
                    // try again.
                    objZalvovexButton_CrearBasePrecios.Enabled = bExisteBDPrecios;
                    this.objZalvovexTextEditor_descBDPrecios.Enabled = bExisteBDPrecios;
                    objZalvovexTextEditor_descBDPrecios.ReadOnly = !bExisteBDPrecios;
                    objErrorProvider.Clear();
                    this.bExisteBDPrecios = true;

                }
                catch (Exception ex)
                {
                    FormException error = new FormException(ex);
                    error.Show();
                }
            }
            return true;
        }

        #region ObjZalvovexButton_CrearBasePrecios
        /// <summary>
        /// Shares the F4 path, so the key and the button apply the same guards.
        /// </summary>
        private void objZalvovexButton_CrearBasePrecios_Click(object sender, EventArgs e)
        {
            this.F4();
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Moves focus to the code editor of the newly selected tab. Keys other than the two
        /// constants are ignored.
        /// </summary>
        private void objZalvovexTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            switch (e.Tab.Key)
            {
                case MODO_PRESUPUESTOS:
                    objZalvovexTextEditor_codigoObra.Focus();
                    break;
                case MODO_PRECIOS:
                    objZalvovexTextEditor_codigoBDPrecios.Focus();
                    break;
            }
        }

        #region Eventos de Formulario

        /// <summary>
        /// TabStop is turned off on the tab control so keyboard focus starts in, and stays within,
        /// the editors; the obra code gets focus first.
        /// </summary>
        private void FormSearchPresupuesto_Load(object sender, EventArgs e)
        {
            iniciarApariencia();
            this.objZalvovexTabControl.TabStop = false;
            this.objZalvovexTextEditor_codigoObra.Focus();
        }

        /// <summary>
        /// Guarded because getCore may never have run, in which case there is no core to dispose.
        /// </summary>
        private void FormSearchPresupuesto_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.core != null)
            {
                this.core.Dispose();
            }
        }

        #endregion
    }
}
