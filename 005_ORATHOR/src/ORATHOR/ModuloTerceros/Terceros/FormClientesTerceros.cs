/*
 * Holds the state of a Windows Forms form for editing client records: the grids, editors, buttons,
 * panels and tab pages it shows, many separate ErrorProvider fields, and helper objects that pair
 * headers with grids. Only declarations appear here. Apart from roles, objCore and the two flags,
 * no field gets a value, so the controls and helpers must be created before any code touches them.
 * The flags start false, roles starts as an empty container, and objCore takes the shared core
 * once, when the form object is built.
 */
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Zalvovex.TiposDatos;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using Microsoft.Win32;
using GarlaVan;
using WelriTor;
using Zalvovex.Interfaces;

using ORATHOR.ModuloTerceros.Terceros;
using ORATHOR.ModuloFacturacion.Facturacion;

using Control = System.Windows.Forms.Control;
using ComboBox = System.Windows.Forms.ComboBox;
using Label = System.Windows.Forms.Label;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using KeyEventHandler = System.Windows.Forms.KeyEventHandler;

namespace ORATHOR.ModuloTerceros.Terceros
{
    public partial class FormClientesTerceros : System.Windows.Forms.Form
    {
        /// <summary>
        /// The record number is held in a text editor, not a numeric one, so code that reads it
        /// gets text and must parse it before using it as a number.
        /// </summary>
        private WelriTor.ZalvovexLabel objZalvovexLabelDe;
        private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
        private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
        private WelriTor.ZalvovexButton objZalvovexButtonAtras;
        private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private WelriTor.ZalvovexLabel zalvovexLabel1;

        #region Componentes 	    
        /// <summary>
        /// The labels label5 to label16 and the editors zalvovexTextEditor2, 6 and 9 have generic
        /// names, so a control's purpose cannot be told from its name alone.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor9;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;

        // Required designer variable.
        private System.ComponentModel.IContainer components;
        #endregion  Componentes

        /// <summary>
        /// Each error provider is a separate field. Setting an error through one leaves the others
        /// untouched, so clearing every error on the form means clearing each provider that was
        /// used.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoCliente;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridContactos;
        private System.Windows.Forms.ErrorProvider objErrorProviderDni;
        /// <summary>
        /// objZalvovexTabControlProductos is the only tab control declared. Its pages are the
        /// UltraTabPageControl fields. ultraTabSharedControlsPage1 is the Infragistics page whose
        /// controls are shared across tabs rather than owned by one.
        /// </summary>
        private WelriTor.ZalvovexTabControl objZalvovexTabControlProductos;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoRetencion;
        private WelriTor.ZalvovexLabel objZalvovexLabelInicio;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipoIva;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridPagos;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridFinancieros;
        private WelriTor.ZalvovexLabel objZalvovexLabelFormaPago;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        /// <summary>
        /// Ten ZalvovexWinGrid fields are declared in all. Nothing in these declarations ties a
        /// grid to a header or grid helper, so the match between them is by name only.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCuentas;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPago;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridPreciosOferta;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridTarifas;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDireccionEntrega;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridEmpresa;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridRepresentante;
        /// <summary>
        /// These four yes/no options are check editors. Factura, declared further down, is a fifth
        /// of the same type.
        /// </summary>
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorSeguroVenta;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorAceptacionEfecto;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorRecargo;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorIva;
        private WelriTor.ZalvovexLabel objZalvovexLabelRiesgoConcedido;
        private WelriTor.ZalvovexLabel objZalvovexLabelDtoArticulo;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoZona;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoMoneda;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscaProvincia;

        /// <summary>
        /// Both flags start false. A bool field is already false by default, so the initializer
        /// changes nothing at runtime, but it shows the starting state any handler must expect.
        /// </summary>
        private bool bCambioTab=false;
        private bool bCliente=false;

        /// <summary>
        /// roles is created as an empty container when the form object is built, so code can use it
        /// without a null check even before any roles are added.
        /// </summary>
        private BusinessContainer<RolOrathor> roles = new BusinessContainer<RolOrathor>();
        /// <summary>
        /// Field initializers run before the constructor body. objCore therefore stores the
        /// reference AccesoSoloDatos.Core returns at that moment, and keeps it even if that
        /// property later returns a different object.
        /// </summary>
        private ICore objCore = AccesoSoloDatos.Core;
        /// <summary>
        /// These pairs (ClassCabecera plus ZalvovexGridClass) are declared without initializers, so
        /// each stays null until something assigns it. Any handler that reaches them before that
        /// point will hit a NullReferenceException.
        /// </summary>
        ClassCabecera objClassCabeceraClientes;
        ZalvovexGridClass objZalvovexGridClassClientes;
        ClassCabecera objClassCabeceraCuenta;
        ZalvovexGridClass objZalvovexGridClassCuenta;

        ClassCabecera objClassCabeceraFinanciero;
        ZalvovexGridClass objZalvovexGridClassFinanciero;
        /// <summary>
        /// Pagos and Bancaria use ZalvovexGridSoloClass, not the ClassCabecera/ZalvovexGridClass pair
        /// used just above. Code that treats all financial grids alike has to account for the two
        /// different types.
        /// </summary>
        ZalvovexGridSoloClass objZalvovexGridSoloClassPagos;
        ZalvovexGridSoloClass objZalvovexGridSoloClassBancaria;

        /// <summary>
        /// Gestion mixes both helper kinds: one ClassCabecera with a ZalvovexGridClass for
        /// Representante, plus a separate ZalvovexGridSoloClass for Delegacion. The area has one
        /// header but two grid helpers of different types.
        /// </summary>
        ClassCabecera objClassCabeceraGestion;
        ZalvovexGridClass objZalvovexGridClassGestionRepresentante;
        ZalvovexGridSoloClass objZalvovexGridSoloClassGestionDelegacion;

        /// <summary>
        /// Entrega, Tarifa1, Tarifa2 and Licencias each get a ZalvovexGridSoloClass with no
        /// ClassCabecera. There are two Tarifa helpers, so names alone do not show which grid each
        /// one drives.
        /// </summary>
        ZalvovexGridSoloClass objZalvovexGridSoloClassEntrega;
        ZalvovexGridSoloClass objZalvovexGridSoloClassTarifa1;
        ZalvovexGridSoloClass objZalvovexGridSoloClassTarifa2;
        ZalvovexGridSoloClass objZalvovexGridSoloClassLicencias;

        /// <summary>
        /// IVA values use controls of different types. The _TipoIvaAplicar control is a combo
        /// editor, while _TipoIva and _DescripcionIva are text editors, so the combo editor is read
        /// as a selected item and the others as text.
        /// </summary>
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditor_TipoIvaAplicar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DescripcionProvincia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DescripcionRetencion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DescripcionIva;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoCliente;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescarContacto;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmarCliente;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminarCliente;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaDomiciliacion;
        private WelriTor.ZalvovexButton objZalvovexButtonLineaCuenta;
        private WelriTor.ZalvovexButton objZalvovexButtonLineaDatosFinancieros;
        private WelriTor.ZalvovexButton objZalvovexButtonLineaGestion;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaTarifa;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertarDireccion;

        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        /// <summary>
        /// Cuenta, Financiero and Gestion each have their own record-number text editor and label,
        /// apart from the main NumeroRegistro pair. A value written to one is not shown in the
        /// others.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistroCuenta;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistroCuenta;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistroFinanciero;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistroFinanciero;
        /// <summary>
        /// The FormaPago set spans two naming styles. _FormaPago and _BuscaFormaPago use the
        /// underscore, while objZalvovexTextEditorDescripcionPago does not, so a search for one
        /// spelling misses part of the set.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_FormaPago;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscaFormaPago;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscaTipoIva;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_TipoIva;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorFactura;
        /// <summary>
        /// Zona, Moneda and Retencion each come as a set: a _Codigo text editor, a _Descripcion
        /// text editor and a _Busca button, all named with the underscore.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButton_BuscaZona;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscaMoneda;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DescripcionMoneda;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DescripcionZona;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_CodigoZona;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_CodigoMoneda;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_CodigoRetencion;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscaRetencion;
        /// <summary>
        /// objZalvovexButtonNuevaTarifa1 is a separate button from objZalvovexButtonNuevaTarifa
        /// declared above. Wiring or enabling one does not affect the other.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaTarifa1;
        /// <summary>
        /// The bank direct-debit grid is followed by its own ErrorProvider, which uses the
        /// objErrorProviderGrid naming of the other grid providers.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDomiciliacionBancaria;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridDomiciliacionBancaria;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistroGestion;
        private WelriTor.ZalvovexButton objZalvovexButtonLineaPagos;
        private WelriTor.ZalvovexButton objZalvovexButtonLineaRepresentante;
        private System.Windows.Forms.ErrorProvider objErrorProviderFormaPago;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridCuentas;
        /// <summary>
        /// objErrorProviderGridFinanciero and objErrorProviderGridFinancieros differ by one letter
        /// but are two distinct providers. An error set through one is not cleared through the
        /// other.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderGridFinanciero;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridFinancieros;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridEmpresas;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridRepresentante;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridTarifas;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridPrecios;
        private System.Windows.Forms.ErrorProvider objErrorProviderTipoIva;
        /// <summary>
        /// The name says TextEditor, but the declared type is ZalvovexNumericEditor. Read and write
        /// it as a numeric editor.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexTextEditor_TipoDescuento;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPostal;
        private System.Windows.Forms.ErrorProvider objErrorProviderRetencion;
        private System.Windows.Forms.ErrorProvider objErrorProviderRetProvincia;
        private System.Windows.Forms.ErrorProvider objErrorProviderZona;
        private System.Windows.Forms.ErrorProvider objErrorProviderMoneda;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridEntrega;
        private System.Windows.Forms.ErrorProvider objErrorProviderGlobal;
        /// <summary>
        /// These Tab providers are named for tab areas: Cuentas, Clientes, Financiero,
        /// Domiciliacion, Gestion, Tarifas and Entrega, with Apoderado declared below. They are
        /// separate from the control-level providers, so an error shown through one is independent
        /// of errors on the controls.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderTabCuentas;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabClientes;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabFinanciero;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabDomiciliacion;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabGestion;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabTarifas;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabEntrega;
        /// <summary>
        /// objLabel_Posicion is a plain Windows Forms Label, not a ZalvovexLabel, so only the
        /// standard Label members are available on it.
        /// </summary>
        private System.Windows.Forms.Label objLabel_Posicion;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerarCuenta;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor5;
        private System.Windows.Forms.Label label17;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor10;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor14;
        private System.Windows.Forms.Label label26;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor17;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor18;
        private System.Windows.Forms.Label label30;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditor20;
        /// <summary>
        /// The contacts grid pairs by name with objErrorProviderGridContactos, declared near the
        /// top, and with the NuevoContacto and RefrescarContacto buttons.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridContactos;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoContacto;
        /// <summary>
        /// objUltraTabPageControlProductos is named apart from the numbered pages
        /// ultraTabPageControl1 to 7, but it has the same type as they do.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objUltraTabPageControlProductos;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabApoderado;
        private System.Windows.Forms.ErrorProvider objErrorProviderPostalApoderado;
        private System.Windows.Forms.ErrorProvider objErrorProviderValidoCif;
        private System.Windows.Forms.ErrorProvider objErrorProviderValidoNif;
        private System.Windows.Forms.ErrorProvider objErrorProviderDniDoble;

			/// <summary>
			/// Each field from here down differs from another only by an underscore, for example
			/// objZalvovexTextEditor_CodigoPostal (numeric) and objZalvovexTextEditorCodigoPostal
			/// (text). They are distinct controls of different types, so check the underscore
			/// before reusing one.
			/// </summary>
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Codigo;
			/// <summary>
			/// This lookup button uses Buscar, as do _BuscarCodigoPostal and
			/// _BuscarPostalApoderado, while the others above use Busca. Search both spellings when
			/// looking for lookup buttons.
			/// </summary>
			private WelriTor.ZalvovexButton objZalvovexButton_BuscarCliente;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDni;
			private WelriTor.ZalvovexPanel objZalvovexPanelCliente;

			/// <summary>
			/// objZalvovexLabel_Dni and objZalvovexLabelDniNif are two distinct labels, in the same
			/// way that the two Dni editors are distinct.
			/// </summary>
			private WelriTor.ZalvovexLabel objZalvovexLabel_Dni;
			
			private WelriTor.ZalvovexPanel objZalvovexPanelDatosCliente;
			/// <summary>
			/// Each of _Apellido1, _Empresa, _Domicilio, _Nombre and _Apellido2 has a ZalvovexLabel
			/// whose name is the same without the underscore, such as objZalvovexLabelNombre.
			/// </summary>
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Apellido1;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Empresa;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Domicilio;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Nombre;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Apellido2;

			private WelriTor.ZalvovexPanel objZalvovexPanelDatosUbicacion;
			private WelriTor.ZalvovexNumericEditor objZalvovexTextEditor_CodigoPostal;
			private WelriTor.ZalvovexButton objZalvovexButton_BuscarCodigoPostal;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Poblacion;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Mail;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Telefono;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Web;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Fax;
			/// <summary>
			/// objZalvovexTextEditor_DniNif and objZalvovexTextEditorDni are separate fields.
			/// objErrorProviderDni, objErrorProviderValidoCif, objErrorProviderValidoNif and
			/// objErrorProviderDniDoble are separate providers too, so each can show or hide its
			/// own error on its own.
			/// </summary>
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DniNif;
			/// <summary>
			/// The client code has two labels of different types: objLabel_CodigoCliente is a plain
			/// Label, and objZalvovexLabelCodigoCliente below is a ZalvovexLabel.
			/// </summary>
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCliente;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_NombreCliente;
			private System.Windows.Forms.Label objLabel_CodigoCliente;
			/// <summary>
			/// The proxy's postal code also uses a numeric editor. It pairs with
			/// objZalvovexTextEditorPostalApoderado, which is a text editor.
			/// </summary>
			private WelriTor.ZalvovexNumericEditor objZalvovexTextEditor_PostalApoderado;
			private WelriTor.ZalvovexButton objZalvovexButton_BuscarPostalApoderado;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_PoblacionApoderado;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_DomicilioApoderado;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_NombreApoderado;
			/// <summary>
			/// The first apellido editor is _ApellidoApoderado with no 1, while its label is
			/// objZalvovexLabelApellidpApoderado1. Match the editor and label by these exact names.
			/// </summary>
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_ApellidoApoderado;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_ApellidoApoderado2;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Notario;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Escritura;
			/// <summary>
			/// objZalvovexDateTimeEditorFechaPoder is the only date-time editor among these fields.
			/// It is named alongside _Notario and _Escritura and their labels.
			/// </summary>
			private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaPoder;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Cargo;
			
			private WelriTor.ZalvovexPanel objZalvovexPanelCuentas;
			private WelriTor.ZalvovexPanel objZalvovexPanelFinanciero;
			private WelriTor.ZalvovexPanel objZalvovexPanelVarios;
			private WelriTor.ZalvovexPanel objZalvovexPanelGestion;
			private WelriTor.ZalvovexPanel objZalvovexPanelCabecera;
			private WelriTor.ZalvovexLabel objZalvovexLabelCodigoCliente;
			private WelriTor.ZalvovexLabel objZalvovexLabelDniNif;
			private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
			private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
			private WelriTor.ZalvovexLabel objZalvovexLabelApellido1;
			private WelriTor.ZalvovexLabel objZalvovexLabelApellido2;
			private WelriTor.ZalvovexLabel objZalvovexLabelCodigoPostal;
			private WelriTor.ZalvovexLabel objZalvovexLabelTelefono;
			private WelriTor.ZalvovexLabel objZalvovexLabelFax;
			private WelriTor.ZalvovexLabel objZalvovexLabelPoblacion;
			private WelriTor.ZalvovexLabel objZalvovexLabelWeb;
			private WelriTor.ZalvovexLabel objZalvovexLabelMail;
			/// <summary>
			/// The name is spelled objZalvovexLabeIvaAplicar, with Labe. A search for Label with
			/// IvaAplicar will not find it.
			/// </summary>
			private WelriTor.ZalvovexLabel objZalvovexLabeIvaAplicar;
			private WelriTor.ZalvovexLabel objZalvovexLabelRetencionGarantia;
			private WelriTor.ZalvovexLabel objZalvovexLabelRetencionIrpf;
			private WelriTor.ZalvovexPanel objZalvovexPanelDatosApoderado;
			private WelriTor.ZalvovexLabel objZalvovexLabelPoblacionApoderado;
			private WelriTor.ZalvovexLabel objZalvovexLabelPostalApoderado;
			private WelriTor.ZalvovexLabel objZalvovexLabelApellidpApoderado2;
			private WelriTor.ZalvovexLabel objZalvovexLabelApellidpApoderado1;
			private WelriTor.ZalvovexLabel objZalvovexLabelNombreApoderado;
			private WelriTor.ZalvovexPanel objZalvovexPanelNotario;
			private WelriTor.ZalvovexLabel objZalvovexLabelEscritura;
			private WelriTor.ZalvovexLabel objZalvovexLabelFechaPoder;
			private WelriTor.ZalvovexLabel objZalvovexLabelNotario;
			private WelriTor.ZalvovexPanel objZalvovexPanelCargo;
			private WelriTor.ZalvovexLabel objZalvovexLabelCargo;
			private WelriTor.ZalvovexLabel objZalvovexLabelCodigo;
			private WelriTor.ZalvovexLabel objZalvovexLabelDomicilio;
			private WelriTor.ZalvovexLabel objZalvovexLabelDomicilioApoderado;
			private WelriTor.ZalvovexLabel objZalvovexLabelProvinciaRetencion;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPostal;
			private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPostalApoderado;
			/// <summary>
			/// The guarantee and IRPF retentions are numeric editors paired by name with
			/// objZalvovexLabelRetencionGarantia and objZalvovexLabelRetencionIrpf. The
			/// _CodigoRetencion and _DescripcionRetencion fields above are text editors.
			/// </summary>
			private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_RetGarantia;
			private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_RetIrpf;
			/// <summary>
			/// Although it has the NumericEditor prefix, this holds the retention province and sits
			/// beside objZalvovexLabelProvinciaRetencion.
			/// </summary>
			private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_ProvinciaRetencion;
			/// <summary>
			/// The granted risk is a numeric editor. Its label, objZalvovexLabelRiesgoConcedido, is
			/// declared near the top of the field list.
			/// </summary>
			private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_RiesgoConcedido;
			/// <summary>
			/// The name says NumericEditor, but the declared type is ZalvovexMaskedEdit. Its value
			/// is whatever the mask allows, not a number, so read it as masked text.
			/// </summary>
			private WelriTor.ZalvovexMaskedEdit objZalvovexNumericEditor_Inicio;
			/// <summary>
			/// This label pairs with objZalvovexTextEditorNumeroRegistroGestion, which is declared
			/// well above it, so the Gestion record-number pair is split across the field list.
			/// </summary>
			private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistroGestion;

    }
}
