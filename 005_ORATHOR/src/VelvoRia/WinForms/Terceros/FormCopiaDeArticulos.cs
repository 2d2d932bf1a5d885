/*
 * Lets the user copy articles into the client and delegation passed to the constructor, choosing a
 * target company and a selection mode: all articles, a range of article codes, or a range of
 * article families. The option set controls which range editors are enabled, and modal search
 * dialogs can fill the company and range editors. On Copiar, Validar checks every field against
 * the core service and marks failures on the ErrorProvider, while each editor's ValueChanged
 * handler clears its own mark. Once validation passes, the chosen values go to copiarArticulo and
 * the form closes. The core service is created lazily on first use and disposed when the form
 * closes.
 */
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.Terceros
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using VelvoRia.Core;
    using WelriTor;

    public class FormCopiaDeArticulos : FormKey, IScreenId
    {
        #region Propiedades de Entrada/Salida
        /// <summary>
        /// Created on first use by getCore and shared by validation, lookups and the copy;
        /// releaseCore disposes it on FormClosed, so any use must happen before the form closes.
        /// </summary>
        private VelvoRia.Core.ICore core;

        /// <summary>
        /// Cliente and Delegacion are set by the constructor; Empresa, Parametro1, Parametro2 and
        /// Condicion are written only by the Copiar handler, just before they are passed to
        /// copiarArticulo.
        /// </summary>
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

        /// <summary>
        /// Backing fields start as string.Empty, so the getters return empty rather than null
        /// unless a caller assigns null.
        /// </summary>
        private string empresa = string.Empty;
        private string cliente = string.Empty;
        private string delegacion = string.Empty;
        private string parametro1 = string.Empty;
        private string parametro2 = string.Empty;
        private string condicion = string.Empty;
        #endregion Propiedades de Entrada/Salida

        /// <summary>
        /// Owns the ErrorProvider created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        private ZalvovexButton objZalvovexButtonBuscarEmpresa;
        private ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
        private ZalvovexGroupBox objZalvovexGroupBoxArticulos;
        private ZalvovexGroupBox zalvovexGroupBox1;
        /// <summary>
        /// CheckedIndex 0, 1 or 2 decides which range editors are enabled, which fields Validar
        /// checks, and what Condicion receives on copy.
        /// </summary>
        private ZalvovexOptionSet objZalvovexOptionSetArticulos;
        private ZalvovexButton objZalvovexButtonFamDesde;
        private ZalvovexTextEditor objZalvovexTextEditorFamDesde;
        private ZalvovexLabel zalvovexLabel1;
        private ZalvovexButton objZalvovexButtonArtDesde;
        private ZalvovexTextEditor objZalvovexTextEditorArtDesde;
        private ZalvovexLabel objZalvovexLabelCliente;
        private ZalvovexButton objZalvovexButtonArtHasta;
        private ZalvovexTextEditor objZalvovexTextEditorArtHasta;
        private ZalvovexLabel zalvovexLabel3;
        private ZalvovexButton objZalvovexButtonFamHasta;
        private ZalvovexTextEditor objZalvovexTextEditorFamHasta;
        private ZalvovexLabel zalvovexLabel2;
        private ZalvovexButton objZalvovexButtonSalir;
        private ZalvovexButton objZalvovexButtonCopiar;
        private System.Windows.Forms.ErrorProvider objErrorProvider;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before recorrerControles walks
        /// them; "0300025" is the same code setScreenId passes to ScreenId.
        /// </summary>
        public FormCopiaDeArticulos(string sCodCliente, string sCodDelegacion)
        {
            InitializeComponent();
            this.Cliente = sCodCliente;
            this.Delegacion = sCodDelegacion;
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0300025", LogicaNegocio.DatosUser.Idioma);
        }


        /// <summary>
        /// Called from the Load handler, so the images are set after the controls have been
        /// created.
        /// </summary>
        private void CargarImagenes()
        {
            // Colocar las imagenes
            this.objZalvovexButtonBuscarEmpresa.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonArtDesde.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonArtHasta.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonFamDesde.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonFamHasta.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonSalir.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            this.objZalvovexButtonCopiar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
        }
        /// <summary>
        /// Clears only the four range editors; the company code and its description are left as
        /// they are.
        /// </summary>
        private void LimpiarControles()
        {
            this.objZalvovexTextEditorArtDesde.Text = string.Empty;
            this.objZalvovexTextEditorArtHasta.Text = string.Empty;
            this.objZalvovexTextEditorFamDesde.Text = string.Empty;
            this.objZalvovexTextEditorFamHasta.Text = string.Empty;
        }

        /// <summary>
        /// Clears error marks only on the four range editors, not on the company editor.
        /// </summary>
        private void LimpiarErrorProvider()
        {
            objErrorProvider.SetError(this.objZalvovexTextEditorArtDesde, "");
            objErrorProvider.SetError(this.objZalvovexTextEditorArtHasta, "");
            objErrorProvider.SetError(this.objZalvovexTextEditorFamDesde, "");
            objErrorProvider.SetError(this.objZalvovexTextEditorFamHasta, "");
        }

        /// <summary>Valida que todos los datos ingresados esten correctos</summary>
        /// <returns>True si todos los datos ingresados son correcta</returns>
        private bool Validar()
        {
            // Validar does not stop at the first failure, so every invalid field gets its own mark
            // in one pass; result starts true and is only ever set to false.
            bool result = true;
            
            // Trimmed values mean a field holding only spaces counts as empty here.
            string sArticuloDesde = this.objZalvovexTextEditorArtDesde.Text.Trim();
            string sArticuloHasta = this.objZalvovexTextEditorArtHasta.Text.Trim();
            string sFamiliaDesde = this.objZalvovexTextEditorFamDesde.Text.Trim();
            string sFamiliaHasta = this.objZalvovexTextEditorFamHasta.Text.Trim();

            string sEmpresa = this.objZalvovexTextEditorEmpresa.Text.Trim();

            if (sEmpresa.Equals(""))
            {
                objErrorProvider.SetError(this.objZalvovexTextEditorEmpresa, "Debe introducir una empresa");

                result = false;
            }
            else if (!this.getCore().existsEmpresaOrathor(sEmpresa))
            {
                objErrorProvider.SetError(this.objZalvovexTextEditorEmpresa, "La empresa introducida no existe");

                result = false;
            }
            
            //art
            if (this.objZalvovexOptionSetArticulos.CheckedIndex == 1)
            {
                if (sArticuloDesde.Equals(""))
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorArtDesde, "Debe introducir un artículo desde");

                    result = false;
                }

                if (sArticuloHasta.Equals(""))
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorArtHasta, "Debe introducir un artículo hasta");

                    result = false;
                }

                // The existence check is skipped for an empty field, so, for example, an empty
                // Desde gets only "Debe introducir un artículo desde", not a second "no existe"
                // message. The lookup uses the trimmed company code even when the company check
                // above failed.
                if (!(sArticuloDesde.Equals("")) && (!getCore().existsArticulo(sEmpresa, sArticuloDesde)))
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorArtDesde, "El artículo desde introducido no existe");

                    result = false;
                }

                if (!(sArticuloHasta.Equals("")) && (!getCore().existsArticulo(sEmpresa, sArticuloHasta)))
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorArtHasta, "El artículo hasta introducido no existe");

                    result = false;
                }
                
            }
            
            //Fam
            if (this.objZalvovexOptionSetArticulos.CheckedIndex == 2)
            {
                if (sFamiliaDesde.Equals(""))
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorFamDesde, "Debe introducir una familia de artículo desde");

                    result = false;
                }

                if (sFamiliaHasta.Equals(""))
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorFamHasta, "Debe introducir una familia de artículo hasta");

                    result = false;
                }
                
                if (!(sFamiliaDesde.Equals("")) && (!getCore().existsFamiliaArticulos(sFamiliaDesde)))
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorFamDesde, "La Familia del artículo desde introducido no existe");

                    result = false;
                }

                if (!(sFamiliaHasta.Equals("")) && (!getCore().existsFamiliaArticulos(sFamiliaHasta)))
                {
                    objErrorProvider.SetError(this.objZalvovexTextEditorFamHasta, "La Familia del artículo hasta introducido no existe");

                    result = false;
                }
            }

            return result;
        }

        #region Control de Eventos
        /// <summary>
        /// The selected object is read and cast twice, once for the code and once for the
        /// description; nothing changes when the dialog is cancelled.
        /// </summary>
        private void objZalvovexButtonBuscarEmpresa_Click(object sender, EventArgs e)
        {
            using (EmpresasSearchBoundForm datosEmpresa = new EmpresasSearchBoundForm())
            {
                if (datosEmpresa.ShowDialog()== DialogResult.OK)
                {
                    this.objZalvovexTextEditorEmpresa.Text = ((VelvoRia.Core.Comunes.Empresa)((VelvoRia.Core.Comunes.EmpresaOrathor)datosEmpresa.getSelectedObject())).CodEmpresa;
                    this.objZalvovexTextEditorDescripcionEmpresa.Text = ((VelvoRia.Core.Comunes.Empresa)((VelvoRia.Core.Comunes.EmpresaOrathor)datosEmpresa.getSelectedObject())).Denominacion;
                }
            }
        }


        /// <summary>
        /// The article search is built with the company code, so a company is required first; with
        /// an empty code the company editor is marked and no dialog opens.
        /// </summary>
        private void objZalvovexButtonArtDesde_Click(object sender, EventArgs e)
        {
            string sEmpresa = this.objZalvovexTextEditorEmpresa.Text.Trim();
            if (sEmpresa.Equals(string.Empty))
            {
                objErrorProvider.SetError(this.objZalvovexTextEditorEmpresa, "Debe ingresar una empresa para buscar luego los artículos");
                return;
            }
            using (ArticuloSearchBoundForm opArticulos = new ArticuloSearchBoundForm(sEmpresa, true))
            {
                if (opArticulos.ShowDialog() == DialogResult.OK)
                {
                    this.objZalvovexTextEditorArtDesde.Text = ((VelvoRia.Core.ImputacionCostos.Ficheros.Articulo)opArticulos.getSelectedObject()).CodArticulo;
                }
            }
        }

        /// <summary>
        /// Same flow as the Desde search but fills the Hasta editor.
        /// </summary>
        private void objZalvovexButtonArtHasta_Click(object sender, EventArgs e)
        {
            string sEmpresa = this.objZalvovexTextEditorEmpresa.Text.Trim();
            if (sEmpresa.Equals(string.Empty))
            {
                objErrorProvider.SetError(this.objZalvovexTextEditorEmpresa, "Debe ingresar una empresa para buscar luego los artículos");
                return;
            }
            using (ArticuloSearchBoundForm opArticulos = new ArticuloSearchBoundForm(sEmpresa, true))
            {
                if (opArticulos.ShowDialog() == DialogResult.OK)
                {
                    this.objZalvovexTextEditorArtHasta.Text = ((VelvoRia.Core.ImputacionCostos.Ficheros.Articulo)opArticulos.getSelectedObject()).CodArticulo;
                }
            }
        }

        /// <summary>
        /// The family search takes no company, so it opens without the check the article searches
        /// make.
        /// </summary>
        private void objZalvovexButtonFamDesde_Click(object sender, EventArgs e)
        {
            using (FamiliaArticuloSearchBoundForm opFamiliaArticulos = new FamiliaArticuloSearchBoundForm())
            {
                if (opFamiliaArticulos.ShowDialog() == DialogResult.OK)
                {
                    this.objZalvovexTextEditorFamDesde.Text = ((VelvoRia.Core.ImputacionCostos.Ficheros.FamiliaArticulos)opFamiliaArticulos.getSelectedObject()).CodFamilia;
                }
            }
        }

        private void objZalvovexButtonFamHasta_Click(object sender, EventArgs e)
        {
            using (FamiliaArticuloSearchBoundForm opFamiliaArticulos = new FamiliaArticuloSearchBoundForm())
            {
                if (opFamiliaArticulos.ShowDialog() == DialogResult.OK)
                {
                    this.objZalvovexTextEditorFamHasta.Text = ((VelvoRia.Core.ImputacionCostos.Ficheros.FamiliaArticulos)opFamiliaArticulos.getSelectedObject()).CodFamilia;
                }
            }
        }

        private void FormCopiaDeArticulos_Load(object sender, EventArgs e)
        {
            CargarImagenes();
        }

        /// <summary>
        /// Each case first clears the range editors and their error marks, so values typed in one
        /// mode never carry over into another. Any index other than 0, 1 or 2 matches no case and
        /// leaves the controls unchanged.
        /// </summary>
        private void objZalvovexOptionSetArticulos_ValueChanged(object sender, EventArgs e)
        {
            switch(((Infragistics.Win.UltraWinEditors.UltraOptionSet)(sender)).CheckedIndex)
            {
                /*Todos los artículos*/
                case 0:
                    LimpiarControles();
                    LimpiarErrorProvider();
                    this.objZalvovexTextEditorArtDesde.Enabled = false;
                    this.objZalvovexTextEditorArtHasta.Enabled = false;
                    this.objZalvovexTextEditorFamDesde.Enabled = false;
                    this.objZalvovexTextEditorFamHasta.Enabled = false;
                    this.objZalvovexButtonArtDesde.Enabled = false;
                    this.objZalvovexButtonArtHasta.Enabled = false;
                    this.objZalvovexButtonFamDesde.Enabled = false;
                    this.objZalvovexButtonFamHasta.Enabled = false;
                    break;
                /*Por rango de código de artículos*/
                case 1:
                    LimpiarControles();
                    LimpiarErrorProvider();
                    this.objZalvovexTextEditorArtDesde.Enabled = true;
                    this.objZalvovexTextEditorArtHasta.Enabled = true;
                    this.objZalvovexTextEditorFamDesde.Enabled = false;
                    this.objZalvovexTextEditorFamHasta.Enabled = false;
                    this.objZalvovexButtonArtDesde.Enabled = true;
                    this.objZalvovexButtonArtHasta.Enabled = true;
                    this.objZalvovexButtonFamDesde.Enabled = false;
                    this.objZalvovexButtonFamHasta.Enabled = false;
                    break;
                /*Por familias de artículos*/
                case 2:
                    LimpiarControles();
                    LimpiarErrorProvider();
                    this.objZalvovexTextEditorArtDesde.Enabled = false;
                    this.objZalvovexTextEditorArtHasta.Enabled = false;
                    this.objZalvovexTextEditorFamDesde.Enabled = true;
                    this.objZalvovexTextEditorFamHasta.Enabled = true;
                    this.objZalvovexButtonArtDesde.Enabled = false;
                    this.objZalvovexButtonArtHasta.Enabled = false;
                    this.objZalvovexButtonFamDesde.Enabled = true;
                    this.objZalvovexButtonFamHasta.Enabled = true;
                    break;
            }
        }

        private void objZalvovexButtonCopiar_Click(object sender, EventArgs e)
        {
            // Nothing is copied or closed unless Validar passes; on failure the form stays open
            // with the error marks shown.
            if (Validar())
            {
                Empresa = this.objZalvovexTextEditorEmpresa.Text;

                // Example: mode 1 with Desde "A100" and Hasta "A200" gives Condicion "A",
                // Parametro1 "A100", Parametro2 "A200"; mode 0 sets all three to empty. The
                // mapping uses CheckedIndex, not the items' DataValue.
                switch (this.objZalvovexOptionSetArticulos.CheckedIndex)
                {
                    case 0:
                        Condicion = string.Empty;
                        Parametro1 = string.Empty;
                        Parametro2 = string.Empty;
                        break;
                    case 1:
                        Condicion = "A";
                        Parametro1 = this.objZalvovexTextEditorArtDesde.Text;
                        Parametro2 = this.objZalvovexTextEditorArtHasta.Text;
                        break;
                    case 2:
                        Condicion = "F";
                        Parametro1 = this.objZalvovexTextEditorFamDesde.Text;
                        Parametro2 = this.objZalvovexTextEditorFamHasta.Text;
                        break;
                }
                // The copy runs before Close because Close raises FormClosed, which disposes the
                // core this call uses.
                this.getCore().copiarArticulo(Empresa, Delegacion, Cliente, Parametro1, Parametro2, Condicion);
                this.Close();
            }
        }

        /// <summary>
        /// Closes without copying, so Empresa, Parametro1, Parametro2 and Condicion keep the values
        /// they had before.
        /// </summary>
        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Removes the sender's error mark as soon as its value changes, so a stale message from
        /// Validar does not stay next to edited text.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_ValueChanged(object sender, EventArgs e)
        {
            objErrorProvider.SetError((Control)sender, "");
        }

        private void objZalvovexTextEditorArtDesde_ValueChanged(object sender, EventArgs e)
        {
            objErrorProvider.SetError((Control)sender, "");
        }

        private void objZalvovexTextEditorArtHasta_ValueChanged(object sender, EventArgs e)
        {
            objErrorProvider.SetError((Control)sender, "");
        }

        private void objZalvovexTextEditorFamDesde_ValueChanged(object sender, EventArgs e)
        {
            objErrorProvider.SetError((Control)sender, "");
        }

        private void objZalvovexTextEditorFamHasta_ValueChanged(object sender, EventArgs e)
        {
            objErrorProvider.SetError((Control)sender, "");
        }

        /// <summary>
        /// Runs on every exit from the editor, including with empty text, and refreshes the
        /// description from the core. An unknown code blanks the description rather than leaving an
        /// older name.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
        {
            VelvoRia.Core.Comunes.EmpresaOrathor empresa = this.getCore().readEmpresaOrathor(this.objZalvovexTextEditorEmpresa.Text.Trim());
            if (empresa != null)
            {
                this.objZalvovexTextEditorDescripcionEmpresa.Text = empresa.Denominacion;
            }
            else
            {
                this.objZalvovexTextEditorDescripcionEmpresa.Text = string.Empty;
            }
        }
        #endregion Control de Eventos

        #region Desarrollo guiado por metodología CREQUI

        /// <summary>
        /// Appends the ScreenId's string form to the current title; each call appends again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId sid = new ScreenId("03", "0300025");
            this.Text = this.Text + sid;
        }
        #endregion Desarrollo guiado por metodología CREQUI

        /// <summary>
        /// Releasing here ties the core's lifetime to the form's visible life, separately from
        /// Dispose.
        /// </summary>
        private void FormCopiaDeArticulos_FormClosed(object sender, FormClosedEventArgs e)
        {
            releaseCore();
        }

        /// <summary>
        /// Lazy creation: the first caller creates the core, and later callers get the same
        /// instance.
        /// </summary>
        private VelvoRia.Core.ICore getCore()
        {
            if (core == null)
            {
                core = VelvoRia.Core.CoreFactory.createCore();
            }

            return core;
        }

        /// <summary>
        /// Disposes the core but keeps the reference, so a getCore call after this returns the
        /// disposed instance.
        /// </summary>
        private void releaseCore()
        {
            if (core != null)
            {
                core.Dispose();
            }
        }

        /// <summary>
        /// Disposes only the designer components; the core is released on FormClosed, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The option set starts at CheckedIndex 0 with every
        /// range editor and search button disabled, matching what the "all articles" case sets. Its
        /// items carry DataValues "T", "A" and "F".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.objZalvovexTextEditorEmpresa = new ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionEmpresa = new ZalvovexTextEditor();
            this.objZalvovexButtonBuscarEmpresa = new ZalvovexButton();
            this.objZalvovexGroupBoxEmpresa = new ZalvovexGroupBox();
            this.objZalvovexGroupBoxArticulos = new ZalvovexGroupBox();
            this.objZalvovexButtonArtHasta = new ZalvovexButton();
            this.objZalvovexTextEditorArtHasta = new ZalvovexTextEditor();
            this.zalvovexLabel3 = new ZalvovexLabel();
            this.objZalvovexButtonFamHasta = new ZalvovexButton();
            this.objZalvovexTextEditorFamHasta = new ZalvovexTextEditor();
            this.zalvovexLabel2 = new ZalvovexLabel();
            this.objZalvovexButtonFamDesde = new ZalvovexButton();
            this.objZalvovexTextEditorFamDesde = new ZalvovexTextEditor();
            this.zalvovexLabel1 = new ZalvovexLabel();
            this.objZalvovexButtonArtDesde = new ZalvovexButton();
            this.objZalvovexTextEditorArtDesde = new ZalvovexTextEditor();
            this.objZalvovexLabelCliente = new ZalvovexLabel();
            this.objZalvovexOptionSetArticulos = new ZalvovexOptionSet();
            this.zalvovexGroupBox1 = new ZalvovexGroupBox();
            this.objZalvovexButtonSalir = new ZalvovexButton();
            this.objZalvovexButtonCopiar = new ZalvovexButton();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            this.objZalvovexGroupBoxEmpresa.SuspendLayout();
            this.objZalvovexGroupBoxArticulos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArtHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArtDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetArticulos)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.AutoSize = false;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(11, 17);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(62, 20);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 0;
            this.objZalvovexTextEditorEmpresa.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorEmpresa_ValueChanged);
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.AutoSize = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(110, 17);
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(481, 20);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 2;
            this.objZalvovexTextEditorDescripcionEmpresa.TabStop = false;
            // 
            // objZalvovexButtonBuscarEmpresa
            // 
            this.objZalvovexButtonBuscarEmpresa.Clave = false;
            this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(78, 17);
            this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
            this.objZalvovexButtonBuscarEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
            this.objZalvovexButtonBuscarEmpresa.TabIndex = 1;
            this.objZalvovexButtonBuscarEmpresa.TabStop = false;
            this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
            // 
            // objZalvovexGroupBoxEmpresa
            // 
            this.objZalvovexGroupBoxEmpresa.Clave = false;
            this.objZalvovexGroupBoxEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexGroupBoxEmpresa.Location = new System.Drawing.Point(6, 7);
            this.objZalvovexGroupBoxEmpresa.ModificableDiseño = true;
            this.objZalvovexGroupBoxEmpresa.ModificableHabilitado = true;
            this.objZalvovexGroupBoxEmpresa.ModificableVisible = true;
            this.objZalvovexGroupBoxEmpresa.Name = "objZalvovexGroupBoxEmpresa";
            this.objZalvovexGroupBoxEmpresa.ZalvovexVisible = true;
            this.objZalvovexGroupBoxEmpresa.Size = new System.Drawing.Size(611, 46);
            this.objZalvovexGroupBoxEmpresa.SoloLectura = false;
            this.objZalvovexGroupBoxEmpresa.TabIndex = 0;
            this.objZalvovexGroupBoxEmpresa.TabStop = false;
            this.objZalvovexGroupBoxEmpresa.Text = "Empresa";
            // 
            // objZalvovexGroupBoxArticulos
            // 
            this.objZalvovexGroupBoxArticulos.Clave = false;
            this.objZalvovexGroupBoxArticulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexButtonArtHasta);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexTextEditorArtHasta);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexButtonFamHasta);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexTextEditorFamHasta);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexButtonFamDesde);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexTextEditorFamDesde);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexButtonArtDesde);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexTextEditorArtDesde);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexLabelCliente);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexOptionSetArticulos);
            this.objZalvovexGroupBoxArticulos.Location = new System.Drawing.Point(6, 58);
            this.objZalvovexGroupBoxArticulos.ModificableDiseño = true;
            this.objZalvovexGroupBoxArticulos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxArticulos.ModificableVisible = true;
            this.objZalvovexGroupBoxArticulos.Name = "objZalvovexGroupBoxArticulos";
            this.objZalvovexGroupBoxArticulos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxArticulos.Size = new System.Drawing.Size(611, 131);
            this.objZalvovexGroupBoxArticulos.SoloLectura = false;
            this.objZalvovexGroupBoxArticulos.TabIndex = 1;
            this.objZalvovexGroupBoxArticulos.TabStop = false;
            this.objZalvovexGroupBoxArticulos.Text = "Articulos";
            // 
            // objZalvovexButtonArtHasta
            // 
            this.objZalvovexButtonArtHasta.Clave = false;
            this.objZalvovexButtonArtHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonArtHasta.Enabled = false;
            this.objZalvovexButtonArtHasta.Location = new System.Drawing.Point(567, 54);
            this.objZalvovexButtonArtHasta.ModificableDiseño = true;
            this.objZalvovexButtonArtHasta.ModificableHabilitado = true;
            this.objZalvovexButtonArtHasta.ModificableVisible = true;
            this.objZalvovexButtonArtHasta.Name = "objZalvovexButtonArtHasta";
            this.objZalvovexButtonArtHasta.ZalvovexVisible = true;
            this.objZalvovexButtonArtHasta.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonArtHasta.SoloLectura = false;
            this.objZalvovexButtonArtHasta.TabIndex = 6;
            this.objZalvovexButtonArtHasta.TabStop = false;
            this.objZalvovexButtonArtHasta.Click += new System.EventHandler(this.objZalvovexButtonArtHasta_Click);
            // 
            // objZalvovexTextEditorArtHasta
            // 
            this.objZalvovexTextEditorArtHasta.AutoSize = false;
            this.objZalvovexTextEditorArtHasta.Clave = false;
            this.objZalvovexTextEditorArtHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorArtHasta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorArtHasta.Enabled = false;
            this.objZalvovexTextEditorArtHasta.Location = new System.Drawing.Point(451, 54);
            this.objZalvovexTextEditorArtHasta.ModificableDiseño = true;
            this.objZalvovexTextEditorArtHasta.ModificableHabilitado = true;
            this.objZalvovexTextEditorArtHasta.ModificableVisible = false;
            this.objZalvovexTextEditorArtHasta.Name = "objZalvovexTextEditorArtHasta";
            this.objZalvovexTextEditorArtHasta.ZalvovexVisible = true;
            this.objZalvovexTextEditorArtHasta.Size = new System.Drawing.Size(110, 20);
            this.objZalvovexTextEditorArtHasta.SoloLectura = false;
            this.objZalvovexTextEditorArtHasta.TabIndex = 5;
            this.objZalvovexTextEditorArtHasta.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorArtHasta_ValueChanged);
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(413, 56);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(40, 16);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Hasta";
            // 
            // objZalvovexButtonFamHasta
            // 
            this.objZalvovexButtonFamHasta.Clave = false;
            this.objZalvovexButtonFamHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFamHasta.Enabled = false;
            this.objZalvovexButtonFamHasta.Location = new System.Drawing.Point(508, 84);
            this.objZalvovexButtonFamHasta.ModificableDiseño = true;
            this.objZalvovexButtonFamHasta.ModificableHabilitado = true;
            this.objZalvovexButtonFamHasta.ModificableVisible = true;
            this.objZalvovexButtonFamHasta.Name = "objZalvovexButtonFamHasta";
            this.objZalvovexButtonFamHasta.ZalvovexVisible = true;
            this.objZalvovexButtonFamHasta.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonFamHasta.SoloLectura = false;
            this.objZalvovexButtonFamHasta.TabIndex = 12;
            this.objZalvovexButtonFamHasta.TabStop = false;
            this.objZalvovexButtonFamHasta.Click += new System.EventHandler(this.objZalvovexButtonFamHasta_Click);
            // 
            // objZalvovexTextEditorFamHasta
            // 
            this.objZalvovexTextEditorFamHasta.AutoSize = false;
            this.objZalvovexTextEditorFamHasta.Clave = false;
            this.objZalvovexTextEditorFamHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFamHasta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorFamHasta.Enabled = false;
            this.objZalvovexTextEditorFamHasta.Location = new System.Drawing.Point(451, 84);
            this.objZalvovexTextEditorFamHasta.ModificableDiseño = true;
            this.objZalvovexTextEditorFamHasta.ModificableHabilitado = true;
            this.objZalvovexTextEditorFamHasta.ModificableVisible = false;
            this.objZalvovexTextEditorFamHasta.Name = "objZalvovexTextEditorFamHasta";
            this.objZalvovexTextEditorFamHasta.ZalvovexVisible = true;
            this.objZalvovexTextEditorFamHasta.Size = new System.Drawing.Size(51, 20);
            this.objZalvovexTextEditorFamHasta.SoloLectura = false;
            this.objZalvovexTextEditorFamHasta.TabIndex = 11;
            this.objZalvovexTextEditorFamHasta.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorFamHasta_ValueChanged);
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(413, 86);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(40, 16);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 10;
            this.zalvovexLabel2.Text = "Hasta";
            // 
            // objZalvovexButtonFamDesde
            // 
            this.objZalvovexButtonFamDesde.Clave = false;
            this.objZalvovexButtonFamDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFamDesde.Enabled = false;
            this.objZalvovexButtonFamDesde.Location = new System.Drawing.Point(317, 84);
            this.objZalvovexButtonFamDesde.ModificableDiseño = true;
            this.objZalvovexButtonFamDesde.ModificableHabilitado = true;
            this.objZalvovexButtonFamDesde.ModificableVisible = true;
            this.objZalvovexButtonFamDesde.Name = "objZalvovexButtonFamDesde";
            this.objZalvovexButtonFamDesde.ZalvovexVisible = true;
            this.objZalvovexButtonFamDesde.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonFamDesde.SoloLectura = false;
            this.objZalvovexButtonFamDesde.TabIndex = 9;
            this.objZalvovexButtonFamDesde.TabStop = false;
            this.objZalvovexButtonFamDesde.Click += new System.EventHandler(this.objZalvovexButtonFamDesde_Click);
            // 
            // objZalvovexTextEditorFamDesde
            // 
            this.objZalvovexTextEditorFamDesde.AutoSize = false;
            this.objZalvovexTextEditorFamDesde.Clave = false;
            this.objZalvovexTextEditorFamDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFamDesde.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorFamDesde.Enabled = false;
            this.objZalvovexTextEditorFamDesde.Location = new System.Drawing.Point(260, 84);
            this.objZalvovexTextEditorFamDesde.ModificableDiseño = true;
            this.objZalvovexTextEditorFamDesde.ModificableHabilitado = true;
            this.objZalvovexTextEditorFamDesde.ModificableVisible = false;
            this.objZalvovexTextEditorFamDesde.Name = "objZalvovexTextEditorFamDesde";
            this.objZalvovexTextEditorFamDesde.ZalvovexVisible = true;
            this.objZalvovexTextEditorFamDesde.Size = new System.Drawing.Size(51, 20);
            this.objZalvovexTextEditorFamDesde.SoloLectura = false;
            this.objZalvovexTextEditorFamDesde.TabIndex = 8;
            this.objZalvovexTextEditorFamDesde.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorFamDesde_ValueChanged);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(222, 86);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(40, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 7;
            this.zalvovexLabel1.Text = "Desde";
            // 
            // objZalvovexButtonArtDesde
            // 
            this.objZalvovexButtonArtDesde.Clave = false;
            this.objZalvovexButtonArtDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonArtDesde.Enabled = false;
            this.objZalvovexButtonArtDesde.Location = new System.Drawing.Point(376, 54);
            this.objZalvovexButtonArtDesde.ModificableDiseño = true;
            this.objZalvovexButtonArtDesde.ModificableHabilitado = true;
            this.objZalvovexButtonArtDesde.ModificableVisible = true;
            this.objZalvovexButtonArtDesde.Name = "objZalvovexButtonArtDesde";
            this.objZalvovexButtonArtDesde.ZalvovexVisible = true;
            this.objZalvovexButtonArtDesde.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonArtDesde.SoloLectura = false;
            this.objZalvovexButtonArtDesde.TabIndex = 3;
            this.objZalvovexButtonArtDesde.TabStop = false;
            this.objZalvovexButtonArtDesde.Click += new System.EventHandler(this.objZalvovexButtonArtDesde_Click);
            // 
            // objZalvovexTextEditorArtDesde
            // 
            this.objZalvovexTextEditorArtDesde.AutoSize = false;
            this.objZalvovexTextEditorArtDesde.Clave = false;
            this.objZalvovexTextEditorArtDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorArtDesde.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorArtDesde.Enabled = false;
            this.objZalvovexTextEditorArtDesde.Location = new System.Drawing.Point(260, 54);
            this.objZalvovexTextEditorArtDesde.ModificableDiseño = true;
            this.objZalvovexTextEditorArtDesde.ModificableHabilitado = true;
            this.objZalvovexTextEditorArtDesde.ModificableVisible = false;
            this.objZalvovexTextEditorArtDesde.Name = "objZalvovexTextEditorArtDesde";
            this.objZalvovexTextEditorArtDesde.ZalvovexVisible = true;
            this.objZalvovexTextEditorArtDesde.Size = new System.Drawing.Size(110, 20);
            this.objZalvovexTextEditorArtDesde.SoloLectura = false;
            this.objZalvovexTextEditorArtDesde.TabIndex = 2;
            this.objZalvovexTextEditorArtDesde.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorArtDesde_ValueChanged);
            // 
            // objZalvovexLabelCliente
            // 
            this.objZalvovexLabelCliente.Clave = false;
            this.objZalvovexLabelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCliente.Location = new System.Drawing.Point(222, 56);
            this.objZalvovexLabelCliente.ModificableDiseño = true;
            this.objZalvovexLabelCliente.ModificableHabilitado = true;
            this.objZalvovexLabelCliente.ModificableVisible = true;
            this.objZalvovexLabelCliente.Name = "objZalvovexLabelCliente";
            this.objZalvovexLabelCliente.ZalvovexVisible = true;
            this.objZalvovexLabelCliente.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelCliente.SoloLectura = false;
            this.objZalvovexLabelCliente.TabIndex = 1;
            this.objZalvovexLabelCliente.Text = "Desde";
            // 
            // objZalvovexOptionSetArticulos
            // 
            this.objZalvovexOptionSetArticulos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexOptionSetArticulos.CheckedIndex = 0;
            this.objZalvovexOptionSetArticulos.Clave = false;
            this.objZalvovexOptionSetArticulos.ColorDeFondo = System.Drawing.Color.Empty;
            valueListItem1.DataValue = "T";
            valueListItem1.DisplayText = "Todos los Artículos";
            valueListItem2.DataValue = "A";
            valueListItem2.DisplayText = "Por rango de Código de Artículos";
            valueListItem3.DataValue = "F";
            valueListItem3.DisplayText = "Por rango de Familias de Artículos";
            this.objZalvovexOptionSetArticulos.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.objZalvovexOptionSetArticulos.ItemSpacingVertical = 14;
            this.objZalvovexOptionSetArticulos.Location = new System.Drawing.Point(21, 22);
            this.objZalvovexOptionSetArticulos.ModificableDiseño = true;
            this.objZalvovexOptionSetArticulos.ModificableHabilitado = true;
            this.objZalvovexOptionSetArticulos.ModificableVisible = true;
            this.objZalvovexOptionSetArticulos.Name = "objZalvovexOptionSetArticulos";
            this.objZalvovexOptionSetArticulos.ZalvovexVisible = true;
            this.objZalvovexOptionSetArticulos.Size = new System.Drawing.Size(194, 90);
            this.objZalvovexOptionSetArticulos.SoloLectura = false;
            this.objZalvovexOptionSetArticulos.TabIndex = 0;
            this.objZalvovexOptionSetArticulos.Text = "Todos los Artículos";
            this.objZalvovexOptionSetArticulos.ValueChanged += new System.EventHandler(this.objZalvovexOptionSetArticulos_ValueChanged);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonSalir);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonCopiar);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(6, 195);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(611, 48);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Acciones";
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(507, 16);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 1;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objZalvovexButtonCopiar
            // 
            this.objZalvovexButtonCopiar.Clave = false;
            this.objZalvovexButtonCopiar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCopiar.Location = new System.Drawing.Point(421, 16);
            this.objZalvovexButtonCopiar.ModificableDiseño = true;
            this.objZalvovexButtonCopiar.ModificableHabilitado = true;
            this.objZalvovexButtonCopiar.ModificableVisible = true;
            this.objZalvovexButtonCopiar.Name = "objZalvovexButtonCopiar";
            this.objZalvovexButtonCopiar.ZalvovexVisible = true;
            this.objZalvovexButtonCopiar.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButtonCopiar.SoloLectura = false;
            this.objZalvovexButtonCopiar.TabIndex = 0;
            this.objZalvovexButtonCopiar.Text = "Copiar";
            this.objZalvovexButtonCopiar.Click += new System.EventHandler(this.objZalvovexButtonCopiar_Click);
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // FormCopiaDeArticulos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 251);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBoxArticulos);
            this.Controls.Add(this.objZalvovexGroupBoxEmpresa);
            this.Name = "FormCopiaDeArticulos";
            this.Text = "Copia de Artiículos";
            this.Load += new System.EventHandler(this.FormCopiaDeArticulos_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCopiaDeArticulos_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            this.objZalvovexGroupBoxEmpresa.ResumeLayout(false);
            this.objZalvovexGroupBoxArticulos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArtHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArtDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetArticulos)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
