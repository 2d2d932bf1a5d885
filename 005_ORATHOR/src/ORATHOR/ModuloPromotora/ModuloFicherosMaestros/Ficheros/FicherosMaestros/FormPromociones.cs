/*
 * Declares the fields of the Windows Forms screen FormPromociones, which derives from Form and
 * implements Zalvovex.WinForms.Util.IScreenId. The Controles region holds references to the
 * screen's elements. Most are WelriTor.Zalvovex buttons, editors, labels, panels, group boxes and
 * grids, alongside Infragistics tab pages and many ErrorProvider components. The Variables region
 * holds screen state: two flags, a role container, a core interface, a header object, grid helper
 * objects, two more ErrorProviders and a ToolTip. Every field is private and none is initialised
 * here, so each reference stays null and each flag false until a member of the class assigns it.
 */
using System.Windows.Forms;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	public partial class FormPromociones : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
        #region Controles

        /// <summary>
        /// The first four buttons share the type WelriTor.ZalvovexButton, so only the field a
        /// member uses decides which on-screen button it acts on.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
        private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
        private WelriTor.ZalvovexButton objZalvovexButtonAtras;
        private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private WelriTor.ZalvovexLabel objZalvovexLabelDe;
        /// <summary>
        /// This is the first of five fields of type ZalvovexPanel: Cabecera, Precios, Fechas,
        /// Bancos and DatosGenerales. Each is its own container object.
        /// </summary>
        private WelriTor.ZalvovexPanel objZalvovexPanelCabecera;
        /// <summary>
        /// These four buttons also share one type, so they are told apart only by field name.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButtonEliminarPromocion;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaPromocion;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescarPromocion;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmarPromocion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipo;
        /// <summary>
        /// This is the only combo editor in the form; every other input field below is a text,
        /// numeric, currency, date-time or check editor.
        /// </summary>
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipo;
        /// <summary>
        /// The tab control is a WelriTor type, while its pages below use the Infragistics
        /// UltraWinTabControl types, so code that works on a page uses the Infragistics page API.
        /// </summary>
        private WelriTor.ZalvovexTabControl objZalvovexTabControlPromociones;
        /// <summary>
        /// In Infragistics tab controls, controls placed on the shared controls page appear on
        /// every tab. The numbered page fields hold per-tab content, and their suffixes are 1, 2, 3
        /// and 7, so tab order cannot be read from the numbers.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage UltraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private WelriTor.ZalvovexPanel objZalvovexPanelPrecios;
        private WelriTor.ZalvovexLabel objZalvovexLabelPrecioTrastero;
        private WelriTor.ZalvovexLabel objZalvovexLabelPrecioGaraje;
        private WelriTor.ZalvovexPanel objZalvovexPanelFechas;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDatosObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelDatosObra;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaCalProv;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaCalProv;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaLiqObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaLiqObra;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaFinObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaFinObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumExoCalProv;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumExoCalProv;
        private WelriTor.ZalvovexPanel objZalvovexPanelBancos;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPoliza;
        private WelriTor.ZalvovexLabel objZalvovexLabelPoliza;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaEntrega;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaEntrega;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorAseguradora;
        private WelriTor.ZalvovexLabel objZalvovexLabelAseguradora;
        private WelriTor.ZalvovexLabel objZalvovexLabelInteres;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPrestamo;
        private WelriTor.ZalvovexLabel objZalvovexLabelPrestamo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionAgencia;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarAgencia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorAgencia;
        private WelriTor.ZalvovexLabel objZalvovexLabelAgencia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionBanco;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarBanco;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorBanco;
        private WelriTor.ZalvovexLabel objZalvovexLabelBanco;
        private WelriTor.ZalvovexPanel objZalvovexPanelDatosGenerales;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionFase;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarFase;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFase;
        private WelriTor.ZalvovexLabel objZalvovexLabelFase;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionZona;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorZona;
        private WelriTor.ZalvovexLabel objZalvovexLabelZona;
        /// <summary>
        /// Its prefix is objshm rather than objZalvovex like its neighbours, so a search by the
        /// common prefix will not find this field.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objshmTextEditorPais;
        private WelriTor.ZalvovexLabel objZalvovexLabelPais;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPostal;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPostal;
        private WelriTor.ZalvovexLabel objZalvovexLabelProvincia;
        /// <summary>
        /// Postal is held twice: in this text editor and in objZalvovexNumericEditorPostal. Code
        /// that reads or writes the postal value must pick the field of the intended editor type.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPostal;
        private WelriTor.ZalvovexLabel objZalvovexLabelPostal;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTelefono;
        private WelriTor.ZalvovexLabel objZalvovexLabelTelefono;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDireccion;
        private WelriTor.ZalvovexLabel objZalvovexLabelDireccion;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaInicio;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaInicio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPromocion;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmpresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelPromocion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigo;
        /// <summary>
        /// Interes is a numeric editor, while Prestamo above is a text editor, so the two values
        /// come from different editor types.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorInteres;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLineaAquitectos;
        /// <summary>
        /// The grid and its new-line button are spelled Aquitectos, while its ErrorProvider and
        /// grid helper field are spelled Arquitectos. A search for one spelling finds only part of
        /// this set.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridAquitectos;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarZona;
        /// <summary>
        /// Holds the form's non-visual components under the standard WinForms designer pattern. It
        /// is declared in the middle of the control fields rather than at the top.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both prices use currency editors rather than text or numeric editors.
        /// </summary>
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioGaraje;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioTrastero;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPostal;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorLlega;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPromocion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorLecturaPromocion;
        /// <summary>
        /// Each ErrorProvider shows its own icon beside the controls it is given an error for.
        /// Because there is one provider per field, tab or grid, clearing one leaves the icons of
        /// the others in place, so a full reset has to clear each provider.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderEmpresa;
        private System.Windows.Forms.ErrorProvider objErrorProviderPostal;
        private System.Windows.Forms.ErrorProvider objErrorProviderZona;
        private System.Windows.Forms.ErrorProvider objErrorProviderFase;
        private System.Windows.Forms.ErrorProvider objErrorProviderBanco;
        private System.Windows.Forms.ErrorProvider objErrorProviderAgencia;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPromocion;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridArquitectos;
        /// <summary>
        /// This is a plain System.Windows.Forms.Label, unlike the other labels, which are
        /// ZalvovexLabel, so it exposes only the standard Label members.
        /// </summary>
        private System.Windows.Forms.Label objLabel_Posicion;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabGeneral;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabArquitectos;
        private System.Windows.Forms.ErrorProvider objErrorProviderPromocion;
        /// <summary>
        /// This is the first of six ZalvovexGroupBox fields: DatosContrato, DatosConstructor,
        /// DatosHipoteca, DatosJudiciales, DatosPoligono and DatosNotario.
        /// </summary>
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosContrato;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosConstructor;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreConstructora;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombreConstructora;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDireccionConstructora;
        private WelriTor.ZalvovexLabel objZalvovexLabelDireccionConstructora;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosHipoteca;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNotarioPoblacion;
        /// <summary>
        /// PostalNotario has a numeric editor and a text editor, and so does PostalNotaria below.
        /// The two names differ by one letter, and each has its own search button and
        /// ErrorProvider, so the matching field must be chosen with care.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPostalNotario;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPostalNotario;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroProtocolo;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroProtocolo;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosJudiciales;
        private WelriTor.ZalvovexLabel objZalvovexLabelPoblacionJudicial;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosPoligono;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorLade;
        private WelriTor.ZalvovexLabel objZalvovexLabelLade;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPertenecia;
        private WelriTor.ZalvovexLabel objZalvovexLabelPertenencia;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSistema;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosNotario;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTelefonoNotaria;
        private WelriTor.ZalvovexLabel objZalvovexLabelTelefonoNotaria;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDireccionNotaria;
        private WelriTor.ZalvovexLabel objZalvovexLabelDireccionNotaria;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionDomiciliacion;
        private WelriTor.ZalvovexLabel objZalvovexLabelDomiciliacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDomiciliacion;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarDomiciliacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPersonaContacto;
        private WelriTor.ZalvovexLabel objZalvovexLabelPersonaContacto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPoblacionNotaria;
        private WelriTor.ZalvovexLabel objZalvovexLabelPostalNotaria;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNotaria;
        private WelriTor.ZalvovexLabel objZalvovexLabelNotaria;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPostalNotaria;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPostalNotaria;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPoblacionJudicial;
        private WelriTor.ZalvovexLabel objZalvovexLabelPoblacionNotario;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreNotario;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombreNotario;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPostalNotaria;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPoblacionNotario;
        /// <summary>
        /// The button sits next to the DireccionDefinitiva grid. That grid also has a grid helper
        /// field and two ErrorProviders of its own.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButtonGenerarPortales;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDireccionDefinitiva;
        /// <summary>
        /// The identifier contains an accented letter, which C# allows; references to it must use
        /// the same character.
        /// </summary>
        private WelriTor.ZalvovexLabel objZalvovexLabelSótano;
        private WelriTor.ZalvovexLabel objZalvovexLabelBaja;
        private WelriTor.ZalvovexLabel objZalvovexLabelElevada;
        private WelriTor.ZalvovexLabel objZalvovexLabelPBCubierta;
        /// <summary>
        /// These four numeric editors take two-letter suffixes. The declarations do not tie them to
        /// the four labels above.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorSV;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorBV;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorEV;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCV;
        /// <summary>
        /// These providers are separate from the earlier ones and follow the same rule: each keeps
        /// its own icons until it is cleared.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderDomiciliacion;
        private System.Windows.Forms.ErrorProvider objErrorProviderPostalNotario;
        private System.Windows.Forms.ErrorProvider objErrorProviderPostalNotaria;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabNotaria;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridDireccionDefinitiva;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabDireccionDefinitiva;
        private System.Windows.Forms.ErrorProvider objErrorProviderTabFechaEntrega;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridFechaEntrega;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridConstructivos;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridSuperficies;

        #endregion //Controles

        #region Variables

        /// <summary>
        /// Both flags start false, because C# zero-initialises bool fields that have no
        /// initialiser.
        /// </summary>
        private bool bCambioTab;
        private bool bPromocion;
        /// <summary>
        /// This is a generic BusinessContainer of RolOrathor items. It is null until assigned, so
        /// it must be set before any member reads from it.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// The field is typed as the ICore interface, so it can hold any implementation of that
        /// interface.
        /// </summary>
        private VelvoRia.Core.ICore objCore;
        /// <summary>
        /// Holds a ClassCabecera instance. It is null until assigned.
        /// </summary>
        private Zalvovex.Interfaces.ClassCabecera objClassCabecera;
        /// <summary>
        /// The architects grid helper is a ZalvovexGridClass, while the four grids below use
        /// ZalvovexGridSoloClass. The fields are not interchangeable, so code shared between grids has
        /// to take the declared type into account.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassArquitectos;
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassFechaEntrega;
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassConstructivos;
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassDireccionDefinitiva;
        /// <summary>
        /// These two providers are declared in the Variables region rather than Controles, but they
        /// are ErrorProvider components like the rest and behave the same way.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderTabSuperficies;
        private System.Windows.Forms.ErrorProvider objErrorProviderExisteObra;
        /// <summary>
        /// A single ToolTip component can attach its own text to many controls, so one field can
        /// serve the whole screen.
        /// </summary>
        private System.Windows.Forms.ToolTip objToolTipPromociones;
        /// <summary>
        /// This is the fourth ZalvovexGridSoloClass helper. It is declared apart from the other
        /// three but has the same type, so it can be handled in the same way.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassSuperficies;

        #endregion //Variables
    }
}
