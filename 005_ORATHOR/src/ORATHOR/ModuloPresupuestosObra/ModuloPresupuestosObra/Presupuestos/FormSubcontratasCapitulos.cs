/*
 * Defines the fields and lifecycle of a Windows Forms dialog for subcontracting one chapter of a
 * works budget, identified by a works code, a budget type code and a chapter code. The constructor
 * stores those three keys before any setup runs. It then builds the controls, runs the form's own
 * initialisation, applies regionalisation for the current user's language and sets the screen id.
 * The fields also hold per-category lock, not-subcontractable and not-annullable flags that start
 * false. Dispose releases the component container on explicit disposal before deferring to the
 * base form.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;

using WelriTor;
using BrariTor;
using Zalvovex.WinForms.Util;

using VelvoRia.LogicaNegocio;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    /// Clase FormSubcontratasCapitulos que implementa el
    /// formulario de subcontratacion de un capitulo del presupuesto de obra.
    /// </summary>
    public partial class FormSubcontratasCapitulos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Container for the designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The key editors and labels for works, budget and chapter come first, followed by panels
        /// and the editors for units, price and amount, with one set per category MO, MAT, MAQ, PAR
        /// and TOT and a parallel Subcontrata set.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPresupuesto;
        private WelriTor.ZalvovexLabel objZalvovexLabelCapitulo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCapitulo;
        private WelriTor.ZalvovexLabel objZalvovexLabelUnidadesPendientesEjecucion;
        private WelriTor.ZalvovexLabel objZalvovexLabelPrecioPrevistoProyecto;
        private WelriTor.ZalvovexLabel objZalvovexLabelPrecioVenta;
        private WelriTor.ZalvovexLabel objshmLabelDescripcion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private WelriTor.ZalvovexPanel objZalvovexPanelClaves;
        private WelriTor.ZalvovexPanel objZalvovexPanelDescripcion;
        private WelriTor.ZalvovexPanel objZalvovexPanelDatosSubcontrata;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesPendientesEjecucion;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioPrevistoProyecto;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioVenta;
        private WelriTor.ZalvovexLabel objZalvovexLabelUnidades;
        private WelriTor.ZalvovexLabel objZalvovexLabelImporte;
        private WelriTor.ZalvovexLabel objZalvovexLabelPrecioMedio;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexLabel objZalvovexLabelSubcontratadas;
        private WelriTor.ZalvovexPanel objZalvovexPanelDatosSubcontrataInterior;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesMATSubcontrata;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesTOTSubcontrata;
        private WelriTor.ZalvovexLabel objZalvovexLabelPrecioCostoPrevistoSubcontrata;
        private WelriTor.ZalvovexLabel objZalvovexLabelImporteSubcontrata;
        private WelriTor.ZalvovexLabel objZalvovexLabelUnidadesSubcontrata;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMOSubcontrata;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioMOSubcontrata;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMATSubcontrata;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioMATSubcontrata;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMAQSubcontrata;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteTOTSubcontrata;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesMOSubcontrata;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesMAQSubcontrata;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesTOT;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesMAT;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesMAQ;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesMO;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioTOT;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteTOT;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioMAQ;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMAQ;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioMAT;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMAT;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioMO;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMO;
        /// <summary>
        /// One check editor per category, matching the MO, MAT, MAQ, PAR and TOT suffixes of the
        /// numeric and currency editors.
        /// </summary>
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMO;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMAT;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMAQ;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorTOT;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesPAR;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioPAR;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImportePAR;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorPAR;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImportePARSubcontrata;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioPARSubcontrata;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesPARSubcontrata;
        /// <summary>
        /// Error provider tied to the confirm action, separate from the per-field providers
        /// declared below.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonPermitirAnulaciones;
        private WelriTor.ZalvovexLabel objZalvovexLabelNoSubcontratables;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoSubcontratables;
        private WelriTor.ZalvovexLabel objZalvovexLabelNoAnulables;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoAnulables;
        /// <summary>
        /// One error provider per category for units and one for amounts, so each field can carry
        /// its own validation mark.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderUnidadesMO;
        private System.Windows.Forms.ErrorProvider objErrorProviderUnidadesMAT;
        private System.Windows.Forms.ErrorProvider objErrorProviderUnidadesMAQ;
        private System.Windows.Forms.ErrorProvider objErrorProviderUnidadesPAR;
        private System.Windows.Forms.ErrorProvider objErrorProviderUnidadesTOT;
        private System.Windows.Forms.ErrorProvider objErrorProviderImporteMO;
        private System.Windows.Forms.ErrorProvider objErrorProviderImporteMAT;
        private System.Windows.Forms.ErrorProvider objErrorProviderImporteMAQ;
        private System.Windows.Forms.ErrorProvider objErrorProviderImportePAR;
        private System.Windows.Forms.ErrorProvider objErrorProviderImporteTOT;

        /// <summary>
        /// Lock flags, one per category check editor, all initialised to false.
        /// </summary>
        private bool bBloqueoCheckEditorMO = false;
        private bool bBloqueoCheckEditorMAT = false;
        private bool bBloqueoCheckEditorMAQ = false;
        private bool bBloqueoCheckEditorPAR = false;
        private bool bBloqueoCheckEditorTOT = false;

        /// <summary>
        /// Per-category flags for being not subcontractable, all false until something sets them.
        /// </summary>
        private bool bMONoSubcontratable = false;
        private bool bMATNoSubcontratable = false;
        private bool bMAQNoSubcontratable = false;
        private bool bPARNoSubcontratable = false;
        private bool bTOTNoSubcontratable = false;

        /// <summary>
        /// Per-category flags for being not annullable, also all false at construction.
        /// </summary>
        private bool bMONoAnulable = false;
        private bool bMATNoAnulable = false;
        private bool bMAQNoAnulable = false;
        private bool bPARNoAnulable = false;
        private bool bTOTNoAnulable = false;

        /// <summary>
        /// Record keys, empty until the constructor overwrites them with its arguments.
        /// </summary>
        private string sCodigoObra = "";
        private string sCodigoTipoPresupuesto = "";
        private string sCodigoCapitulo = "";

        /// <summary>
        /// Starts false, so exceptions are not permitted until this flag is set elsewhere in the
        /// class.
        /// </summary>
        private bool bPermitirExcepciones = false;

        /// <summary>
        /// Constructor de la clase FormSubcontratasCapitulos
        /// </summary>
        /// <param name="sParCodigoObra"></param>
        /// <param name="sParCodigoTipoPresupuesto"></param>
        /// <param name="sParCodigoCapitulo"></param>
        public FormSubcontratasCapitulos(string sParCodigoObra,
                                        string sParCodigoTipoPresupuesto,
                                        string sParCodigoCapitulo)
        {

            // The keys are assigned before InitializeComponent and InitializeForm run, so any code
            // in those calls that reads them sees the passed values instead of the empty defaults.
            // No null or empty check is made, so a null argument is stored as null.
            this.sCodigoObra = sParCodigoObra;
            this.sCodigoTipoPresupuesto = sParCodigoTipoPresupuesto;
            this.sCodigoCapitulo = sParCodigoCapitulo;

            // Creates the controls declared above, and must precede every call that touches them.
            InitializeComponent();
            // Runs after InitializeComponent so the form's own setup works on controls that
            // already exist.
            this.InitializeForm();
            // Receives the fully built form, a fixed screen code literal and the current user's
            // language from DatosUser.Idioma, and runs only after both initialisation steps have
            // created the controls.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200170", DatosUser.Idioma);
            // Called last, to satisfy the IScreenId contract once the form is constructed.
            setScreenId();
        }

        /// <summary>
        /// Standard Windows Forms disposal override, which frees the designer components before the
        /// base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose (disposing true), and
            // not when called from a finalizer.
            if (disposing) 
            {
                // The container may be null if no designer component was ever added, so it is
                // checked before use.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Always reached, whatever the value of disposing, so the base form's cleanup is never
            // skipped.
            base.Dispose(disposing);
        }
    }
}
