/*
 * Prepares the subcontract-by-chapter form before it is used. It places the error icons beside the
 * subcontract units and amount editors, locks the editors the user may only read, and copies the
 * work, budget and chapter codes from the form's fields into their text editors. It then gives the
 * two picture boxes their appearances and calls Refrescar last. The three codes must hold their
 * values before InitializeForm runs, because they are copied only here.
 */
using System.Windows.Forms;

using WelriTor;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Excel;
using Zalvovex.TiposDatos;
using Zalvovex.WinForms;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
    public partial class FormSubcontratasCapitulos : Form, IScreenId
    {

        #region Métodos auxiliares

        /// <summary>
        ///  Inicia los valores de los controles del formulario
        /// </summary>
        private void InitializeForm()
        {
            // The 2-pixel padding leaves a gap between the error icon and the confirm button. The
            // middle-right alignment keeps the icon vertically centred on the button's right edge.
            objErrorProviderConfirmar.SetIconPadding(objZalvovexButtonConfirmar, 2);
            objErrorProviderConfirmar.SetIconAlignment(objZalvovexButtonConfirmar, ErrorIconAlignment.MiddleRight);
            // The same pattern repeats for the MO, MAT, MAQ, PAR and TOT categories: each units
            // editor and each amount editor has its own provider. This lets an error on one field
            // be shown or cleared without touching the icon of any other.
            objErrorProviderUnidadesMO.SetIconPadding(objZalvovexNumericEditorUnidadesMOSubcontrata, 2);
            objErrorProviderUnidadesMO.SetIconAlignment(objZalvovexNumericEditorUnidadesMOSubcontrata, ErrorIconAlignment.MiddleRight);
            objErrorProviderImporteMO.SetIconPadding(objZalvovexCurrencyEditorImporteMOSubcontrata, 2);
            objErrorProviderImporteMO.SetIconAlignment(objZalvovexCurrencyEditorImporteMOSubcontrata, ErrorIconAlignment.MiddleRight);
            objErrorProviderUnidadesMAT.SetIconPadding(objZalvovexNumericEditorUnidadesMATSubcontrata, 2);
            objErrorProviderUnidadesMAT.SetIconAlignment(objZalvovexNumericEditorUnidadesMATSubcontrata, ErrorIconAlignment.MiddleRight);
            objErrorProviderImporteMAT.SetIconPadding(objZalvovexCurrencyEditorImporteMATSubcontrata, 2);
            objErrorProviderImporteMAT.SetIconAlignment(objZalvovexCurrencyEditorImporteMATSubcontrata, ErrorIconAlignment.MiddleRight);
            objErrorProviderUnidadesMAQ.SetIconPadding(objZalvovexNumericEditorUnidadesMAQSubcontrata, 2);
            objErrorProviderUnidadesMAQ.SetIconAlignment(objZalvovexNumericEditorUnidadesMAQSubcontrata, ErrorIconAlignment.MiddleRight);
            objErrorProviderImporteMAQ.SetIconPadding(objZalvovexCurrencyEditorImporteMAQSubcontrata, 2);
            objErrorProviderImporteMAQ.SetIconAlignment(objZalvovexCurrencyEditorImporteMAQSubcontrata, ErrorIconAlignment.MiddleRight);
            objErrorProviderUnidadesPAR.SetIconPadding(objZalvovexNumericEditorUnidadesPARSubcontrata, 2);
            objErrorProviderUnidadesPAR.SetIconAlignment(objZalvovexNumericEditorUnidadesPARSubcontrata, ErrorIconAlignment.MiddleRight);
            objErrorProviderImportePAR.SetIconPadding(objZalvovexCurrencyEditorImportePARSubcontrata, 2);
            objErrorProviderImportePAR.SetIconAlignment(objZalvovexCurrencyEditorImportePARSubcontrata, ErrorIconAlignment.MiddleRight);
            objErrorProviderUnidadesTOT.SetIconPadding(objZalvovexNumericEditorUnidadesTOTSubcontrata, 2);
            objErrorProviderUnidadesTOT.SetIconAlignment(objZalvovexNumericEditorUnidadesTOTSubcontrata, ErrorIconAlignment.MiddleRight);
            objErrorProviderImporteTOT.SetIconPadding(objZalvovexCurrencyEditorImporteTOTSubcontrata, 2);
            objErrorProviderImporteTOT.SetIconAlignment(objZalvovexCurrencyEditorImporteTOTSubcontrata, ErrorIconAlignment.MiddleRight);

            // Los datos de obra, presupuesto y capítulo siempre se muestran como readonly
            objZalvovexTextEditorObra.Enabled = false;
            // Disabling rather than hiding keeps the codes visible while stopping the user from
            // editing them.
            objZalvovexTextEditorPresupuesto.Enabled = false;
            objZalvovexTextEditorCapitulo.Enabled = false;
            // Assigning Text copies the current string once. Later changes to sCodigoObra,
            // sCodigoTipoPresupuesto or sCodigoCapitulo do not reach these editors unless they are
            // assigned again.
            objZalvovexTextEditorObra.Text = sCodigoObra;
            objZalvovexTextEditorPresupuesto.Text = sCodigoTipoPresupuesto;
            objZalvovexTextEditorCapitulo.Text = sCodigoCapitulo;

            // Los campos de texto que no debe poder escribir el usuario
            objZalvovexNumericEditorUnidadesMO.Enabled = false;
            // These are the non-subcontract units and amount editors. The matching Subcontrata
            // units and amount editors, which have the error providers above, are not disabled
            // here and stay open for input.
            objZalvovexNumericEditorUnidadesMAT.Enabled = false;
            objZalvovexNumericEditorUnidadesMAQ.Enabled = false;
            objZalvovexNumericEditorUnidadesPAR.Enabled = false;
            objZalvovexNumericEditorUnidadesTOT.Enabled = false;
            objZalvovexCurrencyEditorImporteMO.Enabled = false;
            objZalvovexCurrencyEditorImporteMAT.Enabled = false;
            objZalvovexCurrencyEditorImporteMAQ.Enabled = false;
            objZalvovexCurrencyEditorImportePAR.Enabled = false;
            objZalvovexCurrencyEditorImporteTOT.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioMO.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioMAT.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioMAQ.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioPAR.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioTOT.Enabled = false;
            // Even the subcontract average-price editors are locked. Among the subcontract fields,
            // only units and amounts are left editable.
            objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Enabled = false;
            
            // Both picture boxes take their Appearance objects from the two helper methods, so any
            // change to their look belongs in those methods.
            objZalvovexUltraPictureBoxNoSubcontratables.Appearance = GetAparienciaNoSubcontratables();
            objZalvovexUltraPictureBoxNoAnulables.Appearance = GetAparienciaNoAnulables();

            // Refrescar runs only after every control has been enabled or disabled and the codes
            // filled in, so it always works on fully configured controls.
            Refrescar();
        }
        #endregion

    }
}
