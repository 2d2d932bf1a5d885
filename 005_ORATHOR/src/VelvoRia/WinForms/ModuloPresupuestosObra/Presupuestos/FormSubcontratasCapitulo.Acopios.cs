/*
 * Shows the supply-need costs of one chapter split by type code (MAO, MAQ, MAT, PAR) and lets the
 * user tick which types, or all of them through TOT, are subcontracted. On load, procesarAcopios
 * sets the five boxes from the chapter's flags and sums each need's Total into four per-type
 * fields, and actualizarTotales then shows the total of the ticked types. Each box handler writes
 * 1 or 0 into the chapter object it was given and recomputes that total. F2 turns the ticks into a
 * result code that the caller reads through getNuevoEstado.
 */
using Imagenes = IxraRex;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{    
    #region

    using System;
    using System.Windows.Forms;

    using Infragistics.Win.UltraWinEditors;

    using WelriTor;
    using VelvoRia.Core;
    using VelvoRia.Core.PresupuestosObra;
    using VelvoRia.Core.PresupuestosObra.Presupuestos;
    using Zalvovex.WinForms.Util;

    #endregion

    public partial class FormSubcontratasCapitulo : FormKey
    {
        #region Fields

        /// <summary>
        /// Created on the first getCore call and reused for every later query.
        /// </summary>
        private ICore core;

        /// <summary>
        /// The caller's own chapter object: the check box handlers write their flags straight into
        /// it, so the caller sees every change on this same instance.
        /// </summary>
        private readonly Capitulo objCapitulo;

        /// <summary>
        /// Assigned only in F2, so it stays 0 unless F2 runs.
        /// </summary>
        private int iResult;

        /// <summary>
        /// Running sums per type code. They are filled by procesarAcopios and read by
        /// actualizarTotales, and they are never reset, so a second procesarAcopios call would add
        /// onto the first.
        /// </summary>
        private decimal dImporteMAO;

        private decimal dImporteMAQ;

        private decimal dImporteMAT;

        private decimal dImportePAR;

        private decimal dImporteTOT;

        private string sObra = string.Empty;

        private string sPresupuesto = string.Empty;

        private string sCapitulo = string.Empty;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The chapter keys are copied into strings that feed both the header editors and every
        /// core query.
        /// </summary>
        public FormSubcontratasCapitulo(Capitulo capitulo)
        {
            this.InitializeComponent();

            Regionalizar.recorrerControles(this);

            this.sObra = capitulo.Obra;
            this.sPresupuesto = capitulo.Presupuesto;
            this.sCapitulo = capitulo.Codigo;

            this.objCapitulo = capitulo;
        }

        #endregion

        #region Methods

        private ICore getCore()
        {
            if (this.core == null)
            {
                this.core = CoreFactory.createCore();
            }

            return this.core;
        }

        /// <summary>
        /// Loads the flags and the per-type sums. It must run before actualizarTotales, which reads
        /// the sums.
        /// </summary>
        private void procesarAcopios()
        {
            try
            {
                // A flag counts as set only when it equals exactly 1. The CheckedChanged handlers
                // are already attached here, so ticking a box runs its handler, which can call
                // actualizarTotales before any sums exist. A TOT flag of 1 also clears the four
                // partial flags on the chapter.
                this.objZalvovexCheckEditorMAQ.Checked = this.objCapitulo.SubcontrataMaquinaria.Equals(1);
                this.objZalvovexCheckEditorMAT.Checked = this.objCapitulo.SubcontrataMaterial.Equals(1);
                this.objZalvovexCheckEditorMO.Checked = this.objCapitulo.SubcontrataManoObra.Equals(1);
                this.objZalvovexCheckEditorPAR.Checked = this.objCapitulo.Partida.Equals(1);
                this.objZalvovexCheckEditorTOT.Checked = this.objCapitulo.SubcontrataTotal.Equals(1);

                BusinessContainer<Descompuesto> colDescomp = this.getCore().readDescompuestosDeCapitulo(
                    this.sObra, 
                    this.sPresupuesto, 
                    this.sCapitulo);

                foreach (Descompuesto objDescomp in colDescomp)
                {
                    // Needs are read per decomposed item, using that item's code, contract and
                    // units.
                    BusinessContainer<AcopiodeNecesidades> colAN = this.getCore().getAcopioNecesidadesUnidadObra(
                        this.sObra, 
                        this.sPresupuesto, 
                        this.sCapitulo, 
                        objDescomp.Codigo, 
                        objDescomp.Contrato, 
                        objDescomp.Unidades, 
                        true);
                    foreach (AcopiodeNecesidades objAN in colAN)
                    {
                        // Codes other than the four cases are ignored. For example, needs of MAO
                        // 60, MAO 40 and MAT 50 give dImporteMAO = 100 and dImporteMAT = 50.
                        switch (objAN.AnTipUni)
                        {
                            case "MAO":
                                this.dImporteMAO += objAN.Total;
                                break;
                            case "MAQ":
                                this.dImporteMAQ += objAN.Total;
                                break;
                            case "MAT":
                                this.dImporteMAT += objAN.Total;
                                break;
                            case "PAR":
                                this.dImportePAR += objAN.Total;
                                break;
                        }
                    }
                }

                this.objZalvovexCurrencyEditorImporteMO.Value = this.dImporteMAO;
                this.objZalvovexCurrencyEditorImporteMAQ.Value = this.dImporteMAQ;
                this.objZalvovexCurrencyEditorImporteMAT.Value = this.dImporteMAT;
                this.objZalvovexCurrencyEditorImportePAR.Value = this.dImportePAR;
            }
            catch (Exception exception)
            {
                // Any failure is shown in a dialog. Sums added before the failure are kept, and
                // the currency editors are not updated.
                FormException exc = new FormException(exception);
                exc.ShowDialog();
            }
        }

        /// <summary>
        /// Recomputes the shown total from the ticks and the per-type sums, and enforces that TOT
        /// excludes the partial boxes.
        /// </summary>
        private void actualizarTotales()
        {
            decimal importePARActu = 0;
            decimal importeMAQActu = 0;
            decimal importeMATActu = 0;
            decimal importeMOActu = 0;

            // Detaching the handlers keeps the Checked assignments below from re-entering this
            // method or rewriting chapter flags. Every box detached here must be reattached at the
            // end.
            this.objZalvovexCheckEditorMAT.CheckedChanged -= this.objZalvovexCheckEditorMAT_CheckedChanged;
            this.objZalvovexCheckEditorMO.CheckedChanged -= this.objZalvovexCheckEditorMO_CheckedChanged;
            this.objZalvovexCheckEditorMAQ.CheckedChanged -= this.objZalvovexCheckEditorMAQ_CheckedChanged;
            this.objZalvovexCheckEditorPAR.CheckedChanged -= this.objZalvovexCheckEditorPAR_CheckedChanged;
            this.objZalvovexCheckEditorTOT.CheckedChanged -= this.objZalvovexCheckEditorTOT_CheckedChanged;
            
            // TOT excludes the partial boxes; it clears them on screen and clears the chapter
            // flags they last set.
            if (this.objZalvovexCheckEditorTOT.Checked)
            {
                this.objZalvovexCheckEditorMAQ.Checked = false;
                this.objZalvovexCheckEditorMO.Checked = false;
                this.objZalvovexCheckEditorMAT.Checked = false;
                this.objZalvovexCheckEditorPAR.Checked = false;
                this.objCapitulo.SubcontrataMaquinaria = 0;
                this.objCapitulo.SubcontrataManoObra = 0;
                this.objCapitulo.SubcontrataMaterial = 0;
                this.objCapitulo.Partida = 0;
            }

            // With MAO 100, MAT 50, MAQ 20 and PAR 5, and only MO and MAT ticked, the parts are
            // 100, 0, 50 and 0, so the total is 150.
            importeMOActu = this.objZalvovexCheckEditorMO.Checked ? this.dImporteMAO : 0;
            importeMAQActu = this.objZalvovexCheckEditorMAQ.Checked ? this.dImporteMAQ : 0;
            importeMATActu = this.objZalvovexCheckEditorMAT.Checked ? this.dImporteMAT : 0;
            importePARActu = this.objZalvovexCheckEditorPAR.Checked ? this.dImportePAR : 0;

            // When TOT is ticked the partial boxes were just cleared, so the total uses all four
            // sums instead: 175 in the example above.
            decimal dImporteEscTotalActu = this.objZalvovexCheckEditorTOT.Checked
                                               ? this.dImporteMAO + this.dImporteMAT + this.dImporteMAQ + this.dImportePAR
                                               : importeMOActu + importeMAQActu + importeMATActu + importePARActu;
            
            this.objZalvovexCurrencyEditorImporteTOT.Value = dImporteEscTotalActu;

            // Must mirror the detach list exactly. A missing line would leave that box dead, and a
            // repeated line would make its handler run twice.
            this.objZalvovexCheckEditorMAT.CheckedChanged += this.objZalvovexCheckEditorMAT_CheckedChanged;
            this.objZalvovexCheckEditorMO.CheckedChanged += this.objZalvovexCheckEditorMO_CheckedChanged;
            this.objZalvovexCheckEditorMAQ.CheckedChanged += this.objZalvovexCheckEditorMAQ_CheckedChanged;
            this.objZalvovexCheckEditorPAR.CheckedChanged += this.objZalvovexCheckEditorPAR_CheckedChanged;
            this.objZalvovexCheckEditorTOT.CheckedChanged += this.objZalvovexCheckEditorTOT_CheckedChanged;
        }        

        #endregion

        /// <summary>
        /// Returns 0 when TOT was ticked, 1 when any partial box was ticked, and 2 when nothing was
        /// ticked, as set by F2.
        /// </summary>
        public int getNuevoEstado()
        {
            return this.iResult;
        }

        #region F2
        protected override bool F2()
        {
            // TOT is included in this flag, but the TOT branch is tested first, so in the else
            // branch only the four partial boxes decide the value.
            bool gridSubs = this.objZalvovexCheckEditorMO.Checked || this.objZalvovexCheckEditorMAQ.Checked
                            || this.objZalvovexCheckEditorMAT.Checked || this.objZalvovexCheckEditorPAR.Checked
                            || this.objZalvovexCheckEditorTOT.Checked;
            if (this.objZalvovexCheckEditorTOT.Checked)
            {
                this.iResult = 0;
            }
            else
            {
                this.iResult = gridSubs ? 1 : 2;
            }

            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
            return true;
        }
        #endregion

        #region Eventos

        #region FormSubcontratasCapitulo_Load

        /// <summary>
        /// Styles the disabled editors, fills the header from the copied keys, and then loads and
        /// totals the amounts.
        /// </summary>
        private void FormSubcontratasCapitulo_Load(object sender, EventArgs e)
        {
            this.Icon = Imagenes.Imagenes.GetIconoEjecutable();

            this.objZalvovexButton_ok.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
            this.objZalvovexButton_cancel.Appearance.Image = Imagenes.Imagenes.GetBotonSalir();

            this.objZalvovexTextEditor_obra.Appearance.BackColorDisabled = System.Drawing.Color.LightGoldenrodYellow;
            this.objZalvovexTextEditor_presupuesto.Appearance.BackColorDisabled = System.Drawing.Color.LightGoldenrodYellow;
            this.objZalvovexTextEditor_capitulo.Appearance.BackColorDisabled = System.Drawing.Color.LightGoldenrodYellow;
            this.objZalvovexCurrencyEditorImporteTOT.Appearance.BackColorDisabled = System.Drawing.Color.LightGreen;
            
            this.objZalvovexTextEditor_obra.Text = this.sObra;
            this.objZalvovexTextEditor_presupuesto.Text = this.sPresupuesto;
            this.objZalvovexTextEditor_capitulo.Text = this.sCapitulo;
            
            // The order matters: the totals read the sums that procesarAcopios fills.
            this.procesarAcopios();
            this.actualizarTotales();
        }

        #endregion

        #region objZalvovexCheckEditorMO_CheckedChanged

        /// <summary>
        /// Each partial handler stores its box as 1 or 0 on the chapter and then recomputes. If TOT
        /// is ticked, the recompute unticks the box and clears the flag it just set.
        /// </summary>
        private void objZalvovexCheckEditorMO_CheckedChanged(object sender, EventArgs e)
        {
            this.objCapitulo.SubcontrataManoObra = this.objZalvovexCheckEditorMO.Checked ? 1 : 0;
            this.actualizarTotales();
        }

        #endregion

        #region objZalvovexCheckEditorMAT_CheckedChanged

        private void objZalvovexCheckEditorMAT_CheckedChanged(object sender, EventArgs e)
        {
            this.objCapitulo.SubcontrataMaterial = this.objZalvovexCheckEditorMAT.Checked ? 1 : 0;
            this.actualizarTotales();
        }

        #endregion

        #region objZalvovexCheckEditorMAQ_CheckedChanged

        private void objZalvovexCheckEditorMAQ_CheckedChanged(object sender, EventArgs e)
        {
            this.objCapitulo.SubcontrataMaquinaria = this.objZalvovexCheckEditorMAQ.Checked ? 1 : 0;
            this.actualizarTotales();
        }

        #endregion

        #region objZalvovexCheckEditorPAR_CheckedChanged

        private void objZalvovexCheckEditorPAR_CheckedChanged(object sender, EventArgs e)
        {
            this.objCapitulo.Partida = this.objZalvovexCheckEditorPAR.Checked ? 1 : 0;
            this.actualizarTotales();
        }

        #endregion

        #region objZalvovexCheckEditorTOT_CheckedChanged

        /// <summary>
        /// Unticking TOT leaves the partial flags at 0, because they were cleared when TOT was
        /// ticked.
        /// </summary>
        private void objZalvovexCheckEditorTOT_CheckedChanged(object sender, EventArgs e)
        {
            this.objCapitulo.SubcontrataTotal = this.objZalvovexCheckEditorTOT.Checked ? 1 : 0;
            this.actualizarTotales();
        }

        #endregion

        private void objZalvovexButton_ok_Click(object sender, EventArgs e)
        {
            // The button and the F2 key share one path for confirmation.
            this.F2();
        }

        private void objZalvovexButton_cancel_Click(object sender, EventArgs e)
        {
            this.Escape();
        }

        #endregion
    }
}
