/*
 * Five check handlers (MO, MAT, MAQ, PAR, TOT) each copy the form's own units, amount and average
 * price into the matching subcontract editors when their check is ticked. A subcontract field is
 * only filled if it is empty or zero, so values already typed there are kept. Each handler is
 * skipped while its bBloqueo flag is set, and the Bloquear and Desbloquear methods set and clear
 * those flags. Further members take parameter messages, release the form's reference by name when
 * it closes, and add a screen id to the title.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using WelriTor;
using GarlaVan;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
    public partial class FormSubcontratasDescompuestos : Form, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Fills the MO subcontract editors from the MO editors; the other four handlers below
        /// follow the same steps for their own group of editors.
        /// </summary>
        private void objZalvovexCheckEditorMO_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While the flag is set, ticking or unticking the check only changes its state and
                // copies nothing.
                if (!bBloqueoCheckEditorMO)
                {
                    // Unticking does nothing, so values copied earlier stay in the subcontract
                    // editors.
                    if (objZalvovexCheckEditorMO.Checked == true)
                    {
                        // Null and DBNull are tested before Convert.ToDecimal because
                        // Convert.ToDecimal throws on DBNull; the || short-circuits, so the
                        // conversion only runs on a real value.
                        if (objZalvovexNumericEditorUnidadesMOSubcontrata.Value == null || objZalvovexNumericEditorUnidadesMOSubcontrata.Value == DBNull.Value || Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value) == 0)
                        {
                            // Example: subcontract units 0 and MO units 12 give subcontract units
                            // 12, while subcontract units 5 stay 5; each of the three fields is
                            // decided on its own.
                            objZalvovexNumericEditorUnidadesMOSubcontrata.Value = objZalvovexNumericEditorUnidadesMO.Value;
                        }
                        // The currency editors are only compared with zero, so an amount of 0
                        // counts as not filled and is overwritten.
                        if (objZalvovexCurrencyEditorImporteMOSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorImporteMOSubcontrata.Value = objZalvovexCurrencyEditorImporteMO.Value;
                        }
                        if (objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Value = objZalvovexCurrencyEditorPrecioMedioMO.Value;
                        }
                    }
                }
            }
            catch (BrariTorException ex)
            {
                // Any failure, whether an Zalvovex exception or not, is shown in a dialog and is not
                // rethrown, so the check stays ticked.
                FormException f = new FormException(ex);
                // ShowDialog is modal, so the handler does not return until the error dialog is
                // closed.
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                // Catches every exception type not caught by the BrariTorException block above.
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Same steps as the MO handler, using the MAT editors and bBloqueoCheckEditorMAT.
        /// </summary>
        private void objZalvovexCheckEditorMAT_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bBloqueoCheckEditorMAT)
                {
                    if (objZalvovexCheckEditorMAT.Checked == true)
                    {
                        if (objZalvovexNumericEditorUnidadesMATSubcontrata.Value == null || objZalvovexNumericEditorUnidadesMATSubcontrata.Value == DBNull.Value || Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value) == 0)
                        {
                            objZalvovexNumericEditorUnidadesMATSubcontrata.Value = objZalvovexNumericEditorUnidadesMAT.Value;
                        }
                        if (objZalvovexCurrencyEditorImporteMATSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorImporteMATSubcontrata.Value = objZalvovexCurrencyEditorImporteMAT.Value;
                        }
                        if (objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Value = objZalvovexCurrencyEditorPrecioMedioMAT.Value;
                        }
                    }
                }
            }
            catch (BrariTorException ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Same steps as the MO handler, using the MAQ editors and bBloqueoCheckEditorMAQ.
        /// </summary>
        private void objZalvovexCheckEditorMAQ_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bBloqueoCheckEditorMAQ)
                {
                    if (objZalvovexCheckEditorMAQ.Checked == true)
                    {
                        if(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value == null || objZalvovexNumericEditorUnidadesMAQSubcontrata.Value == DBNull.Value || Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value) == 0)
                        {
                            objZalvovexNumericEditorUnidadesMAQSubcontrata.Value = objZalvovexNumericEditorUnidadesMAQ.Value;
                        }
                        if(objZalvovexCurrencyEditorImporteMAQSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorImporteMAQSubcontrata.Value = objZalvovexCurrencyEditorImporteMAQ.Value;
                        }
                        if (objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Value = objZalvovexCurrencyEditorPrecioMedioMAQ.Value;
                        }
                    }
                }
            }
            catch (BrariTorException ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Same steps as the MO handler, using the PAR editors and bBloqueoCheckEditorPAR.
        /// </summary>
        private void objZalvovexCheckEditorPAR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bBloqueoCheckEditorPAR)
                {
                    if (objZalvovexCheckEditorPAR.Checked == true)
                    {
                        if (objZalvovexNumericEditorUnidadesPARSubcontrata.Value == null || objZalvovexNumericEditorUnidadesPARSubcontrata.Value == DBNull.Value || Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value) == 0)
                        {
                            objZalvovexNumericEditorUnidadesPARSubcontrata.Value = objZalvovexNumericEditorUnidadesPAR.Value;
                        }
                        if (objZalvovexCurrencyEditorImportePARSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorImportePARSubcontrata.Value = objZalvovexCurrencyEditorImportePAR.Value;
                        }
                        if (objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Value = objZalvovexCurrencyEditorPrecioMedioPAR.Value;
                        }
                    }
                }
            }
            catch (BrariTorException ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Same steps as the MO handler, using the TOT editors and bBloqueoCheckEditorTOT.
        /// </summary>
        private void objZalvovexCheckEditorTOT_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bBloqueoCheckEditorTOT)
                {
                    if (objZalvovexCheckEditorTOT.Checked == true)
                    {
                        if (objZalvovexNumericEditorUnidadesTOTSubcontrata.Value == null || objZalvovexNumericEditorUnidadesTOTSubcontrata.Value == DBNull.Value || Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value) == 0)
                        {
                            objZalvovexNumericEditorUnidadesTOTSubcontrata.Value = objZalvovexNumericEditorUnidadesTOT.Value;
                        }
                        if (objZalvovexCurrencyEditorImporteTOTSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorImporteTOTSubcontrata.Value = objZalvovexCurrencyEditorImporteTOT.Value;
                        }
                        if (objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Value == 0)
                        {
                            objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Value = objZalvovexCurrencyEditorPrecioMedioTOT.Value;
                        }
                    }
                }
            }
            catch (BrariTorException ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Call before setting the MO check from code, and call DesbloquearCheckEditorMO
        /// afterwards. Until then, ticking the check copies nothing into the MO subcontract
        /// editors.
        /// </summary>
        private void BloquearCheckEditorMO()
        {
            bBloqueoCheckEditorMO = true;
        }
        /// <summary>
        /// Clears the flag, so the next tick copies again; if this call is skipped, the copy stays
        /// disabled.
        /// </summary>
        private void DesbloquearCheckEditorMO()
        {
            bBloqueoCheckEditorMO = false;
        }
        /// <summary>
        /// Same flag pattern as for MO, for the MAT check.
        /// </summary>
        private void BloquearCheckEditorMAT()
        {
            bBloqueoCheckEditorMAT = true;
        }
        private void DesbloquearCheckEditorMAT()
        {
            bBloqueoCheckEditorMAT = false;
        }
        /// <summary>
        /// Same flag pattern as for MO, for the MAQ check.
        /// </summary>
        private void BloquearCheckEditorMAQ()
        {
            bBloqueoCheckEditorMAQ = true;
        }
        private void DesbloquearCheckEditorMAQ()
        {
            bBloqueoCheckEditorMAQ = false;
        }
        /// <summary>
        /// Same flag pattern as for MO, for the PAR check.
        /// </summary>
        private void BloquearCheckEditorPAR()
        {
            bBloqueoCheckEditorPAR = true;
        }
        private void DesbloquearCheckEditorPAR()
        {
            bBloqueoCheckEditorPAR = false;
        }
        /// <summary>
        /// Same flag pattern as for MO, for the TOT check.
        /// </summary>
        private void BloquearCheckEditorTOT()
        {
            bBloqueoCheckEditorTOT = true;
        }
        private void DesbloquearCheckEditorTOT()
        {
            bBloqueoCheckEditorTOT = false;
        }
        #region función mensaje
        /// <summary>
        /// Element 0 of the list must be a string message id. Any element after it depends on that
        /// id.
        /// </summary>
        public void Mensaje(System.Collections.ArrayList objArrayListParametros)
        {
            // If element 0 is not a string the cast throws, and a null id makes the Equals call
            // below throw.
            string strIdMetodo = (string)objArrayListParametros[0];
            // Only this id is handled; any other id is ignored.
            if (strIdMetodo.Equals("FormIntroducirUsuarioLog"))
            {
                // Element 1 must be a boxed bool, or the cast throws.
                bPermitirExcepciones = (bool)objArrayListParametros[1];
            }
        }
        #endregion
        private void FormSubcontratasDescompuestos_Closed(object sender, EventArgs e)
        {
            // The form's Name is passed as the key of the reference to release.
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.LiberarReferencia(this.Name);
        }
        #region ScreenId
        public void setScreenId()
        {
            // The two strings are passed through unchanged to build the id.
            VelvoRia.WinForms.Util.ScreenId scr12 = new VelvoRia.WinForms.Util.ScreenId("12", "1200171");

            // The id is joined to the title through string concatenation, so each call appends it
            // once more.
            this.Text += scr12;
        } 
        #endregion
    }
}
