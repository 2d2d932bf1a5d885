/*
 * Declares the controls, error providers, data tables and bits of state of a Windows Forms screen
 * that also implements IScreenId, and handles its construction and teardown. The constructor runs
 * four steps in a fixed order: control setup, a form-level initialisation, a pass that receives
 * the form itself with a key string and the current user's language, and finally the screen
 * identifier assignment. Each step can rely on what the earlier ones built. Disposal releases the
 * shared component container when asked to, then always hands off to the base Form.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WelriTor;
using AlnoTra;
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;


namespace ORATHOR.ModuloGestionComercial
{
    public partial class FormEmisionAlbaranes : Form, IScreenId
    {
        #region Campos

        /// <summary>
        /// Container for non-visual components; the shown Dispose releases it only when disposing
        /// is true and the reference is not null, so a null value here is tolerated rather than an
        /// error.
        /// </summary>
        private IContainer components;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoArticulo;
        private ZalvovexLabel objZalvovexLabelPesoBruto;
        private ZalvovexLabel objZalvovexLabelTara;
        private ZalvovexLabel objZalvovexLabelPesoNeto;
        private ZalvovexLabel objZalvovexLabelArticulo;
        private ZalvovexButton objZalvovexButtonBusquedaArticulo;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonInsertar;
        private ZalvovexLabel objZalvovexLabelDe;
        private ZalvovexButton objZalvovexButtonEliminar;
        private ZalvovexButton objZalvovexButtonUltimo;
        private ZalvovexButton objZalvovexButtonAdelante;
        private ZalvovexButton objZalvovexButtonAtras;
        private ZalvovexButton objZalvovexButtonPrimero;
        private ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionArticulo;
        private Panel objPanelLineas;
        private Panel objPanelCabecera;
        private Panel objPanelObraPropia;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionCliente;
        private ZalvovexButton objZalvovexButtonBusquedaCliente;
        private ZalvovexLabel objZalvovexLabelCliente;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoCliente;
        private Panel objPanelClaves;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHora;
        private ZalvovexLabel objZalvovexLabelNumeroAlbaran;
        private ZalvovexButton objZalvovexButtonBusquedaAlbaran;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroAlbaran;
        private ZalvovexTextEditor objZalvovexTextEditorMatricula;
        private ZalvovexButton objZalvovexButtonBusquedaMatricula;
        private ZalvovexLabel objZalvovexLabelMatricula;
        private ZalvovexTextEditor objZalvovexTextEditorObservaciones;
        private ZalvovexLabel objZalvovexLabelObservaciones;
        private ZalvovexButton objZalvovexButtonBusquedaDelegacion;
        private ZalvovexLabel objZalvovexLabelDelegacion;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionDelegacion;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoDelegacion;
        private ZalvovexLabel objZalvovexLabelFecha;
        /// <summary>
        /// Each ErrorProvider draws its own icon and message beside a control, so keeping separate
        /// instances lets several inputs be flagged or cleared independently of one another at the
        /// same time.
        /// </summary>
        private ErrorProvider objErrorProviderCodigoCliente;
        private ErrorProvider objErrorProviderNumeroAlbaran;
        private ErrorProvider objErrorProviderMatricula;
        private ErrorProvider objErrorProviderFecha;
        private ErrorProvider objErrorProviderCodigoArticulo;
        private ErrorProvider objErrorProviderPesoBruto;
        private ErrorProvider objErrorProviderDescripcionCentroNegocio;
        private ErrorProvider objErrorProviderDescripcionCentroCosto;
        private ErrorProvider objErrorProviderCodigoDelegacion;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoEmpresa;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        private ZalvovexLabel objZalvovexLabelDescripcion;
        private ZalvovexLabel objZalvovexLabelEmpresa;
        private ErrorProvider objErrorProviderCodigoEmpresa;
        private ZalvovexComboEditor objZalvovexComboEditorCodigoCentroNegocioDestino;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionCentroNegocioDestino;
        private ZalvovexButton objZalvovexButtonBusquedaCentroNegocioDestino;
        private ZalvovexLabel objZalvovexLabelCentroNegocioDestino;
        private ZalvovexLabel objZalvovexLabelCentroCostoOrigen;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionCentroCostoOrigen;
        private ZalvovexButton objZalvovexButtonBusquedaCentroCostoOrigen;
        private ZalvovexComboEditor objZalvovexComboEditorCodigoCentroCostoOrigen;
        private ZalvovexLabel objZalvovexLabelConductor;
        private ErrorProvider objErrorProviderConductor;
        private ZalvovexLabel objZalvovexLabelSimboloMenos;
        private ZalvovexPanel objZalvovexPanelRayaResultado;
        private ZalvovexButton objZalvovexButtonImprimir;
        private ZalvovexCheckEditor objZalvovexCheckEditorVentaCliente;
        private ZalvovexLabel objZalvovexLabelDireccion;
        private ZalvovexTextEditor objZalvovexTextEditorDireccion;
        private ZalvovexButton objZalvovexButtonVisualizar;
        /// <summary>
        /// These two tables are form-level state kept apart from the combo editors declared above;
        /// nothing in the shown code fills or reads them.
        /// </summary>
        private DataTable objDataTableCentroCostosOrigen;
        private DataTable objDataTableCentroNegociosDestino;
        private bool bBloqueoCheckedChangedVentaCliente;
        private ZalvovexNumericEditor objZalvovexNumericEditorPesoBruto;
        private ZalvovexNumericEditor objZalvovexNumericEditorTara;
        private ZalvovexNumericEditor objZalvovexNumericEditorPesoNeto;
        private ZalvovexComboEditor objZalvovexComboEditorConductor;
        private CentroDeNegocio eCentroDeNegocioDestino;

        #endregion

        #region Constructor

        /// <summary>
        /// The call order matters: each later step works on what the earlier ones produced, so
        /// reordering them could leave it acting on controls that do not exist yet.
        /// </summary>
        public FormEmisionAlbaranes()
        {
            // Must come first, because the following calls receive or act on this form and its
            // controls have to be created before they run.
            InitializeComponent();

            // Runs after the controls exist and before the language pass, so anything it adds or
            // changes is already in place when the form is handed over below.
            InitializeForm();

            // Receives the whole form together with a fixed key string and the language stored for
            // the current user, so it runs once, after both initialisation steps.
            Regionalizar.recorrerControles(this, "1100113", DatosUser.Idioma);

            #region Identificadores de pantalla.ASIGNAR_ID_GENERAL.001

            //Se establece el identificador del formulario en base a la entidad que muestre
            //en el patron se muestra un ejemplo del literal a escribir
            //es muy importante asegurarse que esta cadena sea unica para cada formulario
            //ya que en base a ella identificaremos para que entidad es el mantenimiento	
            setScreenId();

            #endregion
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Standard dispose pattern: disposing is true when reached through Dispose() and false
        /// from a finalizer, where other managed objects may already be gone, so managed components
        /// are released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skipping the call when components is null avoids a NullReferenceException for a form
            // whose container was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called in every case, including when disposing is false or components is null, so
            // the base Form still releases its own window handle and child controls.
            base.Dispose(disposing);
        }

        #endregion
    }
}
