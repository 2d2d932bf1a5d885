/*
 * Prints documents from Word templates on three tabs: certification measurements or invoices for a
 * work, sales invoices for a company, and purchase orders for a company. Each tab's print button
 * first runs its dataOK method, which marks every failed check on objErrorProvider and returns
 * false if any check failed. Only when that passes does it call the matching imprimir method. That
 * method reads the same controls again, has the core render into a file under ZALVOVEX\Temp, and
 * opens the result with the shell. Leave, ValueChanged and search handlers fill in descriptions
 * and clear error marks, all through the single core instance that getCore creates on first use.
 */
namespace ORATHOR.ModuloComunes.Configuraciones
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;

    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;

    using WelriTor;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.PresupuestosObra.Presupuestos;
    using VelvoRia.Core.PresupuestosObra.Obras;
    using VelvoRia.Core.PresupuestosObra.Mediciones;
    using VelvoRia.Core.Facturacion;
    using VelvoRia.Core.Comunes;
    using VelvoRia.Core.ImputacionCostos.GestionDeCompras;
    using VelvoRia.LogicaNegocio;
    using Zalvovex.WinForms.Searchs.Generic;
    using Zalvovex.WinForms.Searchs.Implementations.PresupuestosObra.Obra;
    using Zalvovex.WinForms.Util;
    using VelvoRia.WinForms.Util;
    using BradeRen.SearchForms.Implementations.PresupuestosObra.Obra;
    using BrariTor;

    public partial class ImpresionPlantillasBoundForm : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Filled by GetPresupuesto through the TipoPresupuestoCodigo property and copied into
        /// objZalvovexTextEditorCodigoPresupuesto. objshmTextEditorCodCertificacion_Leave
        /// overwrites it with that editor's text, so after a certification lookup it follows the
        /// editor rather than the core.
        /// </summary>
        private string tipoPresupuestoCodigo = String.Empty;
        /// <summary>
        /// Written directly by GetPresupuesto and read back through TipoPresupuestoDescripcion when
        /// the description editor is filled. The property and the field are the same storage.
        /// </summary>
        private string tipoPresupuestoDescripcion = string.Empty;
        private string tipoCertificacionCodigo = string.Empty;
        /// <summary>
        /// sCodigoObra, sCodigoPresupuesto and fecha are snapshots that imprimirCertificacion takes
        /// at print time. Several handlers declare locals with the same names, which shadow these
        /// fields inside those methods.
        /// </summary>
        private string sCodigoObra = string.Empty;
        private string sCodigoPresupuesto = string.Empty;
        /// <summary>
        /// Stays at DateTime.MinValue until imprimirCertificacion copies the date editor's DateTime
        /// into it.
        /// </summary>
        private DateTime fecha = DateTime.MinValue;

        /// <summary>
        /// These public accessors let the code that opens the form read or preset the values that
        /// GetPresupuesto otherwise fills.
        /// </summary>
        public string TipoPresupuestoCodigo { get { return this.tipoPresupuestoCodigo; } set { this.tipoPresupuestoCodigo = value; } }
        public string TipoPresupuestoDescripcion { get { return this.tipoPresupuestoDescripcion; } set { this.tipoPresupuestoDescripcion = value; } }
        public string TipoCertificadoCodigo { get { return this.tipoCertificacionCodigo; } set { this.tipoCertificacionCodigo = value; } }

        /// <summary>
        /// Every message passes through traducir or Regionalizar.traducirTexto before display, so
        /// the literal Spanish text is what the translation lookup receives. Changing a literal
        /// therefore changes the lookup key too.
        /// </summary>
        private const string COD_OBRA_NO_VACIO = "El código de Obra no puede estar vacio.";
        private const string COD_OBRA_INEXISTENTE = "Código de Obra inexistente.";
        private const string NO_TIENE_PERMISO = "No tiene acceso a la obra.";
        private const string SELECCIONE_PRES = "Debe seleccionar un presupuesto primero.";
        private const string SELECCIONE_EMP = "Debe seleccionar una empresa primero.";
        private const string COD_CERTIFIACION_NO_VACIO = "El código de certificación no puede estar vacio.";
        private const string COD_CERTIFICACION_INEXISTENTE = "Código de certificación inexistente.";

        private const string COD_PLANTILLA_NO_VACIO = "El código de plantilla no puede estar vacio.";
        private const string COD_PLANTILLA_INEXISTENTE = "Código de plantilla inexistente.";

        private const string COD_EMPRESA_NO_VACIO = "El código de Empresa no puede estar vacio.";
        private const string COD_EMPRESA_INEXISTENTE = "Código de Empresa inexistente.";

        private const string NUM_SERIE_NO_VACIO = "La serie de factura no puede estar vacio.";
        private const string NUM_FACTURA_NO_VACIO = "El número de factura no puede estar vacio.";
        /// <summary>
        /// Set on the 'hasta' editor when it holds a number smaller than 'desde'. Both the
        /// sales-invoice tab and the purchase-order tab use it.
        /// </summary>
        private const string NUM_FACTURA_HASTA_NO_MAYOR = "El número de factura hasta no puede ser mayor al numero de factura desde.";

        private const string PLANTILLA_NO_EXISTE = "No existe plantilla para el tipo de la factura seleccionada.";


        /// <summary>
        /// Null until getCore first runs. Every lookup, validation and rendering call in the form
        /// then goes through this one instance.
        /// </summary>
        private VelvoRia.Core.ICore core;
        /// <summary>
        /// Wraps the animation object that the main menu form reports as active. The imprimir
        /// methods start it before rendering and stop it both on success and inside their
        /// OrathorException handlers.
        /// </summary>
        private Zalvovex.Interfaces.Animacion objAnimacion;
        /// <summary>
        /// Set to true when an obra is picked through a search or found on exit from the code
        /// editor, and set to false when that lookup returns null.
        /// </summary>
        private bool bObraOK = false;
        /// <summary>
        /// Both are filled by imprimirCertificacion with int.Parse on the certification editor and
        /// on whichever template editor the certification option selects.
        /// </summary>
        private int iCodigoCertificacion = 0;
        private int iCodigoPlantilla = 0;
        #region Constructores
        /// <summary>
        /// InitializeComponent has to run first because every later step touches designer controls.
        /// The designer sets CheckedIndex 0 before it subscribes
        /// objUltraOptionSetCertificacion_ValueChanged, so that handler never runs for the initial
        /// value. habilitarFacturaCertificacion(false) therefore disables the invoice-template
        /// controls by hand to match option 0. setScreenId runs after the translation pass, so its
        /// suffix is added to the already translated title.
        /// </summary>
        public ImpresionPlantillasBoundForm()
        {
            this.InitializeComponent();
            // Translates the form's control texts under screen code "0200144", the same code that
            // setScreenId appends to the title.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200144", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            this.iniciarApariencia();
            this.habilitarFacturaCertificacion(false);
            this.cargarCombos();
            this.setScreenId();
            // The menu form returned by getFormMenuPrincipal is cast to IFormMenuPrincipal. If it
            // does not implement that interface, the cast throws and the form cannot be built.
            this.objAnimacion = new Zalvovex.Interfaces.Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
        }

        #endregion

        #region Metodos Privados
        /// <summary>
        /// Prepares the initial look: it empties the date editor and puts the print and search
        /// icons on the buttons of all three tabs.
        /// </summary>
        private void iniciarApariencia()
        {

            // The designer gives the date editor a fixed date. Setting it to null here leaves the
            // editor empty until a certification is looked up or picked.
            this.objZalvovexDateTimeEditorFecha.Value = null;

            this.objZalvovexButtonImprimir1.Appearance.Image = IxraRex.Imagenes.GetBotonImprimir();
            this.objZalvovexButtonSearchObra.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            this.objZalvovexButtonSearchMedicion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            this.objZalvovexButtonSearchPlantillaMed.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            this.objZalvovexButtonSearchPlantillaFac.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();

            this.objZalvovexButtonImprimir2.Appearance.Image = IxraRex.Imagenes.GetBotonImprimir();
            this.objZalvovexButtonSearchEmpresaFac.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            this.objZalvovexButtonSearchPlantillaVen.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();

            this.objZalvovexButtonImprimir3.Appearance.Image = IxraRex.Imagenes.GetBotonImprimir();
            this.objZalvovexButtonSearchEmpresaPed.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            this.objZalvovexButtonSearchPlantillaPed.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();

        }
        #region Datos Correctos

        /// <summary>
        /// Clears only the mark on the obra description. Marks on every other control stay until
        /// their own handlers or searches clear them.
        /// </summary>
        private void clearErrors()
        {
            this.objErrorProvider.SetError(this.objZalvovexTextEditorDescObra, string.Empty);
        }

        /// <summary>
        /// Runs the obra, certification and template checks one after another without stopping at
        /// the first failure, so the user sees every problem at once. The result is false if any
        /// check failed. A check that passes never clears an old mark here; clearing is left to the
        /// handlers and searches.
        /// </summary>
        private bool dataOKCertidicacion()
        {
            bool retorno = true;

            if (this.objZalvovexTextEditorCodigoObra.Text == string.Empty)
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorDescObra, this.traducir(COD_OBRA_NO_VACIO));
                retorno = false;
            }
            else
            {
                bool accesoExistente;
                // Passes the current user's name. When the result is null, the out flag tells a
                // missing code apart from a code the user may not open.
                ObraOrathor ObraOrathorEncontrada = this.getCore().readObraOrathor(this.objZalvovexTextEditorCodigoObra.Text, DatosUserGeneral.Nombre, out accesoExistente);

                if (ObraOrathorEncontrada == null)
                {
                    // When accesoExistente is true the 'inexistente' text is shown, and when it is
                    // false the 'no access' text is shown.
                    string strError = accesoExistente ? COD_OBRA_INEXISTENTE : NO_TIENE_PERMISO;
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorDescObra, this.traducir(strError));
                    retorno = false;
                }
            }

            // This check runs even when the obra check has just failed. In that case the existence
            // query below uses whatever obra and presupuesto texts are present.
            if (this.objshmTextEditorCodCertificacion.Text == string.Empty)
            {
                this.objErrorProvider.SetError(this.objZalvovexButtonSearchMedicion, this.traducir(COD_CERTIFIACION_NO_VACIO));
                retorno = false;
            }
            else
            {
                string sCodigoObra = this.objZalvovexTextEditorCodigoObra.Text;
                string sCodigoPresupuesto = this.objZalvovexTextEditorCodigoPresupuesto.Text;

                // The mask only allows up to eight digits with a space prompt and a minimum of 1,
                // so the converted value is a positive code.
                int codigoCertificacion = Convert.ToInt32(this.objshmTextEditorCodCertificacion.Text);

                // The presupuesto code comes from the read-only editor that GetPresupuesto filled.
                // If no presupuesto was found, the query runs with an empty presupuesto code.
                if (!this.getCore().existsMedicionCertificacionCabecera(sCodigoObra, sCodigoPresupuesto, codigoCertificacion))
                {
                    this.objErrorProvider.SetError(this.objZalvovexButtonSearchMedicion, this.traducir(COD_CERTIFICACION_INEXISTENTE));
                    retorno = false;
                }
            }

            // Index 0 is 'Medición de Certificación' and index 1 is 'Factura de Certificación'.
            // Only the active option's template is checked, because
            // objUltraOptionSetCertificacion_ValueChanged disables and clears the other one.
            if (this.objUltraOptionSetCertificacion.CheckedIndex == 0)
            {
                // The measurement template must belong to a tipo of group "MC", while the invoice
                // branch below checks group "FV". Both use existsPlantilla.
                if (this.objZalvovexTextEditorCodPlantillaMed.Text == string.Empty)
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaMed, this.traducir(COD_PLANTILLA_NO_VACIO));
                    retorno = false;
                }
                else if (!this.existsPlantilla("MC", int.Parse(this.objZalvovexTextEditorCodPlantillaMed.Text)))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaMed, this.traducir(COD_PLANTILLA_INEXISTENTE));
                    retorno = false;
                }
            }
            else
            {
                if (this.objZalvovexTextEditorCodPlantillaFac.Text == string.Empty)
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaFac, this.traducir(COD_PLANTILLA_NO_VACIO));
                    retorno = false;
                }
                else if (!this.existsPlantilla("FV", int.Parse(this.objZalvovexTextEditorCodPlantillaFac.Text)))
                {
                    this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaFac, this.traducir(COD_PLANTILLA_INEXISTENTE));
                    retorno = false;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Checks the company, a template of group "FV", the serie and the number range, marking
        /// each failure. For example, desde 100 with hasta 50 marks the 'hasta' editor. An empty
        /// 'hasta' skips the range check, and imprimirFacturaVenta then sends 0 as the upper bound.
        /// </summary>
        private bool dataOKFacturaVenta()
        {
            bool retorno = true;

            // Only the existence of the company is checked here. Unlike the obra check, no user
            // name or access flag is involved.
            if (this.objZalvovexTextEditorEmpresaFac.Text == string.Empty)
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorDescEmpresaFac, this.traducir(COD_EMPRESA_NO_VACIO));
                retorno = false;
            }
            else if (!this.getCore().existsEmpresaOrathor(this.objZalvovexTextEditorEmpresaFac.Text))
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorDescEmpresaFac, this.traducir(COD_EMPRESA_INEXISTENTE));
                retorno = false;
            }

            if (this.objZalvovexTextEditorCodPlantillaVen.Text == string.Empty)
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaVen, this.traducir(COD_PLANTILLA_NO_VACIO));
                retorno = false;
            }
            else if (!this.existsPlantilla("FV", int.Parse(this.objZalvovexTextEditorCodPlantillaVen.Text)))
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaVen, this.traducir(COD_PLANTILLA_INEXISTENTE));
                retorno = false;
            }

            // The serie must not be empty. The designer limits its length to 5 characters.
            if (this.objZalvovexTextEditorSerieFac.Text == string.Empty)
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorSerieFac, this.traducir(NUM_SERIE_NO_VACIO));
                retorno = false;
            }

            // The number masks accept up to ten digits, while int.Parse here handles values only
            // up to 2147483647. A larger entry makes the parse throw, whereas imprimirFacturaVenta
            // reads the same fields with long.Parse.
            if (this.objZalvovexTextEditorNumDesdeFac.Text == string.Empty)
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorNumDesdeFac, this.traducir(NUM_FACTURA_NO_VACIO));
                retorno = false;
            }
            else if (this.objZalvovexTextEditorNumHastaFac.Text != string.Empty && int.Parse(this.objZalvovexTextEditorNumHastaFac.Text) < int.Parse(this.objZalvovexTextEditorNumDesdeFac.Text))
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorNumHastaFac, this.traducir(NUM_FACTURA_HASTA_NO_MAYOR));
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Works like dataOKFacturaVenta but for purchase orders: the template must belong to group
        /// "GC" and there is no serie check. The same rules apply for desde, the optional hasta and
        /// the range comparison.
        /// </summary>
        private bool dataOKPedidoCompra()
        {
            bool retorno = true;

            if (this.objZalvovexTextEditorEmpresaPed.Text == string.Empty)
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorDescEmpresaPed, this.traducir(COD_EMPRESA_NO_VACIO));
                retorno = false;
            }
            else if (!this.getCore().existsEmpresaOrathor(this.objZalvovexTextEditorEmpresaPed.Text))
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorDescEmpresaPed, this.traducir(COD_EMPRESA_INEXISTENTE));
                retorno = false;
            }

            if (this.objZalvovexTextEditorCodPlantillaPed.Text == string.Empty)
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaPed, this.traducir(COD_PLANTILLA_NO_VACIO));
                retorno = false;
            }
            else if (!this.existsPlantilla("GC", int.Parse(this.objZalvovexTextEditorCodPlantillaPed.Text)))
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaPed, this.traducir(COD_PLANTILLA_INEXISTENTE));
                retorno = false;
            }

            if (this.objZalvovexTextEditorNumDesdePed.Text == string.Empty)
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorNumDesdePed, this.traducir(NUM_FACTURA_NO_VACIO));
                retorno = false;
            }
            else if (this.objZalvovexTextEditorNumHastaPed.Text != string.Empty && int.Parse(this.objZalvovexTextEditorNumHastaPed.Text) < int.Parse(this.objZalvovexTextEditorNumDesdePed.Text))
            {
                this.objErrorProvider.SetError(this.objZalvovexTextEditorNumHastaPed, this.traducir(NUM_FACTURA_HASTA_NO_MAYOR));
                retorno = false;
            }

            return retorno;
        }

        #endregion
        #region Traducir


        /// <summary>
        /// Kept so the validation methods can translate their constant messages with a short call.
        /// </summary>
        private string traducir(string text)
        {
            return Zalvovex.WinForms.Util.Regionalizar.traducirTexto(text);
        }
        #endregion
        #region ConsultarPresupuesto
        /// <summary>
        /// Loads the presupuesto code to certify and its type description for the obra. When
        /// readObraPres returns null, both are cleared; when readTipoPresupuesto returns null, the
        /// description keeps whatever it held before.
        /// </summary>
        private void GetPresupuesto(string sCodigoObra)
        {
            Presupuesto oPres = this.getCore().readObraPres(sCodigoObra);
            if (oPres != null)
            {
                // oPres only decides whether the obra has a presupuesto at all. The code stored is
                // the one getCodigoPresupuestoCertificar returns, not a value taken from oPres.
                this.TipoPresupuestoCodigo = this.getCore().getCodigoPresupuestoCertificar(sCodigoObra);
                TipoPresupuesto tp = this.getCore().readTipoPresupuesto(this.TipoPresupuestoCodigo);
                if (tp != null)
                {
                    // Set through the field rather than the property; both reach the same storage.
                    this.tipoPresupuestoDescripcion = tp.Descripcion;
                }
            }
            else
            {
                this.TipoPresupuestoCodigo = string.Empty;
                this.tipoPresupuestoDescripcion = string.Empty;
            }
        }

        #endregion

        #region Habilitar Botones de Certificación

        /// <summary>
        /// Enables or disables only the code editor and its search button. The description editor
        /// is always disabled by the designer and only shows looked-up text.
        /// </summary>
        private void habilitarMedicionCertificacion(bool habilita)
        {
            this.objZalvovexTextEditorCodPlantillaMed.Enabled = habilita;
            this.objZalvovexButtonSearchPlantillaMed.Enabled = habilita;
        }

        /// <summary>
        /// The invoice-template counterpart of habilitarMedicionCertificacion. The constructor and
        /// the option handler call the two with opposite values.
        /// </summary>
        private void habilitarFacturaCertificacion(bool habilita)
        {
            this.objZalvovexTextEditorCodPlantillaFac.Enabled = habilita;
            this.objZalvovexButtonSearchPlantillaFac.Enabled = habilita;
        }

        #endregion

        #region Limpiar Data

        /// <summary>
        /// Empties the code and description but leaves any error mark on the description.
        /// objUltraOptionSetCertificacion_ValueChanged calls it when switching to the invoice
        /// option.
        /// </summary>
        private void clearDataMedicion()
        {
            this.objZalvovexTextEditorCodPlantillaMed.Text = string.Empty;
            this.objZalvovexTextEditorDescPlantillaMed.Text = string.Empty;
        }

        /// <summary>
        /// Called when switching back to the measurement option, so a previously typed invoice
        /// template is not kept.
        /// </summary>
        private void clearDataFacturacion()
        {
            this.objZalvovexTextEditorCodPlantillaFac.Text = string.Empty;
            this.objZalvovexTextEditorDescPlantillaFac.Text = string.Empty;
        }
        #endregion
        #region Opciones
        /// <summary>
        /// Maps the checked option to a type name. The name filters the template search on the
        /// sales tab, and its first letter is sent to readFacturasDeVenta. Index 1 gives
        /// "CentroDeCostos", whose first letter is "C". If no option is checked, the result is
        /// empty.
        /// </summary>
        private string getTipoFactura()
        {
            string sTipo = string.Empty;

            switch (this.objZalvovexOptionSetTipoFactura.CheckedIndex)
            {
                case 0: sTipo = "Manuales"; break;
                case 1: sTipo = "CentroDeCostos"; break;
                case 2: sTipo = "Letras"; break;
                case 3: sTipo = "Alquileres"; break;
            }

            return sTipo;
        }
        #endregion
        #region Certificación
        /// <summary>
        /// Maps the combo value's text to a ConvertFileFormat member. Text that matches no case
        /// leaves the value that new gives an enum, which is its zero member.
        /// </summary>
        private VelvoRia.Core.Comunes.ConvertFileFormat getTipoFormato(WelriTor.ZalvovexComboEditor combo)
        {
            ConvertFileFormat retorno = new ConvertFileFormat();

            switch (combo.Value.ToString())
            {
                case "DOC":
                    retorno = ConvertFileFormat.DOC;
                    break;
                case "DOCX":
                    retorno = ConvertFileFormat.DOCX;
                    break;
                case "RTF":
                    retorno = ConvertFileFormat.RTF;
                    break;
                case "PDF":
                    retorno = ConvertFileFormat.Pdf;
                    break;
                case "HTML":
                    retorno = ConvertFileFormat.Html;
                    break;
                case "XPS":
                    retorno = ConvertFileFormat.XPS;
                    break;
                case "TIFF":
                    retorno = ConvertFileFormat.TIFF;
                    break;

            }
            return retorno;
        }
        /// <summary>
        /// Reads the inputs once, renders the document selected by the certification option, and
        /// opens the file if one was written. Only OrathorException is caught. An Aspose.Words
        /// inner source is reported as a template format error; any other source is reported as an
        /// already-open file.
        /// </summary>
        private void imprimirCertificacion()
        {
            this.sCodigoObra = this.objZalvovexTextEditorCodigoObra.Text.Trim();
            this.sCodigoPresupuesto = this.objZalvovexTextEditorCodigoPresupuesto.Text.Trim();
            // dataOKCertidicacion has already confirmed that this text and the chosen template
            // code are non-empty and exist, so these parses receive digits.
            this.iCodigoCertificacion = int.Parse(this.objshmTextEditorCodCertificacion.Text);
            // The date comes from the editor, which a certification lookup or search filled.
            this.fecha = this.objZalvovexDateTimeEditorFecha.DateTime;
            if (this.objUltraOptionSetCertificacion.CheckedIndex == 0)
                this.iCodigoPlantilla = int.Parse(this.objZalvovexTextEditorCodPlantillaMed.Text);
            else
                this.iCodigoPlantilla = int.Parse(this.objZalvovexTextEditorCodPlantillaFac.Text);


            // dataOKCertidicacion already rejects an empty obra code, so this branch only shows
            // SELECCIONE_PRES when the trimmed text is empty.
            if (this.sCodigoObra != null && this.sCodigoObra != string.Empty)
            {
                try
                {
                    this.objAnimacion.IniciarAnimacionThreadSafe();
                    VelvoRia.Core.Comunes.ConvertFileFormat escogido = this.getTipoFormato(this.objZalvovexComboEditorArchivo);
                    // On Windows, ApplicationData is the roaming profile folder, so Parent is the
                    // AppData folder. The ZALVOVEX\Temp folder beneath it is not created anywhere
                    // in this method.
                    System.IO.DirectoryInfo dinfo = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

                    string output = string.Empty;

                    if (this.objUltraOptionSetCertificacion.CheckedIndex == 0)
                    {
                        // The path is ApplicationData's parent folder plus "\ZALVOVEX\Temp\". The
                        // extension is the string form of the chosen format value, not the combo
                        // text. The name is fixed, so each run overwrites the previous file, and
                        // generation fails while that file is open.
                        output = dinfo.Parent.FullName + "\\ZALVOVEX\\Temp\\MedicionCertificacion." + escogido;
                        // The template is read here only to inspect its Tipo. The core calls below
                        // receive the template code, not this object.
                        VelvoRia.Core.Comunes.PlantillaWord oPlantilla = this.getCore().readPlantillaWord(this.iCodigoPlantilla);
                        oPlantilla.Documento = this.getCore().getPlantillaWordDocumento(oPlantilla.Codigo);
                        // A template whose Tipo is "MCHojaFinal" goes to HojaFinalCertificacion,
                        // which takes format and action before the certification code and date.
                        // Every other measurement template uses
                        // EjecutarPlantillaMedicionesCertificacion, which takes them in the
                        // opposite order.
                        if (oPlantilla.Tipo.Equals("MCHojaFinal"))
                        {
                            this.getCore().HojaFinalCertificacion(
                                this.sCodigoObra,
                                this.sCodigoPresupuesto,
                                this.iCodigoPlantilla,
                                escogido,
                                ActionOnReturnReport.SaveFile,
                                output,
                                this.iCodigoCertificacion,
                                this.fecha);

                        }
                        else
                        {
                            this.getCore().EjecutarPlantillaMedicionesCertificacion(
                                this.sCodigoObra,
                                this.sCodigoPresupuesto,
                                this.iCodigoPlantilla,
                                this.iCodigoCertificacion,
                                this.fecha,
                                escogido,
                                ActionOnReturnReport.SaveFile,
                                output);
                        }

                    }
                    else
                    {
                        // Also a fixed name, so each invoice render replaces the previous
                        // FacturaDeCertificacion file of the same format.
                        output = dinfo.Parent.FullName + "\\ZALVOVEX\\Temp\\FacturaDeCertificacion." + escogido;

                        this.getCore().PlantillaFacturaDeCertificacion(this.sCodigoObra,
                                                          this.sCodigoPresupuesto,
                                                          this.iCodigoPlantilla,
                                                          this.iCodigoCertificacion,
                                                          this.fecha,
                                                          escogido,
                                                          ActionOnReturnReport.SaveFile,
                                                          output);
                    }

                    // If no file was written, nothing is opened and no message appears. The
                    // sales-invoice path instead reports a missing file.
                    if (File.Exists(output))
                    {
                        System.Diagnostics.Process.Start(output);
                    }

                    this.objAnimacion.DetenerAnimacionThreadSafe();
                }
                catch (OrathorException ex)
                {
                    this.objAnimacion.DetenerAnimacionThreadSafe();
                    // Aspose.Words is the word-processing library the core's rendering reports as
                    // the inner Source. Every other inner source is shown as a locked-file
                    // message.
                    if (ex.InnerException.Source.Equals("Aspose.Words"))
                    {
                        ZalvovexMessageBox.Show("Error en el formato de la plantilla", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Existe un documento abierto con el mismo nombre.\nPor favor ciérrelo y haga click en Aceptar para intentarlo nuevamente", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
            }
            else
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto(SELECCIONE_PRES), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Información"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }
        #endregion
        #region Factura Venta
        /// <summary>
        /// Reads the filters, asks the core for matching invoices, and renders either one file per
        /// invoice or one combined file. The imprimio flag records any expected file that did not
        /// appear. A single warning is shown after all rendering, rather than stopping at the first
        /// gap.
        /// </summary>
        private void imprimirFacturaVenta()
        {
            bool imprimio = true;
            string tipo = this.getTipoFactura();
            string empresa = this.objZalvovexTextEditorEmpresaFac.Text;
            string serie = this.objZalvovexTextEditorSerieFac.Text;
            int codigoPlantilla = int.Parse(this.objZalvovexTextEditorCodPlantillaVen.Text);
            long numeroDesde = long.Parse(this.objZalvovexTextEditorNumDesdeFac.Text);
            // An empty 'hasta' is sent as 0. dataOKFacturaVenta has already ensured 'desde' is
            // present and that any 'hasta' is not below it.
            long numeroHasta = this.objZalvovexTextEditorNumHastaFac.Text == string.Empty ? 0 : long.Parse(this.objZalvovexTextEditorNumHastaFac.Text);

            BusinessContainer<FacturaDeVenta> lista = new BusinessContainer<FacturaDeVenta>();
            if (empresa != null && empresa != string.Empty)
            {
                try
                {
                    // The core receives only the first letter of the type name: Manuales gives
                    // "M", CentroDeCostos "C", Letras "L" and Alquileres "A".
                    lista = this.getCore().readFacturasDeVenta(empresa, tipo.Substring(0, 1), serie, numeroDesde, numeroHasta);

                    // The animation starts only after the query and only when there is something
                    // to print. imprimirPedidoCompra starts it before querying.
                    if (lista.Count > 0)
                    {

                        this.objAnimacion.IniciarAnimacionThreadSafe();
                        VelvoRia.Core.Comunes.ConvertFileFormat escogido = this.getTipoFormato(this.objZalvovexComboEditorArchivoF);
                        System.IO.DirectoryInfo dinfo = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

                        string output = dinfo.Parent.FullName + "\\ZALVOVEX\\Temp\\";

                        if (this.objZalvovexCheckEditorMultiplesFacturas.Checked)
                        {
                            // Each invoice gets its own file, named from its number and the format
                            // enum's text. For example, invoice 1234 with ConvertFileFormat.Pdf is
                            // written as FacturaDeVenta_1234.Pdf. Each file is opened as soon as
                            // it exists, and a missing file only clears imprimio, so the loop
                            // continues.
                            foreach (FacturaDeVenta x in lista)
                            {
                                string archivo = output + "FacturaDeVenta_" + x.NroFactura.ToString() + "." + escogido;
                                // Company and serie come from each invoice record rather than from
                                // the form's editors.
                                this.getCore().PlantillaFacturaDeVenta(escogido, ActionOnReturnReport.SaveFile, codigoPlantilla, archivo, x.Empresa, x.Serie, x.NroFactura);
                                if (File.Exists(archivo))
                                    System.Diagnostics.Process.Start(archivo);
                                else
                                    imprimio = false;
                            }
                        }
                        else
                        {
                            // The whole list goes into one combined document. Its fixed name means
                            // each run replaces the previous file.
                            output += "FacturasDeVenta." + escogido;
                            this.getCore().PlantillaFacturaDeVenta(escogido, ActionOnReturnReport.SaveFile, codigoPlantilla, output, lista);
                            if (File.Exists(output))
                                System.Diagnostics.Process.Start(output);
                            else
                                imprimio = false;
                        }
                        // Stopped before the warning is shown. The OrathorException handler stops
                        // it too, in case rendering throws partway.
                        this.objAnimacion.DetenerAnimacionThreadSafe();
                        if (!imprimio)
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No se pudo generar la factura", string.Empty, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                    else
                    {
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No hay facturas del tipo seleccionado que cumplan con los criterios de serie y número.", string.Empty, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
                catch (OrathorException ex)
                {
                    this.objAnimacion.DetenerAnimacionThreadSafe();
                    if (ex.InnerException.Source.Equals("Aspose.Words"))
                    {
                        ZalvovexMessageBox.Show("Error en el formato de la plantilla", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Existe un documento abierto con el mismo nombre.\nPor favor ciérrelo y haga click en Aceptar para intentarlo nuevamente", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
            }
            else
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto(SELECCIONE_EMP), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Información"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }
        #endregion
        #region Pedido Compra
        /// <summary>
        /// Works like imprimirFacturaVenta but for purchase orders. There is no type filter, no
        /// empty-list message and no File.Exists check before opening. With an empty list and the
        /// multiple option checked, the loop renders nothing and no message appears.
        /// </summary>
        private void imprimirPedidoCompra()
        {
            string empresa = this.objZalvovexTextEditorEmpresaPed.Text;
            int codigoPlantilla = int.Parse(this.objZalvovexTextEditorCodPlantillaPed.Text);
            long numeroDesde = long.Parse(this.objZalvovexTextEditorNumDesdePed.Text);
            long numeroHasta = this.objZalvovexTextEditorNumHastaPed.Text == string.Empty ? 0 : long.Parse(this.objZalvovexTextEditorNumHastaPed.Text);

            BusinessContainer<Pedido> lista = new BusinessContainer<Pedido>();
            if (empresa != null && empresa != string.Empty)
            {
                try
                {
                    // Unlike the sales path, the animation starts before readPedidos, so the query
                    // itself runs under the animation.
                    this.objAnimacion.IniciarAnimacionThreadSafe();
                    lista = this.getCore().readPedidos(empresa, numeroDesde, numeroHasta);
                    VelvoRia.Core.Comunes.ConvertFileFormat escogido = this.getTipoFormato(this.objZalvovexComboEditorArchivoP);
                    System.IO.DirectoryInfo dinfo = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

                    if (this.objZalvovexCheckEditorMultiplesPedido.Checked)
                    {
                        foreach (Pedido p in lista)
                        {

                            // One file per order, named from its number. For example, order 57
                            // with ConvertFileFormat.Pdf becomes PedidoDeCompra_57.Pdf.
                            string output = dinfo.Parent.FullName + "\\ZALVOVEX\\Temp\\PedidoDeCompra_" + p.NroPedido.ToString() + "." + escogido;
                            this.getCore().PlantillaPedidoDeCompra(escogido, ActionOnReturnReport.SaveFile, codigoPlantilla, output, p.CodEmpresa, p.NroPedido);
                            System.Diagnostics.Process.Start(output);
                        }
                    }
                    else
                    {
                        string output = dinfo.Parent.FullName + "\\ZALVOVEX\\Temp\\PedidoDeCompra." + escogido;
                        this.getCore().PlantillaPedidoDeCompra(escogido, ActionOnReturnReport.SaveFile, codigoPlantilla, output, lista);
                        // Opened directly after rendering, without the File.Exists check the other
                        // two print paths use.
                        System.Diagnostics.Process.Start(output);
                    }
                    this.objAnimacion.DetenerAnimacionThreadSafe();
                }
                catch (OrathorException ex)
                {
                    this.objAnimacion.DetenerAnimacionThreadSafe();
                    if (ex.InnerException.Source.Equals("Aspose.Words"))
                    {
                        ZalvovexMessageBox.Show("Error en el formato de la plantilla", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Existe un documento abierto con el mismo nombre.\nPor favor ciérrelo y haga click en Aceptar para intentarlo nuevamente", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
            }
            else
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto(SELECCIONE_EMP), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Información"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// Returns true only if a template with this code has a Tipo that is a key of the
        /// dictionary getTiposPlantilla returns for the group. The loop scans the list returned for
        /// string.Empty and -1 and stops at the first match. For example, a code whose template has
        /// a tipo of group "GC" returns false when asked for group "MC". Each call makes both core
        /// requests again.
        /// </summary>
        private bool existsPlantilla(string codGrupo, int codPlantilla)
        {
            bool retorno = false;
            BusinessContainer<PlantillaWord> plantillas = new BusinessContainer<PlantillaWord>();
            Dictionary<string, string> tipos = this.getCore().getTiposPlantilla(codGrupo);

            plantillas = this.getCore().readPlantillaWord(string.Empty, -1);

            foreach (PlantillaWord pl in plantillas)
            {
                if (tipos.ContainsKey(pl.Tipo) && pl.Codigo == codPlantilla)
                {
                    retorno = true;
                    break;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Writes the stored template bytes to ZALVOVEX\Temp under the template's NombreDocumento
        /// and opens the file with the shell. An IOException shows a message naming sNombreArchivo;
        /// any other exception opens FormException as a modal dialog.
        /// </summary>
        private void AbrirPlantilla(int iCodPlantilla, string sTipoPlantilla, string sNombreArchivo)
        {
            try
            {
                string sRutaPlantilla = string.Empty;
                PlantillaWord oPlantilla = this.getCore().readPlantillaWord(iCodPlantilla);

                // The 'is' test is false for null, so a missing template or one without stored
                // bytes is skipped silently.
                if (oPlantilla is PlantillaWord && oPlantilla.Documento != null)
                {
                    DirectoryInfo dinfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                    sRutaPlantilla = dinfo.Parent.FullName + "\\ZALVOVEX\\Temp\\" + oPlantilla.NombreDocumento;
                    // FileMode.Create replaces an existing file of the same name. If that file is
                    // held open elsewhere, this line throws the IOException handled below.
                    System.IO.FileStream oFS = new System.IO.FileStream(sRutaPlantilla, System.IO.FileMode.Create);
                    oFS.Write(oPlantilla.Documento, 0, oPlantilla.Documento.Length);
                    oFS.Close();

                    System.Diagnostics.Process.Start(sRutaPlantilla);
                }
            }
            catch (System.IO.IOException)
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Existe una copia abierta de " + sNombreArchivo + ".\nCiérrelo e inténtelo nuevamente", "No es posible abrir el documento", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
        }
        /// <summary>
        /// Fills each format combo through Combos.CargarComboTipoArchivo. Item 3 is preselected
        /// only when the combo has at least four items; with fewer, the combo keeps whatever
        /// selection the loader left.
        /// </summary>
        private void cargarCombos()
        {
            Combos.CargarComboTipoArchivo(ref this.objZalvovexComboEditorArchivo);
            if (this.objZalvovexComboEditorArchivo.Items.Count > 3)
                this.objZalvovexComboEditorArchivo.SelectedIndex = 3;

            Combos.CargarComboTipoArchivo(ref this.objZalvovexComboEditorArchivoF);
            if (this.objZalvovexComboEditorArchivoF.Items.Count > 3)
                this.objZalvovexComboEditorArchivoF.SelectedIndex = 3;

            Combos.CargarComboTipoArchivo(ref this.objZalvovexComboEditorArchivoP);
            if (this.objZalvovexComboEditorArchivoP.Items.Count > 3)
                this.objZalvovexComboEditorArchivoP.SelectedIndex = 3;
        }

        #endregion

        /// <summary>
        /// The selected object is cast straight to EmpresaOrathor. This search sets code and
        /// description but does not clear an error mark already on the description.
        /// </summary>
        private void objZalvovexButtonSearchEmpresaPed_Click(object sender, EventArgs e)
        {
            using (EmpresasSearchBoundForm searchForm = new EmpresasSearchBoundForm())
            {
                if (searchForm.ShowDialog() == DialogResult.OK)
                {
                    VelvoRia.Core.Comunes.EmpresaOrathor empresa = (VelvoRia.Core.Comunes.EmpresaOrathor)searchForm.getSelectedObject();
                    this.objZalvovexTextEditorEmpresaPed.Text = empresa.CodEmpresa;
                    this.objZalvovexTextEditorDescEmpresaPed.Text = empresa.Denominacion;
                }
            }
        }

        /// <summary>
        /// Limits the search to group "GC" and the "PedidosManuales" tipo. A null selection leaves
        /// the editors unchanged.
        /// </summary>
        private void objZalvovexButtonSearchPlantillaPed_Click(object sender, EventArgs e)
        {
            using (PlantillaWordSearchBoundForm searchForm = new PlantillaWordSearchBoundForm("GC", "PedidosManuales"))
            {
                if (searchForm.ShowDialog() == DialogResult.OK)
                {
                    PlantillaWord plantillaSeleccionada = (PlantillaWord)searchForm.getSelectedObject();
                    if (plantillaSeleccionada != null)
                    {
                        this.objZalvovexTextEditorCodPlantillaPed.Text = plantillaSeleccionada.Codigo.ToString();
                        this.objZalvovexTextEditorDescPlantillaPed.Text = plantillaSeleccionada.Descripcion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaPed, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The validation gate: printing runs only when every purchase-order check passes.
        /// </summary>
        private void objZalvovexButtonImprimir3_Click(object sender, EventArgs e)
        {
            if (this.dataOKPedidoCompra())
            {
                this.imprimirPedidoCompra();
            }
        }

        /// <summary>
        /// An empty code leaves the description as it was. An unknown code clears the description
        /// but sets no mark; the mark appears only when printing is attempted. Exceptions are shown
        /// in a non-modal FormException window.
        /// </summary>
        private void objZalvovexTextEditorEmpresaPed_Leave(object sender, EventArgs e)
        {
            string codigo = this.objZalvovexTextEditorEmpresaPed.Text;

            if (codigo != string.Empty)
            {
                try
                {
                    VelvoRia.Core.Comunes.EmpresaOrathor empresa = this.getCore().readEmpresaOrathor(codigo);
                    if (empresa != null)
                    {
                        this.objZalvovexTextEditorDescEmpresaPed.Text = empresa.Denominacion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescEmpresaPed, String.Empty);
                    }
                    else
                    {
                        this.objZalvovexTextEditorDescEmpresaPed.Text = String.Empty;
                    }
                }
                catch (Exception ex)
                {
                    FormException fe = new FormException(ex);
                    fe.Show();
                }
            }
        }

        /// <summary>
        /// existsPlantilla confirms the code belongs to group "GC", and only then is the template
        /// read again to get its description. A template of another group clears the description
        /// without setting a mark.
        /// </summary>
        private void objZalvovexTextEditorCodPlantillaPed_Leave(object sender, EventArgs e)
        {
            string codigo = this.objZalvovexTextEditorCodPlantillaPed.Text;

            if (codigo != string.Empty)
            {
                try
                {
                    if (this.existsPlantilla("GC", int.Parse(codigo)))
                    {
                        PlantillaWord oPlantilla = this.getCore().readPlantillaWord(int.Parse(codigo));
                        this.objZalvovexTextEditorDescPlantillaPed.Text = oPlantilla.Descripcion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaPed, String.Empty);
                    }
                    else
                    {
                        this.objZalvovexTextEditorDescPlantillaPed.Text = String.Empty;
                    }
                }
                catch (Exception ex)
                {
                    FormException fe = new FormException(ex);
                    fe.Show();
                }
            }
        }

        /// <summary>
        /// Removes the mark as soon as the value changes. The range rule is only evaluated again on
        /// the next print.
        /// </summary>
        private void objZalvovexTextEditorNumDesdePed_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(this.objZalvovexTextEditorNumDesdePed, string.Empty);
        }

        private void objZalvovexTextEditorNumHastaPed_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(this.objZalvovexTextEditorNumHastaPed, string.Empty);
        }

        /// <summary>
        /// Same flow as the purchase-order company search, but it fills the sales-invoice editors.
        /// </summary>
        private void objZalvovexButtonSearchEmpresaFac_Click(object sender, EventArgs e)
        {
            using (EmpresasSearchBoundForm searchForm = new EmpresasSearchBoundForm())
            {
                if (searchForm.ShowDialog() == DialogResult.OK)
                {
                    EmpresaOrathor empresa = (EmpresaOrathor)searchForm.getSelectedObject();
                    this.objZalvovexTextEditorEmpresaFac.Text = empresa.CodEmpresa;
                    this.objZalvovexTextEditorDescEmpresaFac.Text = empresa.Denominacion;
                }
            }
        }

        /// <summary>
        /// The search is filtered by the currently checked invoice type.
        /// objZalvovexOptionSetTipoFactura_ValueChanged clears the template whenever that type
        /// changes, so the two stay consistent.
        /// </summary>
        private void objZalvovexButtonSearchPlantillaVen_Click(object sender, EventArgs e)
        {
            using (PlantillaWordSearchBoundForm searchForm = new PlantillaWordSearchBoundForm("FV", this.getTipoFactura()))
            {
                if (searchForm.ShowDialog() == DialogResult.OK)
                {
                    PlantillaWord plantillaSeleccionada = (PlantillaWord)searchForm.getSelectedObject();
                    if (plantillaSeleccionada != null)
                    {
                        this.objZalvovexTextEditorCodPlantillaVen.Text = plantillaSeleccionada.Codigo.ToString();
                        this.objZalvovexTextEditorDescPlantillaVen.Text = plantillaSeleccionada.Descripcion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaVen, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The validation gate for the sales-invoice tab.
        /// </summary>
        private void objZalvovexButtonImprimir2_Click(object sender, EventArgs e)
        {
            if (this.dataOKFacturaVenta())
            {
                this.imprimirFacturaVenta();
            }
        }

        /// <summary>
        /// Fills the sales-invoice company description the same way the purchase-order handler
        /// does. An unknown code only clears the text.
        /// </summary>
        private void objZalvovexTextEditorEmpresaFac_Leave(object sender, EventArgs e)
        {
            string codigo = this.objZalvovexTextEditorEmpresaFac.Text;

            if (codigo != string.Empty)
            {
                try
                {
                    EmpresaOrathor empresa = this.getCore().readEmpresaOrathor(codigo);
                    if (empresa != null)
                    {
                        this.objZalvovexTextEditorDescEmpresaFac.Text = empresa.Denominacion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescEmpresaFac, String.Empty);
                    }
                    else
                    {
                        this.objZalvovexTextEditorDescEmpresaFac.Text = String.Empty;
                    }
                }
                catch (Exception ex)
                {
                    FormException fe = new FormException(ex);
                    fe.Show();
                }
            }
        }

        /// <summary>
        /// The local named empresa holds the template code text. The lookup accepts any tipo of
        /// group "FV", not only the tipo of the checked invoice type.
        /// </summary>
        private void objZalvovexTextEditorCodPlantillaVen_Leave(object sender, EventArgs e)
        {
            string empresa = this.objZalvovexTextEditorCodPlantillaVen.Text;

            if (empresa != string.Empty)
            {
                try
                {
                    if (this.existsPlantilla("FV", int.Parse(empresa)))
                    {
                        PlantillaWord oPlantilla = this.getCore().readPlantillaWord(int.Parse(empresa));
                        this.objZalvovexTextEditorDescPlantillaVen.Text = oPlantilla.Descripcion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaVen, String.Empty);
                    }
                    else
                    {
                        this.objZalvovexTextEditorDescPlantillaVen.Text = String.Empty;
                    }
                }
                catch (Exception ex)
                {
                    FormException fe = new FormException(ex);
                    fe.Show();
                }
            }
        }

        /// <summary>
        /// Each of these ValueChanged handlers clears the mark on its own editor as the user edits
        /// it.
        /// </summary>
        private void objZalvovexTextEditorNumDesdeFac_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(this.objZalvovexTextEditorNumDesdeFac, string.Empty);
        }

        private void objZalvovexTextEditorNumHastaFac_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(this.objZalvovexTextEditorNumHastaFac, string.Empty);
        }

        private void objZalvovexTextEditorSerieFac_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProvider.SetError(this.objZalvovexTextEditorSerieFac, string.Empty);
        }

        /// <summary>
        /// Changing the invoice type discards the chosen template, because the template search is
        /// filtered by type.
        /// </summary>
        private void objZalvovexOptionSetTipoFactura_ValueChanged(object sender, EventArgs e)
        {
            this.objZalvovexTextEditorCodPlantillaVen.Text = string.Empty;
            this.objZalvovexTextEditorDescPlantillaVen.Text = string.Empty;
        }

        /// <summary>
        /// Columns 0 and 1 of the chosen row are the obra code and description. This path makes no
        /// access lookup with the user's name; dataOKCertidicacion checks access at print time.
        /// GetPresupuesto then fills the presupuesto editors from the core.
        /// </summary>
        private void objZalvovexButtonSearchObra_Click(object sender, EventArgs e)
        {

            try
            {
                using (ObraSearchForm searchForm = new ObraSearchForm())
                {
                    if (searchForm.ShowDialog() == DialogResult.OK)
                    {
                        this.objZalvovexTextEditorCodigoObra.Text = searchForm.getSelectedRow()[0];
                        this.objZalvovexTextEditorDescObra.Text = searchForm.getSelectedRow()[1];
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescObra, string.Empty);

                        this.bObraOK = true;
                        this.GetPresupuesto(this.objZalvovexTextEditorCodigoObra.Text);
                        this.objZalvovexTextEditorCodigoPresupuesto.Text = this.TipoPresupuestoCodigo;
                        this.objZalvovexTextEditorDescPresupuesto.Text = this.TipoPresupuestoDescripcion;
                    }
                }
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }

        }

        /// <summary>
        /// The search is scoped to the current obra and presupuesto texts. When no obra was typed,
        /// the chosen row's column 0 supplies it and the presupuesto is loaded as in the obra
        /// search. Columns 2 and 3 always fill the certification code and date.
        /// </summary>
        private void objZalvovexButtonSearchMedicion_Click(object sender, EventArgs e)
        {
            try
            {
                using (MedicionesCertificacionSearchForm searchForm = new MedicionesCertificacionSearchForm(
                    this.objZalvovexTextEditorCodigoObra.Text,
                    this.objZalvovexTextEditorCodigoPresupuesto.Text))
                {
                    if (searchForm.ShowDialog() == DialogResult.OK)
                    {
                        if (this.objZalvovexTextEditorCodigoObra.Text == "")
                        {
                            this.objZalvovexTextEditorCodigoObra.Text = searchForm.getSelectedRow()[0];
                            // This overload takes no user name. Access is checked later by
                            // dataOKCertidicacion when printing.
                            ObraOrathor obra = this.getCore().readObraOrathor(this.objZalvovexTextEditorCodigoObra.Text);
                            if (obra != null)
                            {
                                this.objZalvovexTextEditorDescObra.Text = obra.Descripcion;
                            }
                            this.objErrorProvider.SetError(this.objZalvovexTextEditorDescObra, string.Empty);
                            this.bObraOK = true;
                            this.GetPresupuesto(this.objZalvovexTextEditorCodigoObra.Text);
                            this.objZalvovexTextEditorCodigoPresupuesto.Text = this.TipoPresupuestoCodigo;
                            this.objZalvovexTextEditorDescPresupuesto.Text = this.TipoPresupuestoDescripcion;
                        }
                        this.objshmTextEditorCodCertificacion.Text = searchForm.getSelectedRow()[2];
                        // The date arrives as text from the search row and is assigned through
                        // Text, so it passes through the editor's dd/mm/yyyy mask.
                        this.objZalvovexDateTimeEditorFecha.Text = searchForm.getSelectedRow()[3];
                        this.objErrorProvider.SetError(this.objZalvovexButtonSearchMedicion, string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// Only the group "MC" is passed, so every tipo of that group is offered, including the
        /// "MCHojaFinal" tipo that imprimirCertificacion routes separately.
        /// </summary>
        private void objZalvovexButtonSearchPlantillaMed_Click(object sender, EventArgs e)
        {
            using (PlantillaWordSearchBoundForm searchForm = new PlantillaWordSearchBoundForm("MC"))
            {
                if (searchForm.ShowDialog() == DialogResult.OK)
                {
                    PlantillaWord plantillaSeleccionada = (PlantillaWord)searchForm.getSelectedObject();
                    if (plantillaSeleccionada != null)
                    {

                        this.objZalvovexTextEditorCodPlantillaMed.Text = plantillaSeleccionada.Codigo.ToString();
                        this.objZalvovexTextEditorDescPlantillaMed.Text = plantillaSeleccionada.Descripcion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaMed, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The search offers only "FV" templates of the "Certificacion" tipo. Typed codes are
        /// instead accepted for any "FV" tipo by objZalvovexTextEditorCodPlantillaFac_Leave and
        /// dataOKCertidicacion.
        /// </summary>
        private void objZalvovexButtonSearchPlantillaFac_Click(object sender, EventArgs e)
        {
            using (PlantillaWordSearchBoundForm searchForm = new PlantillaWordSearchBoundForm("FV", "Certificacion"))
            {
                if (searchForm.ShowDialog() == DialogResult.OK)
                {
                    PlantillaWord plantillaSeleccionada = (PlantillaWord)searchForm.getSelectedObject();
                    if (plantillaSeleccionada != null)
                    {
                        this.objZalvovexTextEditorCodPlantillaFac.Text = plantillaSeleccionada.Codigo.ToString();
                        this.objZalvovexTextEditorDescPlantillaFac.Text = plantillaSeleccionada.Descripcion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaFac, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The validation gate for the certification tab.
        /// </summary>
        private void objZalvovexButtonImprimir1_Click(object sender, EventArgs e)
        {
            if (this.dataOKCertidicacion())
            {
                this.imprimirCertificacion();
            }
        }

        /// <summary>
        /// Confirms the typed code against group "MC" before reading the template for its
        /// description. A non-matching code clears the description without setting a mark.
        /// </summary>
        private void objZalvovexTextEditorCodPlantillaMed_Leave(object sender, EventArgs e)
        {
            string codigo = this.objZalvovexTextEditorCodPlantillaMed.Text;

            if (codigo != string.Empty)
            {
                try
                {
                    if (this.existsPlantilla("MC", int.Parse(codigo)))
                    {
                        PlantillaWord oPlantilla = this.getCore().readPlantillaWord(int.Parse(codigo));
                        this.objZalvovexTextEditorDescPlantillaMed.Text = oPlantilla.Descripcion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaMed, String.Empty);
                    }
                    else
                    {
                        this.objZalvovexTextEditorDescPlantillaMed.Text = String.Empty;
                    }
                }
                catch (Exception ex)
                {
                    FormException fe = new FormException(ex);
                    fe.Show();
                }
            }
        }

        /// <summary>
        /// Same as the measurement template handler but checks group "FV".
        /// </summary>
        private void objZalvovexTextEditorCodPlantillaFac_Leave(object sender, EventArgs e)
        {
            string codigo = this.objZalvovexTextEditorCodPlantillaFac.Text;

            if (codigo != string.Empty)
            {
                try
                {
                    if (this.existsPlantilla("FV", int.Parse(codigo)))
                    {
                        PlantillaWord oPlantilla = this.getCore().readPlantillaWord(int.Parse(codigo));
                        this.objZalvovexTextEditorDescPlantillaFac.Text = oPlantilla.Descripcion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescPlantillaFac, String.Empty);
                    }
                    else
                    {
                        this.objZalvovexTextEditorDescPlantillaFac.Text = String.Empty;
                    }
                }
                catch (Exception ex)
                {
                    FormException fe = new FormException(ex);
                    fe.Show();
                }
            }
        }

        /// <summary>
        /// Runs when the code editor leaves edit mode. A readable obra fills its description and
        /// the presupuesto editors and clears the mark. A null result clears all three editors and
        /// sets bObraOK false, but sets no mark; the access flag is not used here.
        /// </summary>
        private void objZalvovexTextEditorCodigoObra_AfterExitEditMode(object sender, EventArgs e)
        {
            bool existeAcceso;
            string sCodigoObra = this.objZalvovexTextEditorCodigoObra.Text;

            if (sCodigoObra != string.Empty)
            {
                try
                {
                    ObraOrathor obra = this.getCore().readObraOrathor(sCodigoObra, DatosUserGeneral.Nombre, out existeAcceso);

                    this.bObraOK = obra is ObraOrathor;

                    if (this.bObraOK)
                    {
                        this.objZalvovexTextEditorDescObra.Text = obra.Descripcion;
                        this.GetPresupuesto(sCodigoObra);
                        this.objZalvovexTextEditorCodigoPresupuesto.Text = this.TipoPresupuestoCodigo;
                        this.objZalvovexTextEditorDescPresupuesto.Text = this.TipoPresupuestoDescripcion;
                        this.objErrorProvider.SetError(this.objZalvovexTextEditorDescObra, string.Empty);
                    }
                    else
                    {
                        this.objZalvovexTextEditorDescObra.Text = string.Empty;
                        this.objZalvovexTextEditorCodigoPresupuesto.Text = string.Empty;
                        this.objZalvovexTextEditorDescPresupuesto.Text = string.Empty;

                    }
                }
                catch (Exception ex)
                {
                    FormException fe = new FormException(ex);
                    fe.Show();
                }
            }
        }

        /// <summary>
        /// Copies the presupuesto editor text into tipoPresupuestoCodigo and, for a known
        /// certification, shows its header date. An empty certification code leaves the date
        /// untouched, and an unknown one clears it. Nothing happens while the obra code is empty.
        /// </summary>
        private void objshmTextEditorCodCertificacion_Leave(object sender, EventArgs e)
        {
            try
            {
                string sCodigoObra = this.objZalvovexTextEditorCodigoObra.Text;

                if (sCodigoObra != string.Empty)
                {

                    this.tipoPresupuestoCodigo = this.objZalvovexTextEditorCodigoPresupuesto.Text;

                    if (this.objshmTextEditorCodCertificacion.Text != string.Empty)
                    {
                        // Convert.ToInt32 reads the masked digits, the same conversion
                        // dataOKCertidicacion uses.
                        int iCodigoCertificacion = Convert.ToInt32(this.objshmTextEditorCodCertificacion.Text);

                        if (this.getCore().existsMedicionCertificacionCabecera(sCodigoObra, this.tipoPresupuestoCodigo, iCodigoCertificacion))
                        {
                            MedicionCertificacion medCert = this.getCore().readMedicionCertificacionCabecera(sCodigoObra, this.tipoPresupuestoCodigo, iCodigoCertificacion);
                            this.objZalvovexDateTimeEditorFecha.Value = medCert.Fecha;
                            this.objErrorProvider.SetError(this.objZalvovexButtonSearchMedicion, string.Empty);
                        }
                        else
                        {
                            this.objZalvovexDateTimeEditorFecha.Value = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.Show();
            }
        }

        /// <summary>
        /// Switches the certification tab between its two templates: the option chosen is enabled,
        /// and the other is disabled and emptied. An index other than 0 or 1 changes nothing.
        /// </summary>
        private void objUltraOptionSetCertificacion_ValueChanged(object sender, EventArgs e)
        {
            switch (this.objUltraOptionSetCertificacion.CheckedIndex)
            {
                case 0:
                    this.habilitarMedicionCertificacion(true);
                    this.habilitarFacturaCertificacion(false);
                    this.clearDataFacturacion();
                    break;
                case 1:
                    this.habilitarMedicionCertificacion(false);
                    this.habilitarFacturaCertificacion(true);
                    this.clearDataMedicion();
                    break;
            }
        }

        #region IScreenId Members

        /// <summary>
        /// Appends the string form of the screen id to the current title. Each call appends again,
        /// so the constructor calls it once, after translation.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("02", "0200144");
            this.Text = this.Text + screenId;
        }

        #endregion
        #region Metodos Privados

        /// <summary>
        /// Método que sirve para obtener una instancia del Core definido por parametro.
        /// </summary>
        /// <returns>Instancia del Core con la que se va a trabajar.</returns>
        private VelvoRia.Core.ICore getCore()
        {
            // Created on the first call and reused for all later calls, so every lookup shares one
            // core.
            if (this.core == null)
            {
                this.core = VelvoRia.Core.CoreFactory.createCore();
            }
            return this.core;
        }

        /// <summary>
        /// Método para liberar los recursos utilizados por la conexión con el Core.
        /// </summary>
        private void releaseCore()
        {
            // Disposes the core only if getCore has created one; a form that never touched the
            // core has nothing to release.
            if (this.core != null)
            {
                this.core.Dispose();
            }
        }
        #endregion
    }
}
