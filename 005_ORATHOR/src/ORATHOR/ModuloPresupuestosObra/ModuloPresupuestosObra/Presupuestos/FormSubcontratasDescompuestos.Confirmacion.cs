/*
 * Validates and saves the subcontract split of one descompuesto, identified by sCodigoObra,
 * sCodigoCapitulo and sCodigoDescompuesto, across five groups: MO, MAT, MAQ, PAR and TOT. The
 * confirm handler first runs ComprobacionesErrorProvider, which blocks the save when the chapter
 * is marked, or when a checked, subcontractable group has zero units or a zero amount. It then
 * opens one transaction, reads which groups the database already marks, compares them with the
 * check boxes, and asks before cancelling any group that would become unchecked. The Descomp and
 * Pardesco updates, the G12ProSu deletes and the commit all share that connection, and any failure
 * rolls everything back. The remaining helpers style or enable the editors of one group at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using System.Windows.Forms.Design;
using static VelvoRia.LogicaNegocio.Enumerados;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.TiposDatos;
using VelvoRia.LogicaNegocio;
using Infragistics.Win.UltraWinTabControl;
using VelvoRia.SQLOrathor;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    /// Clase FormSubcontratasDescompuestos
    /// </summary>
    public partial class FormSubcontratasDescompuestos : Form, IScreenId
	{
        /// <summary>
        /// Builds a fresh Appearance on each call, with a white-to-plum diagonal gradient. The
        /// disabled colours repeat the enabled ones, so a disabled editor keeps the same gradient
        /// instead of the default disabled look.
        /// </summary>
        private Infragistics.Win.Appearance GetAparienciaNoSubcontratables()
        {
            Infragistics.Win.Appearance objAppearance = new Infragistics.Win.Appearance();
            objAppearance.BackColor = Color.White;
            objAppearance.BackColor2 = Color.Plum;
            objAppearance.BackColorDisabled = Color.White;
            objAppearance.BackColorDisabled2 = Color.Plum;
            objAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            return objAppearance;
        }

        /// <summary>
        /// Same construction as GetAparienciaNoSubcontratables, but with light steel blue as the
        /// second colour, so the two states can be told apart on screen. Each call returns a new
        /// instance.
        /// </summary>
        private Infragistics.Win.Appearance GetAparienciaNoAnulables()
        {
            Infragistics.Win.Appearance objAppearance = new Infragistics.Win.Appearance();
            objAppearance.BackColor = Color.White;
            objAppearance.BackColor2 = Color.LightSteelBlue;
            objAppearance.BackColorDisabled = Color.White;
            objAppearance.BackColorDisabled2 = Color.LightSteelBlue;
            objAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            return objAppearance;
        }

        /// <summary>
        /// Sets only the disabled colours: black text on a light grey of RGB 240,240,240. Enabled
        /// editors keep their default colours, and disabled ones stay readable instead of greyed
        /// out.
        /// </summary>
        private Infragistics.Win.Appearance GetAparienciaNormales()
        {
            Infragistics.Win.Appearance objAppearance = new Infragistics.Win.Appearance();
            objAppearance.ForeColorDisabled = Color.Black;
            objAppearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
            return objAppearance;
        }

        /// <summary>
        /// Switches the MO check box and its two Subcontrata inputs (units and amount) together.
        /// The original-budget editors and the Subcontrata precio medio editor are left as they
        /// are.
        /// </summary>
        private void HabilitarCamposMO(bool bHabilitar)
        {
            objZalvovexCheckEditorMO.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesMOSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImporteMOSubcontrata.Enabled = bHabilitar;
        }

        /// <summary>
        /// Same pattern as HabilitarCamposMO, applied to the three MAT controls.
        /// </summary>
        private void HabilitarCamposMAT(bool bHabilitar)
        {
            objZalvovexCheckEditorMAT.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesMATSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImporteMATSubcontrata.Enabled = bHabilitar;
        }

        /// <summary>
        /// Same pattern as HabilitarCamposMO, applied to the three MAQ controls.
        /// </summary>
        private void HabilitarCamposMAQ(bool bHabilitar)
        {
            objZalvovexCheckEditorMAQ.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesMAQSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImporteMAQSubcontrata.Enabled = bHabilitar;
        }

        /// <summary>
        /// Same pattern as HabilitarCamposMO, applied to the three PAR controls.
        /// </summary>
        private void HabilitarCamposPAR(bool bHabilitar)
        {
            objZalvovexCheckEditorPAR.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesPARSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImportePARSubcontrata.Enabled = bHabilitar;
        }

        /// <summary>
        /// Same pattern as HabilitarCamposMO, applied to the three TOT controls.
        /// </summary>
        private void HabilitarCamposTOT(bool bHabilitar)
        {
            objZalvovexCheckEditorTOT.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesTOTSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImporteTOTSubcontrata.Enabled = bHabilitar;
        }

        /// <summary>
        /// Assigns one Appearance instance to all seven MO editors: the check box, the units,
        /// amount and precio medio editors, and their Subcontrata counterparts. Because the
        /// instance is shared, a later change to its properties shows on all seven at once. Each
        /// Get… helper returns a new object, so different groups do not share theirs.
        /// </summary>
        private void SetAparienciaCamposMO(Infragistics.Win.Appearance objAppearance)
        {
            objZalvovexCheckEditorMO.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesMO.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteMO.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioMO.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesMOSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteMOSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Appearance = objAppearance;
        }

        /// <summary>
        /// Same seven-editor assignment as SetAparienciaCamposMO, for the MAT group.
        /// </summary>
        private void SetAparienciaCamposMAT(Infragistics.Win.Appearance objAppearance)
        {
            objZalvovexCheckEditorMAT.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesMAT.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteMAT.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioMAT.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesMATSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteMATSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Appearance = objAppearance;
        }

        /// <summary>
        /// Same seven-editor assignment as SetAparienciaCamposMO, for the MAQ group.
        /// </summary>
        private void SetAparienciaCamposMAQ(Infragistics.Win.Appearance objAppearance)
        {
            objZalvovexCheckEditorMAQ.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesMAQ.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteMAQ.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioMAQ.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesMAQSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteMAQSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Appearance = objAppearance;
        }

        /// <summary>
        /// Same seven-editor assignment as SetAparienciaCamposMO, for the PAR group.
        /// </summary>
        private void SetAparienciaCamposPAR(Infragistics.Win.Appearance objAppearance)
        {
            objZalvovexCheckEditorPAR.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesPAR.Appearance = objAppearance;
            objZalvovexCurrencyEditorImportePAR.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioPAR.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesPARSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorImportePARSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Appearance = objAppearance;
        }

        /// <summary>
        /// Same seven-editor assignment as SetAparienciaCamposMO, for the TOT group.
        /// </summary>
        private void SetAparienciaCamposTOT(Infragistics.Win.Appearance objAppearance)
        {
            objZalvovexCheckEditorTOT.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesTOT.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteTOT.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioTOT.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesTOTSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteTOTSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Appearance = objAppearance;
        }

        /// <summary>
        /// Returns true when confirmation may go ahead. A marked chapter blocks everything and
        /// skips the per-group checks. Otherwise, every group that is checked and whose
        /// bXXNoSubcontratable flag is false must have non-zero units and a non-zero amount. Each
        /// failing field gets its own message, so several errors can be flagged in one pass.
        /// Example: MO checked with units 3 and amount 0 flags only the MO amount editor and
        /// returns false. Groups that are unchecked, or flagged as not subcontractable, are never
        /// tested.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            bool bPermitirProceso = true;
            // The chapter test runs on a connection obtained here, before the confirm handler
            // calls beginTransaction, so it is not part of that transaction.
            if (VelvoRia.SQLOrathor.Tablas.Capitulo.Marcado(sCodigoObra, sCodigoCapitulo, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                bPermitirProceso = false;
                objErrorProviderConfirmar.SetError(
                    objZalvovexButtonConfirmar,
                    "No se puede subcontratar un descompuesto si el capítulo al que pertenece esta subcontratado"
                    );
            }
            else
            {
                // SUBCONTRATA MO
                if (!bMONoSubcontratable && objZalvovexCheckEditorMO.Checked)
                {
                    // Convert.ToDecimal returns 0 for a null Value, so an empty editor fails the
                    // same way as an explicit zero. Only equality with zero is tested, so negative
                    // values pass.
                    if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexNumericEditorUnidadesMOSubcontrata,
                            "No se puede subcontratar la mano de obra de un descompuesto sin introducir unidades"
                            );
                    }
                    // This check is independent of the units check above. A group with both values
                    // at zero therefore gets two errors, one on each editor.
                    if (Convert.ToDecimal(objZalvovexCurrencyEditorImporteMOSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexCurrencyEditorImporteMOSubcontrata,
                            "No se puede subcontratar la mano de obra de un descompuesto sin introducir importe"
                            );
                    }
                }

                // SUBCONTRATA MAT
                if (!bMATNoSubcontratable && objZalvovexCheckEditorMAT.Checked)
                {
                    // Same two tests as the MO group, using the MAT Subcontrata editors.
                    if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexNumericEditorUnidadesMATSubcontrata,
                            "No se puede subcontratar el material de un descompuesto sin introducir unidades"
                            );
                    }
                    // The amount error is attached to the MAT amount editor, so it shows beside
                    // that field rather than beside the button.
                    if (Convert.ToDecimal(objZalvovexCurrencyEditorImporteMATSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexCurrencyEditorImporteMATSubcontrata,
                            "No se puede subcontratar el material de un descompuesto sin introducir importe"
                            );
                    }
                }

                // SUBCONTRATA MAQ
                if (!bMAQNoSubcontratable && objZalvovexCheckEditorMAQ.Checked)
                {
                    // Same two tests as the MO group, using the MAQ Subcontrata editors.
                    if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexNumericEditorUnidadesMAQSubcontrata,
                            "No se puede subcontratar la maquinaria de un descompuesto sin introducir unidades"
                            );
                    }
                    if (Convert.ToDecimal(objZalvovexCurrencyEditorImporteMAQSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexCurrencyEditorImporteMAQSubcontrata,
                            "No se puede subcontratar la maquinaria de un descompuesto sin introducir importe"
                            );
                    }
                }

                // SUBCONTRATA PAR
                if (!bPARNoSubcontratable && objZalvovexCheckEditorPAR.Checked)
                {
                    // Same two tests as the MO group, using the PAR Subcontrata editors.
                    if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexNumericEditorUnidadesPARSubcontrata,
                            "No se puede subcontratar la partida de un descompuesto sin introducir unidades"
                            );
                    }
                    if (Convert.ToDecimal(objZalvovexCurrencyEditorImportePARSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexCurrencyEditorImportePARSubcontrata,
                            "No se puede subcontratar la partida de un descompuesto sin introducir importe"
                            );
                    }
                }

                // SUBCONTRATA TOT
                if (!bTOTNoSubcontratable && objZalvovexCheckEditorTOT.Checked)
                {
                    // Same two tests as the MO group, using the TOT Subcontrata editors.
                    if (Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexNumericEditorUnidadesTOTSubcontrata,
                            "No se puede subcontratar el total de un descompuesto sin introducir unidades"
                            );
                    }
                    if (Convert.ToDecimal(objZalvovexCurrencyEditorImporteTOTSubcontrata.Value) == 0)
                    {
                        bPermitirProceso = false;
                        objErrorProviderConfirmar.SetError(
                            objZalvovexCurrencyEditorImporteTOTSubcontrata,
                            "No se puede subcontratar el total de un descompuesto sin introducir importe"
                            );
                    }
                }
            }

            // Errors are cleared only when every check passes. On failure, messages from earlier
            // attempts on other controls stay on objErrorProviderConfirmar until a passing run
            // calls Clear.
            if (bPermitirProceso)
            {
                // The empty string removes the icon from the button. Clear then drops every error
                // this provider holds, including the per-field messages set during validation.
                objErrorProviderConfirmar.SetError(objZalvovexButtonConfirmar, "");
                objErrorProviderConfirmar.Clear();
                // SUBCONTRATA MO
                objErrorProviderUnidadesMO.SetError(objZalvovexNumericEditorUnidadesMOSubcontrata, "");
                objErrorProviderImporteMO.SetError(objZalvovexCurrencyEditorImporteMOSubcontrata, "");
                // SUBCONTRATA MAT
                objErrorProviderUnidadesMAT.SetError(objZalvovexNumericEditorUnidadesMATSubcontrata, "");
                objErrorProviderImporteMAT.SetError(objZalvovexCurrencyEditorImporteMATSubcontrata, "");
                // SUBCONTRATA MAQ
                objErrorProviderUnidadesMAQ.SetError(objZalvovexNumericEditorUnidadesMAQSubcontrata, "");
                objErrorProviderImporteMAQ.SetError(objZalvovexCurrencyEditorImporteMAQSubcontrata, "");
                // SUBCONTRATA PAR
                objErrorProviderUnidadesPAR.SetError(objZalvovexNumericEditorUnidadesPARSubcontrata, "");
                objErrorProviderImportePAR.SetError(objZalvovexCurrencyEditorImportePARSubcontrata, "");
                // SUBCONTRATA TOT
                objErrorProviderUnidadesTOT.SetError(objZalvovexNumericEditorUnidadesTOTSubcontrata, "");
                objErrorProviderImporteTOT.SetError(objZalvovexCurrencyEditorImporteTOTSubcontrata, "");
            }
            // False means at least one error was set and the caller must not start the save.
            return bPermitirProceso;
        }

        /// <summary>
        /// Handles confirmation, with three outcomes. If validation fails, no transaction is
        /// opened. If the user declines the cancellation prompt, the transaction is committed with
        /// no writes. Otherwise, the subcontract fields are updated, data of cancelled groups is
        /// deleted, everything is committed together and the form is refreshed.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            try
            {
                if (ComprobacionesErrorProvider())
                {
                    // Every database call below receives this connection, so the reads, the
                    // updates and the deletes all fall inside the transaction begun next.
                    Zalvovex.BasesDatos.BBDD objConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
                    try
                    {
                        // Iniciar transacción en BBDD
                        objConexion.beginTransaction();
                        // The marks are read inside the transaction, so the comparison with the
                        // check boxes uses the state as it stands before this update. A flag
                        // becomes 1 only when the Marcado query returns exactly 1; any other
                        // result counts as not subcontracted.
                        long iMOSubcontratado = 0;
                        long iMATSubcontratado = 0;
                        long iMAQSubcontratado = 0;
                        long iPARSubcontratado = 0;
                        long iTOTSubcontratado = 0;
                        if (VelvoRia.SQLOrathor.Tablas.Descomp.MarcadoManoObra(
                                sCodigoObra,
                                sCodigoCapitulo,
                                sCodigoDescompuesto,
                                objConexion
                                ) == 1)
                            iMOSubcontratado = 1;
                        if (VelvoRia.SQLOrathor.Tablas.Descomp.MarcadoMaterial(
                                sCodigoObra,
                                sCodigoCapitulo,
                                sCodigoDescompuesto,
                                objConexion
                                ) == 1)
                            iMATSubcontratado = 1;
                        if (VelvoRia.SQLOrathor.Tablas.Descomp.MarcadoMaquinaria(
                                sCodigoObra,
                                sCodigoCapitulo,
                                sCodigoDescompuesto,
                                objConexion
                                ) == 1)
                            iMAQSubcontratado = 1;
                        if (VelvoRia.SQLOrathor.Tablas.Descomp.MarcadoPartida(
                                sCodigoObra,
                                sCodigoCapitulo,
                                sCodigoDescompuesto,
                                objConexion
                                ) == 1)
                            iPARSubcontratado = 1;
                        if (VelvoRia.SQLOrathor.Tablas.Descomp.MarcadoTotal(
                                sCodigoObra,
                                sCodigoCapitulo,
                                sCodigoDescompuesto,
                                objConexion
                                ) == 1)
                            iTOTSubcontratado = 1;
                        // The check-box states as 0/1 longs, the same form as the database flags
                        // above. These are the values passed to UpdateParteSubcontratas.
                        long iMO = 0;
                        long iMAT = 0;
                        long iMAQ = 0;
                        long iPAR = 0;
                        long iTOT = 0;
                        if (objZalvovexCheckEditorMO.Checked)
                            iMO = 1;
                        if (objZalvovexCheckEditorMAT.Checked)
                            iMAT = 1;
                        if (objZalvovexCheckEditorMAQ.Checked)
                            iMAQ = 1;
                        if (objZalvovexCheckEditorPAR.Checked)
                            iPAR = 1;
                        if (objZalvovexCheckEditorTOT.Checked)
                            iTOT = 1;
                        // bPreguntar records that at least one group goes from marked in the
                        // database to unchecked on the form. It later gates the G12ProSu deletes,
                        // so it must stay false when nothing is being cancelled.
                        bool bPreguntar = false;
                        string sMensaje = "";
                        // PREGUNTAR SI HAY QUE ANULAR ALGUNA
                        if (((iMOSubcontratado == 1) && (iMO == 0))
                            || ((iMATSubcontratado == 1) && (iMAT == 0))
                            || ((iMAQSubcontratado == 1) && (iMAQ == 0))
                            || ((iPARSubcontratado == 1) && (iPAR == 0))
                            || ((iTOTSubcontratado == 1) && (iTOT == 0)))
                        {
                            // Each cancelled group appends its name followed by a comma, so the
                            // list always ends with a comma before the line break. Example:
                            // cancelling MO and PAR gives "Va a proceder a anular las subcontratas
                            // de mano de obra, partidas," and then the warning text.
                            bPreguntar = true;
                            sMensaje += "Va a proceder a anular las subcontratas de";
                            // MANO DE OBRA
                            if ((iMOSubcontratado == 1) && (iMO == 0))
                                sMensaje += " mano de obra,";
                            // MATERIALES
                            if ((iMATSubcontratado == 1) && (iMAT == 0))
                                sMensaje += " materiales,";
                            // MAQUINARIA
                            if ((iMAQSubcontratado == 1) && (iMAQ == 0))
                                sMensaje += " maquinaria,";
                            // PARTIDA
                            if ((iPARSubcontratado == 1) && (iPAR == 0))
                                sMensaje += " partidas,";
                            // TOTAL
                            if ((iTOTSubcontratado == 1) && (iTOT == 0))
                                sMensaje += " totales,";
                            // The warning lists what the G12ProSu deletes below will remove for
                            // this descompuesto, so the user confirms with that scope in view.
                            sMensaje += "\ntenga en cuenta que se borraran, sin posibilidad de recuperación, para el descompuesto actual:\n";
                            sMensaje += "- Todas las peticiones de precio realizadas a proveedores.\n";
                            sMensaje += "- Todos los precios recibidos de proveedores.\n";
                            sMensaje += "- Las propuestas realizadas.\n";
                            sMensaje += "- La respectiva autorización de alguna de las propuestas.\n";
                            sMensaje += "¿Desea continuar de todas formas?";
                        }
                        // With nothing to cancel, no question is asked and the update goes ahead
                        // directly.
                        if (!bPreguntar)
                        {
                            bPermitirExcepciones = true;
                        }
                        else if (Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
                                        sMensaje,
                                        "Pregunta:",
                                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Asterisk
                                        ).Equals(DialogResult.Yes))
                        {
                            // On Yes, the user-log form is shown modally with the action code
                            // AnulSubcontDesc, the form name and the transaction connection.
                            // bPermitirExcepciones is not assigned in this branch, so whether the
                            // update below runs depends on its value after that dialog closes.
                            ORATHOR.Comunicacion.MenuPrincipal.getFormIntroducirUsuarioLog(
                                "AnulSubcontDesc",
                                this.Name,
                                objConexion
                            ).ShowDialog();
                        }
                        else
                        {
                            // On No, nothing is written. The else branch further down still
                            // commits, which closes the transaction opened for the reads.
                            bPermitirExcepciones = false;
                        }
                        // SI PERMITE MODIFICAR LA INFORMACION REALIZAR ACTUALIZACION
                        if (bPermitirExcepciones)
                        {
                            // ACTUALIZAR DATOS EN BBDD
                            VelvoRia.SQLOrathor.Tablas.Descomp.UpdateParteSubcontratas(
                                sCodigoObra,
                                sCodigoCapitulo,
                                sCodigoDescompuesto,

                                Convert.ToDecimal(objZalvovexNumericEditorUnidadesSubcontratadas.Value),
                                Convert.ToDecimal(objZalvovexNumericEditorUnidadesPendientesEjecucion.Value),
                                objZalvovexCurrencyEditorPrecioPrevistoProyecto.Value,
                                objZalvovexCurrencyEditorPrecioVenta.Value,

                                Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value),
                                Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value),
                                Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value),
                                Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value),
                                Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value),

                                Convert.ToDecimal(objZalvovexCurrencyEditorImporteMOSubcontrata.Value),
                                Convert.ToDecimal(objZalvovexCurrencyEditorImporteMATSubcontrata.Value),
                                Convert.ToDecimal(objZalvovexCurrencyEditorImporteMAQSubcontrata.Value),
                                Convert.ToDecimal(objZalvovexCurrencyEditorImportePARSubcontrata.Value),
                                Convert.ToDecimal(objZalvovexCurrencyEditorImporteTOTSubcontrata.Value),

                                iMO,
                                iMAT,
                                iMAQ,
                                iPAR,
                                iTOT,

                                objZalvovexTextEditorDescripcion.Text,
                                objConexion
                            );
                            // UpdateParteSubcontratas above receives the units and amounts of all
                            // five groups, whatever their check state, together with the 0/1
                            // flags. The description then goes to Pardesco as well, keyed by obra
                            // and descompuesto only, without the chapter.
                            VelvoRia.SQLOrathor.Tablas.Pardesco.UpdateDescripcion(
                                sCodigoObra,
                                sCodigoDescompuesto,
                                objZalvovexTextEditorDescripcion.Text,
                                objConexion
                            );
                            // SI SE HAN ANULADO LAS SUBCONTRATAS BORRAR INFORMACION
                            if (bPreguntar)
                            {
                                // MANO DE OBRA
                                if ((iMOSubcontratado == 1) && (iMO == 0))
                                {
                                    // The deletes run after the update and inside the same
                                    // transaction, so a failure here also rolls back the update.
                                    // The MO group maps to TipoUnitario.MAO. Only a group that was
                                    // marked and is now unchecked is cleared; a group that is kept
                                    // or newly checked loses nothing.
                                    G12ProSu.Delete(
                                        sCodigoObra,
                                        sCodigoCapitulo,
                                        sCodigoDescompuesto,
                                        TipoUnitario.MAO,
                                        objConexion
                                    );
                                }

                                // MATERIALES
                                if ((iMATSubcontratado == 1) && (iMAT == 0))
                                {
                                    // Same condition as the MO delete, using TipoUnitario.MAT for
                                    // the MAT group.
                                    G12ProSu.Delete(
                                        sCodigoObra,
                                        sCodigoCapitulo,
                                        sCodigoDescompuesto,
                                        TipoUnitario.MAT,
                                        objConexion
                                    );
                                }

                                // MAQUINARIA
                                if ((iMAQSubcontratado == 1) && (iMAQ == 0))
                                {
                                    // Same condition as the MO delete, using TipoUnitario.MAQ for
                                    // the MAQ group.
                                    G12ProSu.Delete(
                                        sCodigoObra,
                                        sCodigoCapitulo,
                                        sCodigoDescompuesto,
                                        TipoUnitario.MAQ,
                                        objConexion
                                    );
                                }

                                // PARTIDA
                                if ((iPARSubcontratado == 1) && (iPAR == 0))
                                {
                                    // Same condition as the MO delete, using TipoUnitario.PAR for
                                    // the PAR group.
                                    G12ProSu.Delete(
                                        sCodigoObra,
                                        sCodigoCapitulo,
                                        sCodigoDescompuesto,
                                        TipoUnitario.PAR,
                                        objConexion
                                    );
                                }

                                // TOTAL
                                if ((iTOTSubcontratado == 1) && (iTOT == 0))
                                {
                                    // Same condition as the MO delete, using TipoUnitario.TOT for
                                    // the TOT group.
                                    G12ProSu.Delete(
                                        sCodigoObra,
                                        sCodigoCapitulo,
                                        sCodigoDescompuesto,
                                        TipoUnitario.TOT,
                                        objConexion
                                    );
                                }
                            }

                            // Finalizar transacción en BBDD
                            objConexion.commitTransaction();

                            // REFRESCAR DATOS EN LA VENTANA
                            Refrescar();
                        }
                        else
                        {
                            // Finalizar transacción en BBDD
                            objConexion.commitTransaction();
                        }
                    }
                    #region ZALVOVEX Ignore
                    catch (Exception eExcepcion)
                    {
                        // Cancelar transacción en BBDD
                        objConexion.rollbackTransaction();
                        // Visualizar error
                        FormException objFomException = new FormException(eExcepcion);
                        // The rollback runs before the modal dialog opens, so the transaction is
                        // not left open while the error is displayed.
                        objFomException.ShowDialog();
                    }
                    #endregion
                }
            }
            #region ZALVOVEX Ignore
            catch (GarlaVan.BrariTorException objExceptionZalvovex)
            {
                // Visualizar error
                FormException objFomException = new FormException(objExceptionZalvovex);
                // The outer handlers catch failures outside the inner try, such as in validation
                // or while obtaining the connection. They also catch anything thrown by the inner
                // catch itself. Exceptions raised inside the transaction reach the inner handler
                // first.
                objFomException.ShowDialog();
            }
            catch (Exception eExcepcion)
            {
                // Visualizar error
                FormException objFomException = new FormException(eExcepcion);
                // This generic handler catches anything that is not a GarlaVan.BrariTorException.
                // Nothing is rolled back here.
                objFomException.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// Reloads the form through Refrescar without saving. The confirm handler calls the same
        /// method after a successful commit.
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            Refrescar();
        }

        /// <summary>
        /// Enables a group's check box only when that group is neither flagged as not
        /// subcontractable nor as not cancellable. Example: bMONoSubcontratable false with
        /// bMONoAnulable true leaves the MO check disabled. The units and amount editors keep their
        /// current enabled state.
        /// </summary>
        private void objZalvovexButtonPermitirAnulaciones_Click(object sender, EventArgs e)
        {
            try
            {
                // This assignment both enables and disables, so pressing the button can also turn
                // off a check box that was enabled before.
                objZalvovexCheckEditorMO.Enabled
                    = !bMONoSubcontratable && !bMONoAnulable;
                objZalvovexCheckEditorMAT.Enabled
                    = !bMATNoSubcontratable && !bMATNoAnulable;
                objZalvovexCheckEditorMAQ.Enabled
                    = !bMAQNoSubcontratable && !bMAQNoAnulable;
                objZalvovexCheckEditorPAR.Enabled
                    = !bPARNoSubcontratable && !bPARNoAnulable;
                objZalvovexCheckEditorTOT.Enabled
                    = !bTOTNoSubcontratable && !bTOTNoAnulable;
            }
            #region ZALVOVEX Ignore
            catch (GarlaVan.BrariTorException objExceptionZalvovex)
            {
                // Visualizar error
                FormException objFomException = new FormException(objExceptionZalvovex);
                // Displays the library-specific exception in the same FormException dialog the
                // confirm handler uses.
                objFomException.ShowDialog();
            }
            catch (Exception eExcepcion)
            {
                // Visualizar error
                FormException objFomException = new FormException(eExcepcion);
                // Any other failure is shown the same way. The enabled states already assigned
                // before the exception stay as they are.
                objFomException.ShowDialog();
            }
            #endregion
        }
    }
}
