/*
 * Edits one client record in a tabbed WinForms form backed by a lazily created core service. The
 * constructors choose new or edit mode from the client object passed in. Load fills buttons,
 * combos and check boxes, then either rereads the client from the core by its code or creates a
 * blank one, and starts ten grid managers for the related lists. FormClosing checks those managers
 * for unsaved rows, asks the user whether to save, and can cancel the close. Eight error providers
 * share one anchor label and are told apart only by their horizontal padding.
 */
#region Using
using System;
using System.Windows.Forms;
using GarlaVan;

using Zalvovex.Interfaces.Util;

using Zalvovex.WinForms.Util;

using VelvoRia.Core;
using VelvoRia.WinForms.Util;
using VelvoRia.WinForms.MenuPrincipal.Loaders;

using VelvoRia.Core.Terceros;
using VelvoRia.LogicaNegocio;
using Infragistics.Win.UltraWinGrid;
using System.Drawing.Imaging;







#endregion

namespace VelvoRia.WinForms.Terceros
{
    public partial class ClientesTercerosBoundForm : FormKey, IScreenId
    {
        #region Fields

        /// <summary>
        /// Core service used to read the client; it stays null until the first getCore call and is
        /// then reused for the life of the form.
        /// </summary>
        private VelvoRia.Core.ICore core;
        private bool activarEvento;
        private bool activarEventoApoderado;
        private bool activarEventoInicioCta;
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexPanel zalvovexPanel2;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoCliente;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_NombreCliente;
        private System.Windows.Forms.Label objLabel_Posicion;
        private WelriTor.ZalvovexTabControl objZalvovexTabControlProductos;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objUltraTabPageControlProductos;
        private WelriTor.ZalvovexPanel objZalvovexPanelDatosUbicacion;
        private WelriTor.ZalvovexLabel objZalvovexLabelMail;
        private WelriTor.ZalvovexLabel objZalvovexLabelFax;
        private WelriTor.ZalvovexLabel objZalvovexLabelTelefono;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Mail;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Telefono;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Web;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Fax;
        private WelriTor.ZalvovexLabel objZalvovexLabelWeb;
        private WelriTor.ZalvovexPanel objZalvovexPanelDatosCliente;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private WelriTor.ZalvovexLabel objZalvovexLabelProvincia;
        private WelriTor.ZalvovexTextEditor objshmTextEditorPais;
        private WelriTor.ZalvovexLabel objZalvovexLabelPais;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoPostal;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscarCodigoPostal;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Poblacion;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Empresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxCliente;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Nombre;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Apellido2;
        private WelriTor.ZalvovexLabel objZalvovexLabelApellido2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Apellido1;
        private WelriTor.ZalvovexLabel objZalvovexLabelApellido1;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
        private WelriTor.ZalvovexLabel objZalvovexLabelDomicilio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Domicilio;
        private WelriTor.ZalvovexPanel objZalvovexPanelCliente;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigo;
        private WelriTor.ZalvovexLabel objZalvovexLabel_Dni;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Dni;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridContactos;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoContacto;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private WelriTor.ZalvovexButton objZalvovexButton_GenerarCuentas;
        private WelriTor.ZalvovexPanel objZalvovexPanelCuentas;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscarProvincia;
        private WelriTor.ZalvovexLabel objZalvovexLabelRetencionIrpf;
        private WelriTor.ZalvovexLabel objZalvovexLabelRetencionGarantia;
        private WelriTor.ZalvovexLabel objZalvovexLabeIvaAplicar;
        private WelriTor.ZalvovexLabel zalvovexLabel17;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_RetGarantia;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_RetIrpf;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscarRetencion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_CodigoRetencion;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscarTipoIva;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_TipoIva;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditor_TipoIvaAplicar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DescripcionProvincia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DescripcionRetencion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DescripcionIva;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoRetencion;
        private WelriTor.ZalvovexLabel objZalvovexLabelInicio;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipoIva;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaCuenta;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCuentas;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoDatoFinanciero;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridFinancieros;
        private WelriTor.ZalvovexPanel objZalvovexPanelFinanciero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_FormaPago;
        private WelriTor.ZalvovexLabel objZalvovexLabelFormaPago;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPago;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaDomiciliacion;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoRepresentante;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private WelriTor.ZalvovexPanel zalvovexPanel1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Cargo;
        private WelriTor.ZalvovexLabel objZalvovexLabelCargo;
        private WelriTor.ZalvovexPanel objZalvovexPanelNotario;
        private WelriTor.ZalvovexLabel objZalvovexLabelEscritura;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaPoder;
        private WelriTor.ZalvovexLabel objZalvovexLabelNotario;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Notario;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Escritura;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaPoder;
        private WelriTor.ZalvovexPanel objZalvovexPanelDatosApoderado;
        private WelriTor.ZalvovexLabel objZalvovexLabelDomicilioApoderado;
        private WelriTor.ZalvovexLabel objZalvovexLabelPoblacionApoderado;
        private WelriTor.ZalvovexLabel objZalvovexLabelPostalApoderado;
        private WelriTor.ZalvovexLabel objZalvovexLabelApellidpApoderado2;
        private WelriTor.ZalvovexLabel objZalvovexLabelApellidpApoderado1;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombreApoderado;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscarPostalApoderado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_PoblacionApoderado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DomicilioApoderado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_NombreApoderado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_ApellidoApoderado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_ApellidoApoderado2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescarCliente;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmarCliente;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoPago;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridPagos;
        private WelriTor.ZalvovexButton zalvovexButton1;
        private WelriTor.ZalvovexButton zalvovexButton2;
        private WelriTor.ZalvovexWinGrid zalvovexWinGrid1;
        private WelriTor.ZalvovexPanel zalvovexPanel3;
        private WelriTor.ZalvovexButton zalvovexButton3;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor1;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor2;
        private WelriTor.ZalvovexButton zalvovexButton4;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor3;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor4;
        private WelriTor.ZalvovexButton zalvovexButton5;
        private WelriTor.ZalvovexButton zalvovexButton6;
        private WelriTor.ZalvovexWinGrid zalvovexWinGrid2;
        private WelriTor.ZalvovexPanel zalvovexPanel4;
        private WelriTor.ZalvovexButton zalvovexButton7;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor5;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor6;
        private WelriTor.ZalvovexButton zalvovexButton8;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor7;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor8;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaDelegacion;
        private WelriTor.ZalvovexPanel objZalvovexPanelGestion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_CodZona;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscarZona;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoZona;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscarMoneda;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_CodMoneda;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescZona;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescMoneda;
        private WelriTor.ZalvovexLabel objZalvovexLabelRiesgo;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipoDto;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoMoneda;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_Riesgo;
        private WelriTor.ZalvovexPanel objZalvovexPanelVarios;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorFactura;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorSeguroVenta;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorAceptacionEfecto;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorRecargo;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorIva;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoPrecioOferta;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaTarifa;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaDireccionEntrega;
        protected WelriTor.ZalvovexButton objZalvovexButtonCerrar;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoCliente;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_Codigo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_CodigoPostal;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_PostalApoderado;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_CodigoPostal;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_PostalApoderado;
        /// <summary>
        /// These eight providers are all anchored to objLabel_Posicion at its top-right corner in
        /// InicializarForm, each with its own padding. Their icons therefore appear in a single row
        /// beside that one label and do not sit next to the fields they report on.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderClientes;
        private System.Windows.Forms.ErrorProvider errorProviderCuentas;
        private System.Windows.Forms.ErrorProvider errorProviderDatosFin;
        private System.Windows.Forms.ErrorProvider errorProviderDomicili;
        private System.Windows.Forms.ErrorProvider errorProviderGestion;
        private System.Windows.Forms.ErrorProvider errorProviderTarifas;
        private System.Windows.Forms.ErrorProvider errorProviderDirecEntrega;
        private System.Windows.Forms.ErrorProvider errorProviderApod;
        private WelriTor.ZalvovexNumericEditor objZalvovexTextEditor_Inicio;
        private WelriTor.ZalvovexNumericEditor objZalvovexTextEditor_TipoDto;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexButton objZalvovexButtonCargarDoc;
        private WelriTor.ZalvovexButton objZalvovexButtonCargarImg;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxImagenPreliminar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_ProvinciaRetencion;
        private WelriTor.ZalvovexButton objZalvovexButtonDefinirPrecios;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscarFormaPago;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoIdentificador;

        #endregion

        #region Constructors 

        /// <summary>
        /// Does not assign objCliente and does not set the title. Load later picks new or edit mode
        /// from whatever objCliente holds at that moment.
        /// </summary>
        public ClientesTercerosBoundForm()
        {
            InicializarForm();
        }

        /// <summary>
        /// A null argument opens the form in new mode; any other value opens it in edit mode. In
        /// edit mode Load rereads the record by objCli.Codigo and replaces this object, so the
        /// caller only has to supply a valid code.
        /// </summary>
        public ClientesTercerosBoundForm(ClienteTercerosOrathor objCli)
        {
            // The client is stored before InicializarForm runs, so it is already in place when the
            // designer code and the error-provider setup execute.
            this.objCliente = objCli;
            InicializarForm();
            if (objCliente == null)
            {
                this.Text = "Clientes [Nuevo]";
            }
            else
            {
                this.Text = "Clientes [Editar]";
                // The generate-accounts button is enabled only for an existing client. In new mode
                // it keeps the state given by the designer code.
                objZalvovexButton_GenerarCuentas.Enabled = true;
            }
        }
        /// <summary>
        /// Shared setup for both constructors. InitializeComponent must run first because it
        /// creates the error providers and objLabel_Posicion that the following lines configure.
        /// </summary>
        private void InicializarForm()
        {
            InitializeComponent();

            // Asigno los iconos a las posiciones de los controls
            // de los Errorprovider
            errorProviderClientes.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            // The paddings grow in pixels from provider to provider: 5 for clients, 65 accounts,
            // 130 direct debits, 250 financial data, 340 management, 397 rates, 470 delivery
            // addresses, 565 proxies. Each icon therefore lands further right of the label. The
            // financial-data icon sits after the direct-debit one even though it is declared
            // before it.
            errorProviderClientes.SetIconPadding(this.objLabel_Posicion, 5);

            errorProviderCuentas.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderCuentas.SetIconPadding(this.objLabel_Posicion, 65);

            errorProviderDatosFin.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderDatosFin.SetIconPadding(this.objLabel_Posicion, 250);

            errorProviderDomicili.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderDomicili.SetIconPadding(this.objLabel_Posicion, 130);

            errorProviderGestion.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderGestion.SetIconPadding(this.objLabel_Posicion, 340);

            errorProviderTarifas.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderTarifas.SetIconPadding(this.objLabel_Posicion, 397);

            errorProviderDirecEntrega.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderDirecEntrega.SetIconPadding(this.objLabel_Posicion, 470);

            errorProviderApod.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            errorProviderApod.SetIconPadding(this.objLabel_Posicion, 565);

            // The screen id is set before the controls are walked, and the walk uses the same
            // screen code "0300005" together with the current user's language from DatosUser.
            setScreenId();
            // This runs last so that it sees every control InitializeComponent has created.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0300005", DatosUser.Idioma);
        }
        #endregion

        #region Services

        /// <summary>
        /// Creates the core through CoreFactory only on the first call. Every later call returns
        /// that same instance.
        /// </summary>
        private VelvoRia.Core.ICore getCore()
        {
            if (this.core == null)
            {
                this.core = VelvoRia.Core.CoreFactory.createCore();
            }
            return this.core;
        }

        /// <summary>
        /// Disposes the core only if getCore has created one. If getCore was never called, this
        /// does nothing.
        /// </summary>
        private void releaseCore()
        {
            if (this.core != null)
            {
                this.core.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Builds a ScreenId for module "03" and screen "0300005" but keeps no reference to it. Any
        /// effect therefore comes from the ScreenId constructor itself.
        /// </summary>
        public void setScreenId()
        {
            new VelvoRia.WinForms.Util.ScreenId("03", "0300005");
        }

        /// <summary>
        /// Button images, combos and check editors are prepared before any client data is loaded
        /// into the controls. The grids, the image and the managers are then set up the same way in
        /// both modes.
        /// </summary>
        private void ClientesTercerosBoundForm_Load(object sender, EventArgs e)
        {
            this.CargarDibujosBotones();
            this.CargarCombos();
            this.CargarCheckEditor();
            if (this.objCliente != null)
            {
                // Replaces the object passed to the constructor with a fresh read of the same
                // code. The header and external fields are then filled from the stored record, not
                // from the caller's copy.
                this.objCliente = getCore().readClienteTercerosOrathor(objCliente.Codigo);

                CargarDatosCabezal();
                // Runs only in edit mode, after CargarDatosCabezal has filled the header from the
                // reread client.
                this.ActualizarCamposExternos();
            }
            else
            {
                // Once Load has run, objCliente is non-null in both branches. FormClosing relies
                // on this when it puts objCliente.Codigo into the save prompt.
                objCliente = new ClienteTercerosOrathor();
                // A new client starts with the IVA check box ticked. An edited client takes this
                // value from its loaded data instead.
                this.objZalvovexCheckEditorIva.Checked = true;
            }
            // Runs after objCliente has been settled in both branches, so grids and image are set
            // up for either the reread client or the blank one.
            iniciarGrids();
            CargarImagen();
            // All ten managers are started after iniciarGrids. These are the same ten that
            // FormClosing checks for changes and saves.
            objZalvovexUltraGridManagerContacto.Start();
            objZalvovexUltraGridManagerCuenta.Start();
            objZalvovexUltraGridManagerFinanciero.Start();
            objZalvovexUltraGridManagerPago.Start();
            objZalvovexUltraGridManagerDomiciliacion.Start();
            objZalvovexUltraGridManagerDelegacion.Start();
            objZalvovexUltraGridManagerRepresentante.Start();
            objZalvovexUltraGridManagerTarifas.Start();
            objZalvovexUltraGridManagerOfertas.Start();
            objZalvovexUltraGridManagerDireccionEntrega.Start();

            // The contacts grid is walked again with the same screen code and language. This
            // happens after its manager has started, so the walk sees the grid as the manager has
            // set it up.
            Regionalizar.recorrerControles(objZalvovexWinGridContactos, "0300005", DatosUser.Idioma);
        }

        /// <summary>
        /// If the user answers Yes, every grid is validated first and saved only if valid. If the user
        /// answers Cancel, the close is stopped. If the user answers No, the form closes and the
        /// changes are dropped.
        /// </summary>
        private void ClientesTercerosBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set to true whenever the close is stopped. When it is true, the final block skips
            // marking the form closed and releasing it through Loader.
            bool cancelado = false;
            // The prompt appears if at least one manager exists and reports modified data.
            // Managers that are null are skipped in this check.
            if ((objZalvovexUltraGridManagerContacto != null && objZalvovexUltraGridManagerContacto.HasModifiedData)
                  || (objZalvovexUltraGridManagerCuenta != null && objZalvovexUltraGridManagerCuenta.HasModifiedData)
                  || (objZalvovexUltraGridManagerDelegacion != null && objZalvovexUltraGridManagerDelegacion.HasModifiedData)
                  || (objZalvovexUltraGridManagerDomiciliacion != null && objZalvovexUltraGridManagerDomiciliacion.HasModifiedData)
                  || (objZalvovexUltraGridManagerFinanciero != null && objZalvovexUltraGridManagerFinanciero.HasModifiedData)
                  || (objZalvovexUltraGridManagerOfertas != null && objZalvovexUltraGridManagerOfertas.HasModifiedData)
                  || (objZalvovexUltraGridManagerPago != null && objZalvovexUltraGridManagerPago.HasModifiedData)
                  || (objZalvovexUltraGridManagerTarifas != null && objZalvovexUltraGridManagerTarifas.HasModifiedData)
                  || (objZalvovexUltraGridManagerRepresentante != null && objZalvovexUltraGridManagerRepresentante.HasModifiedData)
                  || (objZalvovexUltraGridManagerDireccionEntrega != null && objZalvovexUltraGridManagerDireccionEntrega.HasModifiedData))
            {
                // Each grid leaves edit mode before the question is asked, so a cell still being
                // typed into is ended before the managers are validated or saved.
                objZalvovexUltraGridManagerContacto.Grid.PerformAction(UltraGridAction.ExitEditMode);
                objZalvovexUltraGridManagerCuenta.Grid.PerformAction(UltraGridAction.ExitEditMode);
                objZalvovexUltraGridManagerDelegacion.Grid.PerformAction(UltraGridAction.ExitEditMode);
                objZalvovexUltraGridManagerDomiciliacion.Grid.PerformAction(UltraGridAction.ExitEditMode);
                objZalvovexUltraGridManagerFinanciero.Grid.PerformAction(UltraGridAction.ExitEditMode);
                objZalvovexUltraGridManagerOfertas.Grid.PerformAction(UltraGridAction.ExitEditMode);
                objZalvovexUltraGridManagerPago.Grid.PerformAction(UltraGridAction.ExitEditMode);
                objZalvovexUltraGridManagerTarifas.Grid.PerformAction(UltraGridAction.ExitEditMode);
                objZalvovexUltraGridManagerRepresentante.Grid.PerformAction(UltraGridAction.ExitEditMode);
                objZalvovexUltraGridManagerDireccionEntrega.Grid.PerformAction(UltraGridAction.ExitEditMode);
                
                // The message names the client by its code, for example "Los datos del cliente 42
                // han cambiado…" for code 42. It offers Yes, No and Cancel.
                DialogResult answer = ZalvovexMessageBox.Show("Los datos del cliente " + this.objCliente.Codigo.ToString() + " han cambiado. ¿Desa guardar la información? ", "Confirmación.", ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Warning);
                // Answering No matches no case. cancelado stays false, nothing is saved, and the
                // close goes ahead, dropping the changes.
                switch (answer)
                {
                    case DialogResult.Yes:
                        // The grid data is checked before any grid is written. When it fails,
                        // the close is cancelled and the form stays open on the grid data. The
                        // saves run in this fixed order, and no transaction spans them in the code
                        // shown.
                        if (!ValidarDatosGrid())
                        {
                            e.Cancel = true;
                            cancelado = true;
                            break;
                        }
                        // Every manager is saved in this order, including those that reported no
                        // changes.
                        objZalvovexUltraGridManagerContacto.SaveToDataBase();
                        objZalvovexUltraGridManagerCuenta.SaveToDataBase();
                        objZalvovexUltraGridManagerDelegacion.SaveToDataBase();
                        objZalvovexUltraGridManagerDomiciliacion.SaveToDataBase();
                        objZalvovexUltraGridManagerFinanciero.SaveToDataBase();
                        objZalvovexUltraGridManagerOfertas.SaveToDataBase();
                        objZalvovexUltraGridManagerPago.SaveToDataBase();
                        objZalvovexUltraGridManagerTarifas.SaveToDataBase();
                        objZalvovexUltraGridManagerRepresentante.SaveToDataBase();
                        objZalvovexUltraGridManagerDireccionEntrega.SaveToDataBase();
                        break;
                    // Stops the close and leaves all edits in the grids untouched, so the user can
                    // keep working on them.
                    case DialogResult.Cancel:
                        cancelado = true;
                        e.Cancel = true;
                        break;
                }
            }
            // Reached after Yes with valid data, after No, or when no manager had changes. In each
            // of these cases the form is flagged as closed and handed to Loader.liberarForm.
            if (!cancelado)
            {
                this.closed = true;
                Loader.liberarForm(this);
            }
        }
    }
}
