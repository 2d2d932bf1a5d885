/*
 * Declares the field list, constructor and disposal of a Windows Forms dialog whose controls are
 * laid out in MO, MAT, MAQ, PAR and TOT groups, together with the five keys it is opened with. The
 * constructor stores those keys, then runs InitializeComponent and InitializeForm, hands the
 * finished form to Regionalizar.recorrerControles with a screen code and the user's language, and
 * ends with setScreenId from the IScreenId contract. Dispose releases the designer's component
 * container and then always defers to the base form.
 */
namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos {
  public partial class FormSubcontratasDescompuestos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId {
    /// <summary>
    /// Container for the form's designer-created components; it can stay null, which is why Dispose
    /// checks it before disposing.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;

    /// <summary>
    /// Key panel: read-side editors and labels for obra, presupuesto, capítulo, contrato and
    /// descompuesto, with a refresh button alongside them.
    /// </summary>
    private WelriTor.ZalvovexPanel objZalvovexPanelClaves;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorObra;
    private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPresupuesto;
    private WelriTor.ZalvovexLabel objZalvovexLabelCapitulo;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCapitulo;
    private WelriTor.ZalvovexLabel objZalvovexLabelObra;
    private WelriTor.ZalvovexLabel objZalvovexLabelContrato;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorContrato;
    private WelriTor.ZalvovexLabel objZalvovexLabelDescompuesto;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescompuesto;
    private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;

    /// <summary>
    /// Description panel: text, sale price, projected price and pending-units editors with their
    /// labels.
    /// </summary>
    private WelriTor.ZalvovexPanel objZalvovexPanelDescripcion;
    private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioVenta;
    private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioPrevistoProyecto;
    private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesPendientesEjecucion;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcion;
    private WelriTor.ZalvovexLabel objshmLabelDescripcion;
    private WelriTor.ZalvovexLabel objZalvovexLabelUnidadesPendientesEjecucion;
    private WelriTor.ZalvovexLabel objZalvovexLabelPrecioPrevistoProyecto;
    private WelriTor.ZalvovexLabel objZalvovexLabelPrecioVenta;

    /// <summary>
    /// PAR row of the outer subcontract panel, declared apart from the MO, MAT, MAQ and TOT rows
    /// further down; like them it pairs a units editor, an average-price editor, an amount editor
    /// and a check editor.
    /// </summary>
    private WelriTor.ZalvovexPanel objZalvovexPanelDatosSubcontrata;
    private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesPAR;
    private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioPAR;
    private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImportePAR;
    private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorPAR;

    /// <summary>
    /// Inner panel that repeats units, average price and amount per group for the subcontracted
    /// figures, so each group has a second, parallel set of editors.
    /// </summary>
    private WelriTor.ZalvovexPanel objZalvovexPanelDatosSubcontrataInterior;
    private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImportePARSubcontrata;
    private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioMedioPARSubcontrata;
    private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesPARSubcontrata;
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
    private WelriTor.ZalvovexLabel objZalvovexLabelSubcontratadas;

    /// <summary>
    /// Units, average price, amount and check editors for the MO, MAT, MAQ and TOT rows; together
    /// with the PAR fields above they give five rows of the same shape.
    /// </summary>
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
    private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMAT;
    private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMO;
    private WelriTor.ZalvovexLabel objZalvovexLabelPrecioMedio;
    private WelriTor.ZalvovexLabel objZalvovexLabelImporte;
    private WelriTor.ZalvovexLabel objZalvovexLabelUnidades;
    private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMAQ;
    private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorTOT;
    private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidadesSubcontratadas;
    private WelriTor.ZalvovexLabel objZalvovexLabelUnidadesSubcontratadas;
    /// <summary>
    /// ErrorProvider kept separate from the per-field providers below, so a message tied to the
    /// confirm step does not share an icon with any single field.
    /// </summary>
    private System.Windows.Forms.ErrorProvider objErrorProviderConfirmar;
    /// <summary>
    /// Button paired with the "no anulables" label and picture box below; the labels and picture
    /// boxes come in two pairs, one per kind of restriction.
    /// </summary>
    private WelriTor.ZalvovexButton objZalvovexButtonPermitirAnulaciones;
    private WelriTor.ZalvovexLabel objZalvovexLabelNoSubcontratables;
    private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoSubcontratables;
    private WelriTor.ZalvovexLabel objZalvovexLabelNoAnulables;
    private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoAnulables;
    /// <summary>
    /// One ErrorProvider per group for units and one per group for amount, ten in all, so each
    /// editor can show or clear its own error without affecting the rest.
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
    /// Three flag sets with one bool per group (MO, MAT, MAQ, PAR, TOT): a lock per check editor, a
    /// not-subcontractable flag and a not-cancellable flag; as bool fields they all start false
    /// until set.
    /// </summary>
    private bool bBloqueoCheckEditorMO;
    private bool bBloqueoCheckEditorMAT;
    private bool bBloqueoCheckEditorMAQ;
    private bool bBloqueoCheckEditorPAR;
    private bool bBloqueoCheckEditorTOT;
    private bool bMONoSubcontratable;
    private bool bMATNoSubcontratable;
    private bool bMAQNoSubcontratable;
    private bool bPARNoSubcontratable;
    private bool bTOTNoSubcontratable;
    private bool bMONoAnulable;
    private bool bMATNoAnulable;
    private bool bMAQNoAnulable;
    private bool bPARNoAnulable;
    private bool bTOTNoAnulable;

    /// <summary>
    /// Keys captured from the constructor arguments; they identify the record this dialog works on.
    /// </summary>
    private string sCodigoObra;
    private string sCodigoTipoPresupuesto;
    private string sCodigoCapitulo;
    /// <summary>
    /// The contract key is a long, unlike the other four keys, which are strings.
    /// </summary>
    private long iCodigoContrato;
    private string sCodigoDescompuesto;
    /// <summary>
    /// Starts false like the other bool fields until something assigns it.
    /// </summary>
    private bool bPermitirExcepciones;

    /// <summary>
    /// Takes the five keys in the same order as the fields they fill: obra, tipo de presupuesto,
    /// capítulo, contrato and descompuesto.
    /// </summary>
    public FormSubcontratasDescompuestos(string sParCodigoObra, string sParCodigoTipoPresupuesto, string sParCodigoCapitulo, long iParCodigoContrato, string sParCodigoDescompuesto) {
      this.sCodigoObra = sParCodigoObra;
      this.sCodigoTipoPresupuesto = sParCodigoTipoPresupuesto;
      this.sCodigoCapitulo = sParCodigoCapitulo;
      this.iCodigoContrato = iParCodigoContrato;
      this.sCodigoDescompuesto = sParCodigoDescompuesto;

      // The keys are assigned before these two calls, so either of them can read the key fields;
      // InitializeComponent must run first because it creates the controls the later steps touch.
      this.InitializeComponent();
      this.InitializeForm();
      // Runs only after the controls exist, passing the whole form as a Control with a fixed
      // screen code and the current user's language.
      Zalvovex.WinForms.Util.Regionalizar.recorrerControles((System.Windows.Forms.Control) this, "1200171", VelvoRia.LogicaNegocio.DatosUser.Idioma);
      // Called last, once the form and its controls are fully built.
      this.setScreenId();
    }

    /// <summary>
    /// Limpieza de todos los recursos que estén utilizando.
    /// </summary>
    /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
    protected override void Dispose(
      bool disposing) {
      // Only the managed container is released here, and only when disposing is true and the
      // container exists.
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      // Runs in every case, including when disposing is false or components is null, so the base
      // form always completes its own cleanup.
      base.Dispose(disposing);
    }
  }
}
