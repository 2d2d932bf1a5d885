/*
 * Collects a company, a discount percentage from 0 to 100 and an article selection (all articles,
 * a range of article codes or a range of families), and hands them, with the customer and
 * delegation given to the constructor, to the core's actualizarDescuento. The option set picks the
 * mode, and its handler enables only the matching range editors and search buttons, clearing their
 * text and errors. Aplicar runs Validar, which marks each bad field on the ErrorProvider, then
 * fills the properties and calls the core before closing. One core, created lazily by getCore,
 * serves validation, lookups and the update, and is disposed when the form closes.
 */
using System;
using System.Windows.Forms;
using WelriTor;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using Zalvovex.WinForms.Util;
using IxraRex;
using Imagenes = IxraRex;
using VelvoRia.WinForms.Util;
using Infragistics.Win.UltraWinEditors;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.WinForms.Terceros
{
    public partial class FormAplicarDescuentoArticulos : FormKey, IScreenId
    {
        #region Attributes

        /// <summary>
        /// These fields back the public properties; customer and delegation come from the
        /// constructor, and the rest are filled by the Aplicar handler just before the update call.
        /// </summary>
        string empresa = string.Empty;
        string cliente = string.Empty;
        string delegacion = string.Empty;
        string parametro1 = string.Empty;
        string parametro2 = string.Empty;
        string condicion = string.Empty;
        /// <summary>
        /// Discount percentage copied from the numeric editor, whose designer settings limit it to
        /// 0 through 100 with two decimals.
        /// </summary>
        decimal descuento = 0;
        /// <summary>
        /// Stays null until getCore first needs it, and is disposed by releaseCore when the form
        /// closes.
        /// </summary>
        private VelvoRia.Core.ICore core;

        #endregion

        #region Properties

        public string Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }

        public string Cliente
        {
            get { return cliente; }
            set { cliente = value; }
        }

        public string Delegacion
        {
            get { return delegacion; }
            set { delegacion = value; }
        }

        public string Parametro1
        {
            get { return parametro1; }
            set { parametro1 = value; }
        }

        public string Parametro2
        {
            get { return parametro2; }
            set { parametro2 = value; }
        }

        public string Condicion
        {
            get { return condicion; }
            set { condicion = value; }
        }

        public decimal Descuento
        {
            get { return descuento; }
            set { descuento = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Customer and delegation codes are stored as given; nothing here checks them, and they go
        /// unchanged into actualizarDescuento.
        /// </summary>
        public FormAplicarDescuentoArticulos(string sCodCliente, string sCodDelegacion)
        {
            InitializeComponent();
            this.Cliente = sCodCliente;
            this.Delegacion = sCodDelegacion;
            // Must run after InitializeComponent because it walks the form's controls, which only
            // exist from that point.
            Regionalizar.recorrerControles(this, "0300026", DatosUser.Idioma);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called from the Load handler, so the button images are set once before the form is first
        /// shown.
        /// </summary>
        private void CargarImagenes()
        {
            objZalvovexButtonBuscarEmpresa.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonArtDesde.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonArtHasta.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonFamDesde.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonFamHasta.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonSalir.Appearance.Image = Imagenes.Imagenes.GetBotonSalir();
            objZalvovexButtonCopiar.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();

        }

        /**
      * Vacía los campos texto de la pantalla.
      */
        private void LimpiarControles()
        {
            // Used on every mode change so codes typed for one mode are not carried into another.
            objZalvovexTextEditorArtDesde.Text = string.Empty;
            objZalvovexTextEditorArtHasta.Text = string.Empty;
            objZalvovexTextEditorFamDesde.Text = string.Empty;
            objZalvovexTextEditorFamHasta.Text = string.Empty;
        }

        /**
        * Borra los mensajes de error de los campos del formulario.
        */
        private void LimpiarErrorProvider()
        {
            // Only the four range editors are cleared; errors on the company and discount fields
            // are removed by their own ValueChanged handlers.
            objErrorProvider.SetError(objZalvovexTextEditorArtDesde, "");
            objErrorProvider.SetError(objZalvovexTextEditorArtHasta, "");
            objErrorProvider.SetError(objZalvovexTextEditorFamDesde, "");
            objErrorProvider.SetError(objZalvovexTextEditorFamHasta, "");
        }

        /// <summary>
        /// Every check runs even after one fails, so all invalid fields get their message in a
        /// single pass, and the result is true only if none failed. Earlier messages are not reset
        /// here; the ValueChanged handlers remove them as fields are edited.
        /// </summary>
        private bool Validar()
        {
            bool rValue = true;

            string sEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();
            string sArticuloDesde = objZalvovexTextEditorArtDesde.Text.Trim();
            string sArticuloHasta = objZalvovexTextEditorArtHasta.Text.Trim();
            string sFamiliaDesde = objZalvovexTextEditorFamDesde.Text.Trim();
            string sFamiliaHasta = objZalvovexTextEditorFamHasta.Text.Trim();

            // An empty company gets the first message; otherwise existence is asked of the core,
            // so an unknown code fails with the second message instead.
            if (sEmpresa.Equals(""))
            {
                this.objErrorProvider.SetError(objZalvovexTextEditorEmpresa, "Debe introducir una empresa");
                rValue = false;
            }
            else if (!getCore().existsEmpresaOrathor(sEmpresa))
            {
                this.objErrorProvider.SetError(objZalvovexTextEditorEmpresa, "La empresa introducida no existe");
                rValue = false;
            }

            // The editor is nullable and starts with Value = null, and it may also report DBNull;
            // both count as missing. Zero is accepted.
            if (objZalvovexNumericEditorDescuento.Value == System.DBNull.Value || objZalvovexNumericEditorDescuento.Value == null)
            {
                this.objErrorProvider.SetError(objZalvovexNumericEditorDescuento, "Debe introducir un % de descuento");
                rValue = false;
            }

            // Index 1 is the article-code range. Emptiness and existence are tested separately, so
            // an empty field gets only the "must enter" message and never the "does not exist"
            // one.
            if (objZalvovexOptionSetArticulos.CheckedIndex == 1)
            {
                if (sArticuloDesde.Equals(""))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorArtDesde, "Debe introducir un artículo desde");
                    rValue = false;
                }

                if (sArticuloHasta.Equals(""))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorArtHasta, "Debe introducir un artículo hasta");
                    rValue = false;
                }

                // Articles are looked up within the entered company, so the same article code can
                // pass or fail depending on sEmpresa.
                if (!sArticuloDesde.Equals("") && !getCore().existsArticulo(sEmpresa, sArticuloDesde))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorArtDesde, "El artículo desde introducido no existe");
                    rValue = false;
                }

                if (!sArticuloHasta.Equals("") && !getCore().existsArticulo(sEmpresa, sArticuloHasta))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorArtHasta, "El artículo hasta introducido no existe");
                    rValue = false;
                }
            }

            // Index 2 is the family range; families are checked by their code alone, with no
            // company passed.
            if (objZalvovexOptionSetArticulos.CheckedIndex == 2)
            {
                if (sFamiliaDesde.Equals(""))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorFamDesde, "Debe introducir una familia de artículo desde");
                    rValue = false;
                }

                if (sFamiliaHasta.Equals(""))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorFamHasta, "Debe introducir una familia de artículo hasta");
                    rValue = false;
                }

                if (!sFamiliaDesde.Equals("") && !getCore().existsFamiliaArticulos(sFamiliaDesde))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorFamDesde, "La Familia del artículo desde introducido no existe");
                    rValue = false;
                }

                if (!sFamiliaHasta.Equals("") && !getCore().existsFamiliaArticulos(sFamiliaHasta))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorFamHasta, "La Familia del artículo hasta introducido no existe");
                    rValue = false;
                }
            }

            return rValue;
        }

        #endregion

        #region Events Methods

        private void objZalvovexButtonBuscarEmpresa_Click(object sender, EventArgs e)
        {
            // The using block disposes the search dialog whether or not a row was picked; on any
            // result other than OK both company fields keep their current text.
            using (EmpresasSearchBoundForm buscador = new EmpresasSearchBoundForm())
            {
                if (buscador.ShowDialog() == DialogResult.OK)
                {
                    // Cells of the selected row are read by the enum positions of the code and
                    // name columns.
                    objZalvovexTextEditorEmpresa.Text = buscador.getSelectedRow()[(int)EmpresasSearchBoundForm.enumDatosTerceros.codigo_tercero];
                    this.objZalvovexTextEditorDescripcionEmpresa.Text = buscador.getSelectedRow()[(int)EmpresasSearchBoundForm.enumDatosTerceros.nombre_tercero];
                }
            }
        }

        private void objZalvovexButtonArtDesde_Click(object sender, EventArgs e)
        {

            // The article search is scoped to a company, so with no company the button only flags
            // the company field and returns without opening the dialog.
            string sEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();

            if (sEmpresa.Equals(String.Empty))
            {
                this.objErrorProvider.SetError(objZalvovexTextEditorEmpresa, "Debe ingresar una empresa para buscar luego los artículos");
                return;
            }

            using (ArticuloSearchBoundForm buscador = new ArticuloSearchBoundForm(sEmpresa, true))
            {
                if (buscador.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexTextEditorArtDesde.Text = buscador.getSelectedRow()[( int )ArticuloSearchBoundForm.enumDatosArticulos.cod_articulo];
                }
            }

        }

        private void objZalvovexButtonArtHasta_Click(object sender, EventArgs e)
        {

            // Same rule as the Desde button; only the target editor differs.
            string sEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();

            if (sEmpresa.Equals(String.Empty))
            {
                this.objErrorProvider.SetError(objZalvovexTextEditorEmpresa, "Debe ingresar una empresa para buscar luego los artículos");
                return;
            }

            using (ArticuloSearchBoundForm buscador = new ArticuloSearchBoundForm(sEmpresa, true))
            {
                if (buscador.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexTextEditorArtHasta.Text = buscador.getSelectedRow()[( int )ArticuloSearchBoundForm.enumDatosArticulos.cod_articulo];
                }
            }

        }

        private void objZalvovexButtonFamDesde_Click(object sender, EventArgs e)
        {

            // Unlike the article buttons, the family search needs no company first.
            using (FamiliaArticuloSearchBoundForm buscador = new FamiliaArticuloSearchBoundForm())
            {
                if (buscador.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexTextEditorFamDesde.Text = buscador.getSelectedRow()[(int)FamiliaArticuloSearchBoundForm.enumDatosFamiliaArticulos.cod_familia];
                }
            }

        }

        private void objZalvovexButtonFamHasta_Click(object sender, EventArgs e)
        {

            using (FamiliaArticuloSearchBoundForm buscador = new FamiliaArticuloSearchBoundForm())
            {
                if (buscador.ShowDialog() == DialogResult.OK)
                {
                    objZalvovexTextEditorFamHasta.Text = buscador.getSelectedRow()[(int)FamiliaArticuloSearchBoundForm.enumDatosFamiliaArticulos.cod_familia];
                }
            }

        }

        private void FormAplicarDescuentoArticulos_Load(object sender, EventArgs e)
        {
            this.CargarImagenes();
        }

        /// <summary>
        /// Each case first clears texts and range errors, then enables only the editor and button
        /// pair for the chosen mode; picking index 2, for example, disables the article pair and
        /// enables the family pair. Index 0 is the designer default, matching the disabled state
        /// all range controls start in.
        /// </summary>
        private void objZalvovexOptionSetArticulos_ValueChanged(object sender, EventArgs e)
        {

            switch (objZalvovexOptionSetArticulos.CheckedIndex)
            {

                case 0:
                    this.LimpiarControles();
                    this.LimpiarErrorProvider();
                    objZalvovexTextEditorArtDesde.Enabled = false;
                    objZalvovexTextEditorArtHasta.Enabled = false;
                    objZalvovexTextEditorFamDesde.Enabled = false;
                    objZalvovexTextEditorFamHasta.Enabled = false;
                    objZalvovexButtonArtDesde.Enabled = false;
                    objZalvovexButtonArtHasta.Enabled = false;
                    objZalvovexButtonFamDesde.Enabled = false;
                    objZalvovexButtonFamHasta.Enabled = false;
                    break;

                case 1:
                    this.LimpiarControles();
                    this.LimpiarErrorProvider();
                    objZalvovexTextEditorArtDesde.Enabled = true;
                    objZalvovexTextEditorArtHasta.Enabled = true;
                    objZalvovexTextEditorFamDesde.Enabled = false;
                    objZalvovexTextEditorFamHasta.Enabled = false;
                    objZalvovexButtonArtDesde.Enabled = true;
                    objZalvovexButtonArtHasta.Enabled = true;
                    objZalvovexButtonFamDesde.Enabled = false;
                    objZalvovexButtonFamHasta.Enabled = false;
                    break;

                case 2:
                    this.LimpiarControles();
                    this.LimpiarErrorProvider();
                    objZalvovexTextEditorArtDesde.Enabled = false;
                    objZalvovexTextEditorArtHasta.Enabled = false;
                    objZalvovexTextEditorFamDesde.Enabled = true;
                    objZalvovexTextEditorFamHasta.Enabled = true;
                    objZalvovexButtonArtDesde.Enabled = false;
                    objZalvovexButtonArtHasta.Enabled = false;
                    objZalvovexButtonFamDesde.Enabled = true;
                    objZalvovexButtonFamHasta.Enabled = true;
                    break;

            }
        }

        private void objZalvovexButtonCopiar_Click(object sender, EventArgs e)
        {

            // When validation fails nothing is stored or sent and the form stays open showing the
            // error marks.
            if (Validar())
            {

                // The trimmed text is saved, the same text that Validar checks. Surrounding
                // spaces do not reach actualizarDescuento.
                this.Empresa = objZalvovexTextEditorEmpresa.Text.Trim();
                // Validar has already ruled out null and DBNull, so the conversion has a number to
                // work on; a double 12.5 becomes 12.5m.
                this.Descuento = Convert.ToDecimal(objZalvovexNumericEditorDescuento.Value);

                // The chosen index sets the condition code for the core: 0 gives an empty
                // condition and empty parameters, 1 gives "A" with the article codes, 2 gives "F"
                // with the family codes.
                switch (objZalvovexOptionSetArticulos.CheckedIndex)
                {

                    case 0:
                        this.Condicion = string.Empty;
                        this.Parametro1 = string.Empty;
                        this.Parametro2 = string.Empty;
                        break;

                    case 1:
                        this.Condicion = "A";
                        this.Parametro1 = objZalvovexTextEditorArtDesde.Text;
                        this.Parametro2 = objZalvovexTextEditorArtHasta.Text;
                        break;

                    case 2:
                        this.Condicion = "F";
                        this.Parametro1 = objZalvovexTextEditorFamDesde.Text;
                        this.Parametro2 = objZalvovexTextEditorFamHasta.Text;
                        break;

                }

                // All properties are set by this point. The update uses the shared core before
                // Close, and Close raises FormClosed, which disposes that core, so this order
                // matters.
                getCore().actualizarDescuento(this.Empresa, this.Delegacion, this.Cliente, this.Parametro1, this.Parametro2, this.Condicion, this.Descuento);

                this.Close();

            }

        }

        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clearing on each change removes a stale message as soon as the user edits the field; the
        /// handlers below follow the same pattern for their own editors.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(objZalvovexTextEditorEmpresa, "");
        }

        private void objZalvovexTextEditorArtDesde_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(objZalvovexTextEditorArtDesde, "");
        }

        private void objZalvovexTextEditorArtHasta_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(objZalvovexTextEditorArtHasta, "");
        }

        private void objZalvovexTextEditorFamDesde_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(objZalvovexTextEditorFamDesde, "");
        }

        private void objZalvovexTextEditorFamHasta_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(objZalvovexTextEditorFamHasta, "");
        }

        private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
        {
            // Runs whenever focus leaves the company field, even when it is empty; any code the
            // core does not find, including an empty one, blanks the description.
            EmpresaOrathor jparaEmpresa = getCore().readEmpresaOrathor(objZalvovexTextEditorEmpresa.Text.Trim());

            if (jparaEmpresa != null)
            {
                objZalvovexTextEditorDescripcionEmpresa.Text = jparaEmpresa.Denominacion;
            }
            else
            {
                objZalvovexTextEditorDescripcionEmpresa.Text = string.Empty;
            }

        }

        private void objZalvovexNumericEditorDescuento_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(this.objZalvovexNumericEditorDescuento, "");
        }

        #endregion

        /// <summary>
        /// Appends the screen id's text to the current title, so each call adds it again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("03", "0300026");
            this.Text += screenId;
        }

        /// <summary>
        /// Lazy creation means a form opened and closed without any lookup or update never creates
        /// a core at all.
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
        /// Disposes only when getCore actually created an instance.
        /// </summary>
        private void releaseCore()
        {
            if (this.core != null)
            {
                this.core.Dispose();
            }
        }

        /// <summary>
        /// Wired to FormClosed in the designer, so the core is released however the form closes:
        /// through Salir, after Aplicar, or from the window itself.
        /// </summary>
        private void FormAplicarDescuentoArticulos_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.releaseCore();
        }

    }
}
