/*
 * Declares the fields of one part of a partial WinForms form class that derives from FormKey and
 * implements IScreenId. Most fields hold controls: Infragistics tab controls and pages, WelriTor
 * grids, buttons, text, numeric, date and combo editors, panels, labels, and many WinForms
 * ErrorProvider components. The remaining fields hold form state: four boolean flags, a role
 * container read from RecursosSeguridad.RolUsuario, two ICore references, and grid helper objects.
 * Only coreFactory and roles get values from initializers. Those initializers run when an instance
 * is created, before any constructor body, so both values exist before any control is built.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using Zalvovex.TiposDatos;
using VelvoRia.Core;
using WelriTor;
using VelvoRia.Core.Seguridad;
using Zalvovex.Interfaces;

namespace ORATHOR.ModuloTerceros.Terceros
{
	public partial class FormProveedores : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
	{
        #region " Controles "

        /// <summary>
        /// Fields are declared with their full WelriTor or Infragistics types here; later fields
        /// use short type names that resolve through the using directives at the top.
        /// </summary>
        private WelriTor.ZalvovexTabControl objZalvovexTabControlProductos;
        /// <summary>
        /// An Infragistics UltraTabSharedControlsPage hosts controls that appear on every tab of
        /// its tab control, while each UltraTabPageControl hosts only the controls of its own tab.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objUltraTabPageControlProductos;
        /// <summary>
        /// A WelriTor grid, one of several ZalvovexWinGrid fields in this class; the others are the
        /// account, financial, SRI, bank and delivery address grids.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridContactos;
        /// <summary>
        /// These two labels are plain System.Windows.Forms.Label instances, not ZalvovexLabel like
        /// most labels in the class, so they do not take any styling the ZalvovexLabel type may
        /// add.
        /// </summary>
        private System.Windows.Forms.Label objLabel_CodigoPostal;
        private System.Windows.Forms.Label objLabel_Email;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoContacto;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescarContacto;
        /// <summary>
        /// These four buttons and the record number editor and labels below are declared as one
        /// group; nothing in this region links them to a grid or data source.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
        private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
        private WelriTor.ZalvovexButton objZalvovexButtonAtras;
        private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
        /// <summary>
        /// Like the other editor fields, this holds a control reference and stays null until it is
        /// assigned.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private WelriTor.ZalvovexLabel objZalvovexLabelDe;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// The account and financial tabs each have their own record number editor and label,
        /// declared in the same pattern as the main objZalvovexTextEditorNumeroRegistro.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistroCuenta;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistroCuenta;
        private WelriTor.ZalvovexButton objZalvovexButtonLineaCuenta;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCuentas;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistroFinanciero;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistroFinanciero;
        private WelriTor.ZalvovexButton objZalvovexButtonLineaDatosFinancieros;
        /// <summary>
        /// One of several lookup groups: a Busca button, an editor for a code, and a separate
        /// editor for its description; the retention, IVA type, domiciliation and postal code
        /// fields repeat the same layout.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButton_BuscaFormaPago;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_FormaPago;
        private WelriTor.ZalvovexLabel objZalvovexLabelFormaPago;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPago;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaDomiciliacion;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDomiciliacionBancaria;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertarDireccion;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDireccionEntrega;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmarProveedor;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminarProveedor;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevoProveedor;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscaDomiciliacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_Domiciliacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionDomiciliacion;
        /// <summary>
        /// Each ErrorProvider is a separate component. An error set on a control through one
        /// provider shows only that provider's icon, and clearing one provider leaves the icons of
        /// every other provider in place.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderGridContactos;
        private System.Windows.Forms.ErrorProvider objErrorProviderFormaPago;
        private System.Windows.Forms.ErrorProvider objErrorProviderDni;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridCuentas;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridFinanciero;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridDomiciliacionBancaria;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoProveedor;
        /// <summary>
        /// State flags with explicit initial values; bProveedor is the only one that starts true,
        /// and the other three start false.
        /// </summary>
        private bool bCambioTab = false;
        private bool bProveedor = true;
        private bool bContacto = false;
        private bool bConfirmar = false;
        /// <summary>
        /// Read once per form instance, when field initializers run; a later change to
        /// RecursosSeguridad.RolUsuario does not reassign this field.
        /// </summary>
        private BusinessContainer<RolOrathor> roles = RecursosSeguridad.RolUsuario;
        private ICore objCore;
        private ClassCabecera objClassCabeceraProveedores;
        /// <summary>
        /// The supplier, account and financial grids each pair a ZalvovexGridClass with a
        /// ClassCabecera; the two objects of a pair are separate fields and are assigned
        /// independently.
        /// </summary>
        private ZalvovexGridClass objZalvovexGridClassProveedores;
        private ClassCabecera objClassCabeceraCuenta;
        private ZalvovexGridClass objZalvovexGridClassCuenta;
        private Zalvovex.Interfaces.ClassCabecera objClassCabeceraFinanciero;
        private ZalvovexGridClass objZalvovexGridClassFinanciero;
        /// <summary>
        /// The SRI, bank and delegation grids use ZalvovexGridSoloClass with no ClassCabecera, while the
        /// supplier, account and financial grids each pair a ZalvovexGridClass with a ClassCabecera.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClassSRI;
        /// <summary>
        /// A new core is created for each form instance. objCore has no initializer,
        /// so it stays null until something assigns it.
        /// </summary>
        private ICore coreFactory = CoreFactory.createCore();
        private ZalvovexGridSoloClass objZalvovexGridSoloClassBancaria;
        /// <summary>
        /// The providers from here on split into per-field providers, such as IVA type or postal
        /// code, and per-tab providers, such as the financial or cuentas tabs, so field errors and
        /// tab errors can be shown and cleared separately.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderTipoIva;
        private System.Windows.Forms.ErrorProvider objErrorProviderDomiciliacion;
        private System.Windows.Forms.ErrorProvider objErrorProviderGlobal;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPostal;
        private System.Windows.Forms.ErrorProvider objErrorProviderRetProvincia;
        private System.Windows.Forms.ErrorProvider objErrorProviderRetencion;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabFinanciero;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabDomiciliacion;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabCuentas;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridDelegacion;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabProveedor;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabDelegacion;
        /// <summary>
        /// A plain WinForms Label, like objLabel_CodigoPostal and objLabel_Email above, not a
        /// ZalvovexLabel.
        /// </summary>
        private System.Windows.Forms.Label objLabel_Posicion;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// Three providers relate to the identification number: one named for NIF, one for CIF and
        /// one for a duplicate DNI; each shows and clears its own error icon.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderValidoNif;
        private System.Windows.Forms.ErrorProvider objErrorProviderDniDoble;
        private System.Windows.Forms.ErrorProvider objErrorProviderValidoCif;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabApoderado;
        private System.Windows.Forms.ErrorProvider objErrorProviderPostalApoderado;
        /// <summary>
        /// ZalvovexPanel containers group related editors; the location, client, financial,
        /// cuentas, charge, proxy and notary panels follow.
        /// </summary>
        private ZalvovexPanel objZalvovexPanelDatosUbicacion;
        private ZalvovexLabel objZalvovexLabelMail;
        private ZalvovexLabel objZalvovexLabelFax;
        private ZalvovexLabel objZalvovexLabelTelefono;
        private ZalvovexTextEditor objZalvovexTextEditor_Mail;
        private ZalvovexTextEditor objZalvovexTextEditor_Telefono;
        private ZalvovexTextEditor objZalvovexTextEditor_Web;
        private ZalvovexTextEditor objZalvovexTextEditor_Fax;
        private ZalvovexLabel objZalvovexLabelWeb;
        private ZalvovexPanel objZalvovexPanelDatosCliente;
        private ZalvovexLabel objZalvovexLabelDomicilio;
        private ZalvovexLabel objZalvovexLabelApellido2;
        private ZalvovexLabel objZalvovexLabelApellido1;
        private ZalvovexLabel objZalvovexLabelEmpresa;
        private ZalvovexLabel objZalvovexLabelNombre;
        private ZalvovexTextEditor objZalvovexTextEditor_Apellido1;
        private ZalvovexTextEditor objZalvovexTextEditor_Empresa;
        private ZalvovexTextEditor objZalvovexTextEditor_Domicilio;
        private ZalvovexTextEditor objZalvovexTextEditor_Nombre;
        private ZalvovexTextEditor objZalvovexTextEditor_Apellido2;
        private ZalvovexPanel objZalvovexPanelCliente;
        private ZalvovexLabel objZalvovexLabelCodigo;
        private ZalvovexTextEditor objZalvovexTextEditor_Codigo;
        private ZalvovexLabel objZalvovexLabel_Dni;
        private ZalvovexTextEditor objZalvovexTextEditorDni;
        private ZalvovexPanel objZalvovexPanelFinanciero;
        private ZalvovexLabel objZalvovexLabelDomiciliacion;
        private ZalvovexPanel objZalvovexPanelCuentas;
        private ZalvovexLabel objZalvovexLabelRetencionIrpf;
        private ZalvovexLabel objZalvovexLabelRetencionGarantia;
        /// <summary>
        /// The name reads objZalvovexLabeIvaAplicar, without the second l of Label; any code that
        /// refers to it must use this exact spelling.
        /// </summary>
        private ZalvovexLabel objZalvovexLabeIvaAplicar;
        private ZalvovexLabel zalvovexLabel17;
        /// <summary>
        /// Numeric editors despite the TextEditor in their names; objZalvovexTextEditor_RetIrpf below,
        /// and objZalvovexTextEditor_PostalApoderado, objZalvovexTextEditor_CodigoPostal and
        /// objZalvovexTextEditor_ProvinciaRetencion, are also ZalvovexNumericEditor, so their values are
        /// numbers, not strings.
        /// </summary>
        private ZalvovexNumericEditor objZalvovexTextEditor_RetGarantia;
        private ZalvovexNumericEditor objZalvovexTextEditor_RetIrpf;
        private ZalvovexButton objZalvovexButton_BuscaRetencion;
        private ZalvovexTextEditor objZalvovexTextEditor_CodigoRetencion;
        private ZalvovexButton objZalvovexButton_BuscaTipoIva;
        private ZalvovexTextEditor objZalvovexTextEditor_TipoIva;
        /// <summary>
        /// A combo editor rather than a text editor, so the value comes from a list selection and
        /// not free text.
        /// </summary>
        private ZalvovexComboEditor objZalvovexComboEditor_TipoIvaAplicar;
        private ZalvovexTextEditor objZalvovexTextEditor_DescripcionProvincia;
        private ZalvovexTextEditor objZalvovexTextEditor_DescripcionRetencion;
        private ZalvovexTextEditor objZalvovexTextEditor_DescripcionIva;
        private ZalvovexLabel objZalvovexLabelCodigoRetencion;
        private ZalvovexLabel objZalvovexLabelInicio;
        private ZalvovexLabel objZalvovexLabelTipoIva;
        /// <summary>
        /// This financial grid sits beside objZalvovexGridClassFinanciero and
        /// objClassCabeceraFinanciero declared earlier; the grid control and its helper objects are
        /// separate fields.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridFinancieros;
        private ZalvovexPanel objZalvovexPanelCargo;
        /// <summary>
        /// The proxy panel has its own name, surname, address, town and postal code editors,
        /// separate from the supplier's own address editors.
        /// </summary>
        private ZalvovexPanel objZalvovexPanelDatosApoderado;
        private ZalvovexLabel objZalvovexLabelDomicilioApoderado;
        private ZalvovexLabel objZalvovexLabelPoblacionApoderado;
        private ZalvovexLabel objZalvovexLabelPostalApoderado;
        private ZalvovexLabel objZalvovexLabelApellidpApoderado2;
        private ZalvovexLabel objZalvovexLabelApellidpApoderado1;
        private ZalvovexLabel objZalvovexLabelNombreApoderado;
        private ZalvovexNumericEditor objZalvovexTextEditor_PostalApoderado;
        private ZalvovexButton objZalvovexButton_BuscarPostalApoderado;
        private ZalvovexTextEditor objZalvovexTextEditor_PoblacionApoderado;
        private ZalvovexTextEditor objZalvovexTextEditor_DomicilioApoderado;
        private ZalvovexTextEditor objZalvovexTextEditor_NombreApoderado;
        private ZalvovexTextEditor objZalvovexTextEditor_ApellidoApoderado;
        private ZalvovexTextEditor objZalvovexTextEditor_ApellidoApoderado2;
        private ZalvovexPanel zalvovexPanel1;
        private ZalvovexTextEditor objZalvovexTextEditor_Cargo;
        private ZalvovexLabel objZalvovexLabelCargo;
        private ZalvovexPanel objZalvovexPanelNotario;
        private ZalvovexLabel objZalvovexLabelEscritura;
        private ZalvovexLabel objZalvovexLabelFechaPoder;
        private ZalvovexLabel objZalvovexLabelNotario;
        private ZalvovexTextEditor objZalvovexTextEditor_Notario;
        private ZalvovexTextEditor objZalvovexTextEditor_Escritura;
        /// <summary>
        /// A date editor for the power-of-attorney date; its value is a date, not text.
        /// </summary>
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaPoder;
        private ZalvovexLabel objZalvovexLabelDniNif;
        private ZalvovexLabel objZalvovexLabelCodigoProveedor;
        /// <summary>
        /// Separate from objZalvovexTextEditorDni in the supplier panel; both hold an identification
        /// number for different parts of the form.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditor_DniNif;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoProveedor;
        private ZalvovexTextEditor objZalvovexTextEditor_NombreProveedor;
        private ZalvovexButton objZalvovexButton_BuscarProveedor;
        /// <summary>
        /// Text editor, separate from the numeric objZalvovexTextEditor_PostalApoderado declared
        /// earlier; the names differ only by the underscore.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditorPostalApoderado;
        /// <summary>
        /// Two group boxes, one for the supplier and one for the company, separate from the
        /// ZalvovexPanel containers.
        /// </summary>
        private ZalvovexGroupBox objZalvovexGroupBoxProveedor;
        private ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        /// <summary>
        /// A second WelriTor tab control with its own shared controls page, separate from
        /// objZalvovexTabControlProductos.
        /// </summary>
        private ZalvovexTabControl objZalvovexTabControlPais;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private ZalvovexButton objZalvovexButtonNuevaLineaSRI;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        /// <summary>
        /// The SRI grid has its own ErrorProvider, objErrorProviderSRI, and its own helper
        /// objZalvovexGridSoloClassSRI, declared near the top.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridSRI;
        private ErrorProvider objErrorProviderSRI;
        /// <summary>
        /// A button with no paired editor in this region.
        /// </summary>
        private ZalvovexButton objZalvovexButton_GenerarCuentas;
        private System.Windows.Forms.Label objLabelSRI;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoPostal;
        private ZalvovexLabel objZalvovexLabelCodigoPostal;
        /// <summary>
        /// Numeric editor, separate from objZalvovexTextEditorCodigoPostal above, which is a text
        /// editor; the two names differ only by the underscore, so check which one a handler reads
        /// or writes.
        /// </summary>
        private ZalvovexNumericEditor objZalvovexTextEditor_CodigoPostal;
        private ZalvovexButton objZalvovexButton_BuscarCodigoPostal;
        private ZalvovexTextEditor objZalvovexTextEditor_Poblacion;
        /// <summary>
        /// Uses the objshm prefix instead of objZalvovex, but its type is still ZalvovexTextEditor.
        /// </summary>
        private ZalvovexTextEditor objshmTextEditorPais;
        private ZalvovexLabel objZalvovexLabelPais;        
        /// <summary>
        /// A third shared controls page and seven tab pages, ultraTabPageControl8 to
        /// ultraTabPageControl14; the field types do not say which tab control holds them.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
        /// <summary>
        /// A third tab control, with ultraTabSharedControlsPage4 as its shared page.
        /// </summary>
        private ZalvovexTabControl zalvovexTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private ZalvovexPanel zalvovexPanel11;
        private ZalvovexLabel zalvovexLabel45;
        private ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private ZalvovexLabel objZalvovexLabelProvincia;
        private ZalvovexNumericEditor objZalvovexTextEditor_ProvinciaRetencion;
        /// <summary>
        /// Another lookup group, a search button with a code editor and a description editor, plus
        /// a check editor and its own ErrorProvider.
        /// </summary>
        private ZalvovexButton objZalvovexButtonBuscarTipoCual;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionTipoCual;
        private ZalvovexTextEditor objZalvovexTextEditorTipoCual;
        /// <summary>
        /// A check editor, so its value is a checked state and not text.
        /// </summary>
        private ZalvovexCheckEditor objZalvovexCheckEditorProveedorCual;
        private ErrorProvider objErrorProviderTipCual;
        private ZalvovexButton objZalvovexButtonBuscarProvincia;
        /// <summary>
        /// Separate from the numeric objZalvovexTextEditor_ProvinciaRetencion above; the names differ
        /// only by the extra A.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditor_AProvinciaRetencion;
        private ZalvovexPanel zalvovexPanel2;
        /// <summary>
        /// Typed ZalvovexMaskedEdit even though its name says TextEditor, unlike the other
        /// TextEditor-named fields.
        /// </summary>
        private ZalvovexMaskedEdit objZalvovexTextEditor_Inicio;
        private ZalvovexLabel zalvovexLabel1;
        /// <summary>
        /// A second date editor, separate from objZalvovexDateTimeEditorFechaPoder.
        /// </summary>
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaAlta;
        /// <summary>
        /// The third ZalvovexGridSoloClass field, after the SRI and bank ones; like them it has no
        /// ClassCabecera partner.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClassDelegacion;

        
        #endregion

      
	}
}
