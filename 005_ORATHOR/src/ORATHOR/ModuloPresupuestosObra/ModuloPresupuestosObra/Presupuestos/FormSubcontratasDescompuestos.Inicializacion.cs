/*
 * Prepares the subcontract breakdown form for display. Each subcontract units and amount editor,
 * and the confirm button, is paired with an error provider that places its icon beside it. The
 * header editors are then locked and filled from the form's code fields, and every reference
 * units, amount and average price editor is locked. Two picture boxes get their appearance, and
 * Refrescar runs last, after all of this setup. The subcontract units and amount editors are not
 * disabled here, and only they and the button get error providers.
 */
#pragma warning disable 1591

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos {
    
    
    /// <summary>
    ///Representa la clase FormSubcontratasDescompuestos.
    ///</summary>
    public partial class FormSubcontratasDescompuestos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId {
        #region Metodos Private
        /// <summary>
        /// Copies sCodigoObra, sCodigoTipoPresupuesto, sCodigoCapitulo, iCodigoContrato and
        /// sCodigoDescompuesto into the header editors, so those fields must already hold their
        /// values when this method runs.
        /// </summary>
        private void InitializeForm() {
            // Each error provider is tied to one control, with its icon two pixels off the
            // control's middle right edge. The pairs run Confirmar, then units and amount for MO,
            // MAT, MAQ, PAR and TOT, so a message set later on a provider shows next to the field
            // it concerns.
            objErrorProviderConfirmar.SetIconPadding(objZalvovexButtonConfirmar, 2);
            objErrorProviderConfirmar.SetIconAlignment(objZalvovexButtonConfirmar, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderUnidadesMO.SetIconPadding(objZalvovexNumericEditorUnidadesMOSubcontrata, 2);
            objErrorProviderUnidadesMO.SetIconAlignment(objZalvovexNumericEditorUnidadesMOSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderImporteMO.SetIconPadding(objZalvovexCurrencyEditorImporteMOSubcontrata, 2);
            objErrorProviderImporteMO.SetIconAlignment(objZalvovexCurrencyEditorImporteMOSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderUnidadesMAT.SetIconPadding(objZalvovexNumericEditorUnidadesMATSubcontrata, 2);
            objErrorProviderUnidadesMAT.SetIconAlignment(objZalvovexNumericEditorUnidadesMATSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderImporteMAT.SetIconPadding(objZalvovexCurrencyEditorImporteMATSubcontrata, 2);
            objErrorProviderImporteMAT.SetIconAlignment(objZalvovexCurrencyEditorImporteMATSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderUnidadesMAQ.SetIconPadding(objZalvovexNumericEditorUnidadesMAQSubcontrata, 2);
            objErrorProviderUnidadesMAQ.SetIconAlignment(objZalvovexNumericEditorUnidadesMAQSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderImporteMAQ.SetIconPadding(objZalvovexCurrencyEditorImporteMAQSubcontrata, 2);
            objErrorProviderImporteMAQ.SetIconAlignment(objZalvovexCurrencyEditorImporteMAQSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderUnidadesPAR.SetIconPadding(objZalvovexNumericEditorUnidadesPARSubcontrata, 2);
            objErrorProviderUnidadesPAR.SetIconAlignment(objZalvovexNumericEditorUnidadesPARSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderImportePAR.SetIconPadding(objZalvovexCurrencyEditorImportePARSubcontrata, 2);
            objErrorProviderImportePAR.SetIconAlignment(objZalvovexCurrencyEditorImportePARSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderUnidadesTOT.SetIconPadding(objZalvovexNumericEditorUnidadesTOTSubcontrata, 2);
            objErrorProviderUnidadesTOT.SetIconAlignment(objZalvovexNumericEditorUnidadesTOTSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            objErrorProviderImporteTOT.SetIconPadding(objZalvovexCurrencyEditorImporteTOTSubcontrata, 2);
            objErrorProviderImporteTOT.SetIconAlignment(objZalvovexCurrencyEditorImporteTOTSubcontrata, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            // The identifying editors are display only, so the user cannot change the codes the
            // form was opened with.
            objZalvovexTextEditorObra.Enabled = false;
            objZalvovexTextEditorPresupuesto.Enabled = false;
            objZalvovexTextEditorCapitulo.Enabled = false;
            objZalvovexTextEditorContrato.Enabled = false;
            objZalvovexTextEditorDescompuesto.Enabled = false;
            // The header texts are assigned straight from the fields, so an empty or null code
            // leaves its editor blank.
            objZalvovexTextEditorObra.Text = sCodigoObra;
            objZalvovexTextEditorPresupuesto.Text = sCodigoTipoPresupuesto;
            objZalvovexTextEditorCapitulo.Text = sCodigoCapitulo;
            // The contract code is an integer and is turned into text before display; for example
            // 42 becomes "42".
            objZalvovexTextEditorContrato.Text = System.Convert.ToString(iCodigoContrato);
            objZalvovexTextEditorDescompuesto.Text = sCodigoDescompuesto;
            // The reference units, amounts and average prices, those without the Subcontrata
            // suffix, are all locked.
            objZalvovexNumericEditorUnidadesMO.Enabled = false;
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
            // Subcontract average prices are locked as well. This method leaves only the
            // subcontract units and amounts open for input.
            objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Enabled = false;
            objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Enabled = false;
            // Both picture boxes take their appearance from the form's helper methods before the
            // refresh.
            objZalvovexUltraPictureBoxNoSubcontratables.Appearance = GetAparienciaNoSubcontratables();
            objZalvovexUltraPictureBoxNoAnulables.Appearance = GetAparienciaNoAnulables();
            // Refrescar is called last, once every editor is locked or left open and the header
            // texts are set.
            Refrescar();
        }
        #endregion
    }
}

#pragma warning restore 1591
