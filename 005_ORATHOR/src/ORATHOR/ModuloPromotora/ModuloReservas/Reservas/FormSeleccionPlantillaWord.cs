/*
 * Lets the user choose a Word template by code and, on accept, builds an RTF document from it for
 * a reservation, a deposit invoice or a product quotation. Which of the three it produces depends
 * on the constructor used and on eTipoPlantillaWord, which drives the title, the search dialog and
 * the accept branch. The chosen code lives in iCodigoPlantilla. It can be set when the code editor
 * loses focus or by Mensaje. It is checked by ComprobacionErrorProvider and then passed to the
 * GenerarDocumento overloads. For invoices, accept first inserts or regenerates the invoice inside
 * a committed transaction. For quotations, the generated file is saved as a product file and then
 * opened.
 */
using System;
using System.Data;
using ORATHOR.LogicaDeNegocio;
using GarlaVan;
using IxraRex;
using Zalvovex.Interfaces.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.BasesDatos;
using ORATHOR.ModuloComunes.Configuraciones;
using ORATHOR.Comunicacion;
using Zalvovex.WinForms.Util;
using BrariTor;
using WelriTor;
using VelvoRia.WinForms.Util;
using System.Windows.Forms;
using System.Drawing;
using VelvoRia.SQLOrathor.Tablas;
using System.IO;
using VelvoRia.Core.Promotora;
using VelvoRia.LogicaNegocio;
using VelvoRia.Config;
using VelvoRia.Core.Comunes;
using BrariTor.GeneracionDeDocumentos;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas {
    /// <summary>
    /// Implements IScreenId through setScreenId, which appends the screen identifier to the window
    /// title.
    /// </summary>
    public class FormSeleccionPlantillaWord : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId {
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPlantilla;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        private ErrorProvider objErrorProviderPlantilla;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Quotation rows passed by the quotation constructor and handed unchanged to the quotation
        /// generator.
        /// </summary>
        private DataTable dtCotizacion;
        /// <summary>
        /// Company, promotion and reservation are set only by the reservation and invoice
        /// constructors; in quotation mode they stay null or zero.
        /// </summary>
        private string sCodEmpresa;
        private string sPromocion;
        /// <summary>
        /// Set only by the reservation constructor; in other modes it reaches
        /// readPlantillaPromocion as null.
        /// </summary>
        private string sGrupo;
        private string sProducto;
        /// <summary>
        /// Assigned only when a quotation is generated, and used afterwards in the message about a
        /// document that is already open.
        /// </summary>
        private string sNombreDocumento;
        private long iNumReserva;
        private long iNumRenovacion;
        private long iNumSenal;
        /// <summary>
        /// Zero means no template chosen yet, and ComprobacionErrorProvider rejects it.
        /// </summary>
        private long iCodigoPlantilla;
        private long iClientePotencial;
        private bool bPlantilla;
        /// <summary>
        /// Created on first use by GetCore and reused for every later core call on this form.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        private VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla eTipoPlantillaWord;

        /// <summary>
        /// Reservation-document mode; renovation and deposit numbers keep their default of zero.
        /// The controls must exist before Regionalizar walks them, so InitializeComponent runs
        /// first.
        /// </summary>
        public FormSeleccionPlantillaWord(string sEmpresa, long iCodRserva, string sCodPromocion, string sGrupoVendedor, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla eTipoPlantilla, bool bPlantillaPromocion) {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0800026", DatosUser.Idioma);
            setScreenId();
            sCodEmpresa = sEmpresa;
            iNumReserva = iCodRserva;
            sPromocion = sCodPromocion;
            sGrupo = sGrupoVendedor;            
            eTipoPlantillaWord = eTipoPlantilla;
            bPlantilla = bPlantillaPromocion;
            InitializeForm();
        }

        /// <summary>
        /// Deposit-invoice mode; the group is not supplied, so template access is never narrowed by
        /// group here.
        /// </summary>
        public FormSeleccionPlantillaWord(string sEmpresa, long iCodRserva, long iCodRenovacion, string sCodPromocion, long iCodSenal,  VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla eTipoPlantilla) { 
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0800026", DatosUser.Idioma);
            setScreenId();
            sCodEmpresa = sEmpresa;
            iNumReserva = iCodRserva;
            iNumRenovacion = iCodRenovacion;
            iNumSenal = iCodSenal;
            sPromocion = sCodPromocion;
            eTipoPlantillaWord = eTipoPlantilla;
            InitializeForm();
        }

        /// <summary>
        /// Quotation mode; it needs only the product, the prospective client and the quotation
        /// table.
        /// </summary>
        public FormSeleccionPlantillaWord(string sCodProducto, long iCodClientePotencial, DataTable cotizacion, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla eTipoPlantilla) {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0800026", DatosUser.Idioma);
            setScreenId();
            sProducto = sCodProducto;
            iClientePotencial = iCodClientePotencial;
            dtCotizacion = cotizacion;
            eTipoPlantillaWord = eTipoPlantilla;
            InitializeForm();
        }

        /// <summary>
        /// The method returns the core object
        /// </summary>
        /// <returns>Core</returns>
        private VelvoRia.Core.ICore GetCore() {
            // Lazy creation, so forms that never validate or save make no core.
            if (objCore == null) {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }
        /// <summary>
        /// Clean the resources
        /// </summary>
        /// <param name="disposing">Boolean value for cleaning</param>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on an explicit dispose; the base class always
            // runs.
            if (disposing & (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the code editor accepts 0 to 999, clears its error on each change and
        /// validates on Leave. The description box is read-only and skipped by Tab.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarPlantilla = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objErrorProviderPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(370, 16);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 4;
            this.objZalvovexButtonImprimir.Text = "Aceptar";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // objZalvovexNumericEditorCodigoPlantilla
            // 
            this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
            this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(56, 18);
            this.objZalvovexNumericEditorCodigoPlantilla.MaxValue = 999;
            this.objZalvovexNumericEditorCodigoPlantilla.MinValue = 0;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Name = "objZalvovexNumericEditorCodigoPlantilla";
            this.objZalvovexNumericEditorCodigoPlantilla.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoPlantilla.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexNumericEditorCodigoPlantilla.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoPlantilla.TabIndex = 10;
            this.objZalvovexNumericEditorCodigoPlantilla.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_ValueChanged);
            this.objZalvovexNumericEditorCodigoPlantilla.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Leave);
            // 
            // objZalvovexTextEditorDescripcionPlantilla
            // 
            this.objZalvovexTextEditorDescripcionPlantilla.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
            this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPlantilla.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(144, 18);
            this.objZalvovexTextEditorDescripcionPlantilla.MaxLength = 4;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
            this.objZalvovexTextEditorDescripcionPlantilla.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(219, 21);
            this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 12;
            this.objZalvovexTextEditorDescripcionPlantilla.TabStop = false;
            // 
            // objZalvovexButtonBuscarPlantilla
            // 
            this.objZalvovexButtonBuscarPlantilla.Clave = false;
            this.objZalvovexButtonBuscarPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPlantilla.Location = new System.Drawing.Point(114, 16);
            this.objZalvovexButtonBuscarPlantilla.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPlantilla.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPlantilla.ModificableVisible = true;
            this.objZalvovexButtonBuscarPlantilla.Name = "objZalvovexButtonBuscarPlantilla";
            this.objZalvovexButtonBuscarPlantilla.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPlantilla.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPlantilla.SoloLectura = false;
            this.objZalvovexButtonBuscarPlantilla.TabIndex = 11;
            this.objZalvovexButtonBuscarPlantilla.TabStop = false;
            this.objZalvovexButtonBuscarPlantilla.Text = "B";
            this.objZalvovexButtonBuscarPlantilla.Click += new System.EventHandler(this.objZalvovexButtonBuscarPlantilla_Click);
            // 
            // objZalvovexLabelPlantilla
            // 
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(8, 23);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 9;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objErrorProviderPlantilla
            // 
            this.objErrorProviderPlantilla.ContainerControl = this;
            // 
            // FormSeleccionPlantillaWord
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 53);
            this.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
            this.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
            this.Controls.Add(this.objZalvovexButtonBuscarPlantilla);
            this.Controls.Add(this.objZalvovexLabelPlantilla);
            this.Controls.Add(this.objZalvovexButtonImprimir);
            this.Name = "FormSeleccionPlantillaWord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Selección de Plantilla Word";
            this.Load += new System.EventHandler(this.FormSeleccionPlantillaWord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void InitializeForm() {
            // StartPosition is Manual, so this fixed point is where the dialog appears.
            this.Location = new Point(400, 250);
            // Reservation and quotation share one title; any other type keeps the title already
            // set.
            if (eTipoPlantillaWord == Enumerados.TipoPlantilla.DocumentoDeReserva || eTipoPlantillaWord == Enumerados.TipoPlantilla.CotizacionProducto) {
                this.Text = "Selección de Plantilla Word";
            } else if (eTipoPlantillaWord == Enumerados.TipoPlantilla.FacturasDeVentaFacturas) {
                this.Text = "Impresión de Factura de Señal";
            }
            CargarImagenes();
            InicializarErrorProvider();
        }

        private void InicializarErrorProvider() {
            // The error icon sits just left of the code editor, two pixels away.
            objErrorProviderPlantilla.SetIconAlignment(objZalvovexNumericEditorCodigoPlantilla, ErrorIconAlignment.MiddleLeft);
            objErrorProviderPlantilla.SetIconPadding(objZalvovexNumericEditorCodigoPlantilla, 2);
        }

        /// <summary>
        /// Returns true only if the code passes every rule and clears the error in that case. Zero
        /// is an error, and so is a code with no stored template. A template whose stored type is
        /// DocumentoDeReserva is limited to the promotion's list only when that promotion and group
        /// have any templates assigned. Quotation and invoice templates always pass. Any other type
        /// is refused. The check uses the template's own type, not eTipoPlantillaWord.
        /// </summary>
        private bool ComprobacionErrorProvider() {
            bool bOK = true;
            string sNombreControl = string.Empty;
            if (iCodigoPlantilla == 0) {
                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla");
                bOK = false;
            }
            else {
                // The editor caps typed codes at 999, well within Int32.
                VelvoRia.Core.Comunes.PlantillaWord objPlantilla = GetCore().readPlantillaWord(System.Convert.ToInt32(iCodigoPlantilla));
                if (objPlantilla != null)
                {
                    // Tipo is a string, so it is compared with the enum member's name.
                    if (objPlantilla.Tipo.Equals(Enumerados.TipoPlantilla.DocumentoDeReserva.ToString())) {
                        // An empty list for the promotion and group means no restriction, so any
                        // reservation template is accepted.
                        if (GetCore().readPlantillaPromocion(sPromocion, sGrupo).Count > 0) {
                            VelvoRia.Core.Promotora.PlantillaPromocion objPlantillaPromocion = GetCore().readPlantillaPromocion(sPromocion, sGrupo, System.Convert.ToInt32(iCodigoPlantilla));
                            if (objPlantillaPromocion == null) {
                                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No tiene acceso a la plantilla seleccionada");
                                bOK = false;
                            }
                        }
                    } else if (objPlantilla.Tipo.Equals(Enumerados.TipoPlantilla.CotizacionProducto.ToString()) || objPlantilla.Tipo.Equals(Enumerados.TipoPlantilla.FacturasDeVentaFacturas.ToString())) {
                        bOK = true;
                    } else {
                        objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No tiene acceso a la plantilla seleccionada");
                        bOK = false;
                    }
                } else {
                    objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No existe la plantilla ingresada");
                    bOK = false;
                }
            }
            // Clearing here also removes a message left by an earlier failed check.
            if (bOK) {
                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
            }
            return bOK;
        }

        /// <summary>
        /// Builds the reservation document on the main connection and returns the full path of the
        /// RTF written; the accept handler ignores that path.
        /// </summary>
        private string GenerarDocumento(string sEmpresaImp, long iCodReservaImp, string sPromocionImp) {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            GeneradorDeDocumentos objGenerador = new GeneradorDeDocumentos(iCodigoPlantilla, objBBDD, "Documento de reserva");
            VelvoRia.LogicaNegocio.PlantillaRTF objPlantilla = new VelvoRia.LogicaNegocio.PlantillaRTF(objGenerador);
            objPlantilla.DocumentoDeReserva(sEmpresaImp, sPromocionImp, iCodReservaImp, 1, false);
            string sRutaArchivo = objGenerador.RutaCompletaYNombreArchivoRTFGenerado();            
            return sRutaArchivo;
        }

        /// <summary>
        /// Builds the deposit invoice from its company, series and number and returns the generated
        /// RTF path.
        /// </summary>
        private string GenerarDocumento(string sEmpresaImp, string sSerieImp, long iNumFacImp) {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            GeneradorDeDocumentos objGenerador = new GeneradorDeDocumentos(iCodigoPlantilla, objBBDD, "Facturas de Venta");
            VelvoRia.LogicaNegocio.PlantillaRTF objPlantilla = new VelvoRia.LogicaNegocio.PlantillaRTF(objGenerador);
            objPlantilla.FacturasDeVentaFacturas(sEmpresaImp, iNumFacImp, sSerieImp, false);
            string sRutaArchivo = objGenerador.RutaCompletaYNombreArchivoRTFGenerado();           
            return sRutaArchivo;
        }

        /// <summary>
        /// Builds the quotation RTF from the table and returns its path.
        /// </summary>
        private string GenerarDocumento(long iCodClientePotencial, DataTable cotizacion) {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            // The name is "cot_", the client code, "_", then the four-digit year with month and
            // day padded to two digits. For client 57 the name ends with that day's stamp, so a
            // second quotation for the same client on the same day gets the same name. That is
            // what lets the accept handler find and overwrite it.
            sNombreDocumento = "cot_" + iCodClientePotencial.ToString() + "_" + System.DateTime.Today.Year.ToString()
                                + System.DateTime.Today.Month.ToString().PadLeft(2, '0')
                                + System.DateTime.Today.Day.ToString().PadLeft(2, '0');
            GeneradorDeDocumentos objGenerador = new GeneradorDeDocumentos(iCodigoPlantilla, objBBDD, sNombreDocumento);
            VelvoRia.LogicaNegocio.PlantillaRTF objPlantilla = new VelvoRia.LogicaNegocio.PlantillaRTF(objGenerador);
            objPlantilla.CotizacionDeProducto(cotizacion, false, false);
            string sRutaArchivo = objGenerador.RutaCompletaYNombreArchivoRTFGenerado();            
            return sRutaArchivo;
        }

        private void LimpiarErrorProvider() {
            objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
        }

        private void CargarImagenes() {
            // Icons come from the shared image library, not from designer resources.
            objZalvovexButtonBuscarPlantilla.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonImprimir.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
        }

        /// <summary>
        /// Receives a list whose first item names the sending selector. For either known sender,
        /// item 1 must be a boxed int; it is widened to long and shown in the editor. The
        /// description is refreshed even for an unknown sender. A wrong item type or a missing item
        /// is logged and reported rather than thrown.
        /// </summary>
        public void Mensaje(System.Collections.ArrayList objArrayList) {
            try
            {
                string vsBotonPulsado = (string)objArrayList[0];
                if (vsBotonPulsado == "SeleccionPlantillaBoundForm") {
                    iCodigoPlantilla = (int)objArrayList[1];
                    objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
                } else if (vsBotonPulsado == "FormSeleccionPlantilla") {
                    iCodigoPlantilla = (int)objArrayList[1];
                    objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
                }
                objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, eTipoPlantillaWord, BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException eventDetails)
            {
                Log.LogException(eventDetails);
                LogicaNegocio.MensajeErrorEstandar(eventDetails);
            }
            catch (Exception eventDetails)
            {
                Log.LogException(eventDetails);
                LogicaNegocio.MensajeErrorEstandar(eventDetails);
            }
        }

        /// <summary>
        /// In development mode the bound selector is used. Otherwise the reservation selector also
        /// gets the promotion, the group and true, while other types get only the type and this
        /// form's name.
        /// </summary>
        private void objZalvovexButtonBuscarPlantilla_Click(object sender, System.EventArgs e) {
            if (Configuration.DevelopmentMode) {
                SeleccionPlantillaBoundForm objForm = Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(eTipoPlantillaWord, this.Name);
                objForm.ShowDialog(this);
            } else {
                FormSeleccionPlantilla objForm;
                if (eTipoPlantillaWord == Enumerados.TipoPlantilla.DocumentoDeReserva) {
                    objForm = Comunicacion.ModuloComunes.getFormSeleccionPlantilla(eTipoPlantillaWord, this.Name, sPromocion, sGrupo, true);
                    objForm.ShowDialog(this);
                } else {
                    objForm = Comunicacion.ModuloComunes.getFormSeleccionPlantilla(eTipoPlantillaWord, this.Name);
                    objForm.ShowDialog(this);
                }
            }
            // ShowDialog blocks until the selector closes. Whatever code Mensaje stored meanwhile
            // is shown here, and if none arrived the previous code is shown again.
            objZalvovexNumericEditorCodigoPlantilla.Value = Convert.ToInt64(iCodigoPlantilla);
            objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, eTipoPlantillaWord, BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Repeats the access rules of ComprobacionErrorProvider, but fills in the description
        /// instead of returning a flag. Each branch returns as soon as it has set the description
        /// or the error.
        /// </summary>
        private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e) {
            // An empty editor clears only the description; iCodigoPlantilla keeps its last value.
            if (objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value) {
                iCodigoPlantilla = Convert.ToInt64(objZalvovexNumericEditorCodigoPlantilla.Value);
                VelvoRia.Core.Comunes.PlantillaWord objPlantilla = GetCore().readPlantillaWord(System.Convert.ToInt32(iCodigoPlantilla));
                if (objPlantilla != null) {
                    if (objPlantilla.Tipo.Equals(Enumerados.TipoPlantilla.DocumentoDeReserva.ToString())) {
                        // With no templates assigned to the promotion and group, any reservation
                        // template gets its description.
                        if (GetCore().readPlantillaPromocion(sPromocion, sGrupo).Count > 0) {
                            VelvoRia.Core.Promotora.PlantillaPromocion objPlantilla2 = GetCore().readPlantillaPromocion(sPromocion, sGrupo, System.Convert.ToInt32(iCodigoPlantilla));                            
                            if (objPlantilla2 != null) {
                                objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, eTipoPlantillaWord, BBDDOrathor.GetConexionPrincipal());
                                return;
                            } else {
                                objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No tiene acceso a la plantilla seleccionada");
                                return;
                            }
                        } else {
                            objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla, eTipoPlantillaWord, BBDDOrathor.GetConexionPrincipal());
                            return;
                        }
                    } else if (objPlantilla.Tipo.Equals(Enumerados.TipoPlantilla.CotizacionProducto.ToString()) || objPlantilla.Tipo.Equals(Enumerados.TipoPlantilla.FacturasDeVentaFacturas.ToString())) {
                        // Quotation and invoice templates show the description read with the template.
                        // Contract templates look theirs up by code and type.
                        objZalvovexTextEditorDescripcionPlantilla.Text = objPlantilla.Descripcion;
                        return;
                    } else {
                        // Types outside the three supported ones are refused, and the stale
                        // description is blanked.
                        objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No tiene acceso a la plantilla seleccionada");
                        objZalvovexTextEditorDescripcionPlantilla.Text = string.Empty;
                        return;
                    }
                } else {
                    // Unknown codes clear the description so it cannot describe another template.
                    objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No existe la plantilla ingresada");
                    objZalvovexTextEditorDescripcionPlantilla.Text = string.Empty;
                    return;
                }
            } else {
                objZalvovexTextEditorDescripcionPlantilla.Text = string.Empty;
            }
        }

        /// <summary>
        /// Any edit removes the error icon; it comes back only when Leave or accept checks the code
        /// again.
        /// </summary>
        private void objZalvovexNumericEditorCodigoPlantilla_ValueChanged(object sender, System.EventArgs e) {
            objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
        }

        /// <summary>
        /// Nothing happens unless the code validates. The transaction covers only the invoice
        /// insert or regeneration and is committed before any document is generated, so a
        /// generation failure leaves the invoice saved. Quotations are saved as product files.
        /// Declining the overwrite returns without opening the file.
        /// </summary>
        private void objZalvovexButtonImprimir_Click(object sender, System.EventArgs e) {
            if (ComprobacionErrorProvider()) {
                BBDD objCommand = BBDDOrathor.GetConexionPrincipal();
                try {
                    objCommand.beginTransaction();
                    if (eTipoPlantillaWord == Enumerados.TipoPlantilla.FacturasDeVentaFacturas) {
                        // Whether an invoice already exists for the company, reservation and
                        // deposit decides between creating one and regenerating it.
                        if (!Sennales.ExisteFactura(sCodEmpresa, iNumReserva, iNumSenal, objCommand)) {
                            ImFra.InsertFactura(sCodEmpresa, iNumReserva, iNumRenovacion, iNumSenal, sPromocion, objCommand);
                        } else {
                            ImFra.RegeneracionFactura(sCodEmpresa, iNumReserva, iNumRenovacion, iNumSenal, sPromocion, objCommand);
                        }
                    }
                    objCommand.commitTransaction();
                    if (eTipoPlantillaWord == Enumerados.TipoPlantilla.DocumentoDeReserva) {
                        GenerarDocumento(sCodEmpresa, iNumReserva, sPromocion);
                    } else if (eTipoPlantillaWord == Enumerados.TipoPlantilla.FacturasDeVentaFacturas) {
                        // Number and series are read after the commit, so they reflect the invoice
                        // just inserted or regenerated.
                        long iNumFac = Sennales.NumeroFactura(sCodEmpresa, iNumReserva, BBDDOrathor.GetConexionPrincipal());
                        string sSerieFac = Sennales.SerieFactura(sCodEmpresa, iNumReserva, BBDDOrathor.GetConexionPrincipal());
                        GenerarDocumento(sCodEmpresa, sSerieFac, iNumFac);
                    }
                    if (eTipoPlantillaWord == Enumerados.TipoPlantilla.CotizacionProducto) {
                        string ruta = GenerarDocumento(iClientePotencial, dtCotizacion);
                        // If the generator wrote no file, nothing is stored or opened.
                        if (File.Exists(ruta)) {                            
                            FileInfo fileinfo = new FileInfo(ruta);                            
                            byte[] fichero = StreamFile(ruta);

                            // An existing product file is matched by product, quotation type and
                            // file name, which repeats per client per day.
                            ArchivoProducto objArchivos = GetCore().readArchivoProducto(sProducto, TipoFichero.COTIZACION.ToString(), fileinfo.Name);
                            if (objArchivos != null) {
                                DialogResult dlgrslt = ZalvovexMessageBox.Show("Ya existe una cotización con los mismos datos ¿desea sobrescribirla?", "Confirmación.", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                                if (dlgrslt == DialogResult.Yes) {
                                    objArchivos.Archivo = fichero;
                                    GetCore().updateArchivoProducto(objArchivos);
                                } else {
                                    return;
                                }
                            } else {
                                ClientePotencial objclientepotencial = GetCore().readClientePotencial(iClientePotencial);                                
                                objArchivos = new ArchivoProducto();
                                // Zero is the id given to the file before writeArchivoProducto
                                // stores it.
                                objArchivos.IdArchivo = 0;
                                objArchivos.CodProducto = sProducto;
                                objArchivos.TipoArchivo = TipoFichero.COTIZACION.ToString();
                                objArchivos.NombreArchivo = fileinfo.Name;
                                // If the client cannot be read, the file is stored without a
                                // description.
                                if (objclientepotencial != null) {
                                    objArchivos.DescripcionArchivo = objclientepotencial.Apellido1Cliente + " " + objclientepotencial.Apellido2Cliente + " " + objclientepotencial.NombreCliente + " (" + iClientePotencial.ToString() + ")";
                                }
                                objArchivos.Archivo = fichero;                                 
                                GetCore().writeArchivoProducto(objArchivos);
                            }                            
                            // Opens the RTF with whatever application the system associates with
                            // it.
                            System.Diagnostics.Process.Start(ruta);
                        }
                    }
                } catch (System.IO.IOException eventDetails) {                
                    ZalvovexMessageBox.Show("Existe una copia abierta de " + sNombreDocumento + ".rtf" + "\nCiérrelo e inténtelo nuevamente", "No es posible abrir el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Stop);
                } catch (GarlaVan.BrariTorException eventDetails) {
                    // After the commit (while the document is generated) no transaction is open.
                    if (objCommand.getTransaction() != null) objCommand.rollbackTransaction();
                    Log.LogException(eventDetails);
                    LogicaNegocio.MensajeErrorEstandar(eventDetails);
                } catch (Exception eventDetails) {
                    if (objCommand.getTransaction() != null) objCommand.rollbackTransaction();
                    Log.LogException(eventDetails);
                    LogicaNegocio.MensajeErrorEstandar(eventDetails);
                }
            }
        }

        /// <summary>
        /// Reads the whole file into one array sized from its length; the length must fit in an
        /// int, and the read is a single Read call.
        /// </summary>
        private byte[] StreamFile(string filename) {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            byte[] imageData = new byte[fs.Length];
            fs.Read(imageData, 0, System.Convert.ToInt32(fs.Length));
            fs.Close();
            return imageData;
        }

        private void FormSeleccionPlantillaWord_Load(object sender, System.EventArgs e) {            
        }

        /// <summary>
        /// Identifica la pantalla con un ID de pantalla y el Text
        /// </summary>
        public void setScreenId() {                        
        	// Module "08" and screen "0800026" match the code given to Regionalizar. The
        	// identifier's string form is appended to whatever title is current.
        	ScreenId strScreenId = new ScreenId("08", "0800026");
            this.Text = this.Text + strScreenId;
        }
    }
}
