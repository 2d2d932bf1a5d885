/*
 * Validates and saves how one chapter of a work is subcontracted, split into five kinds: MO, MAT,
 * MAQ, PAR and TOT. Each kind has a checkbox, units, amount and average-price editors, and the
 * helpers here style them and switch them on or off as a group. On confirm,
 * ComprobacionesErrorProvider checks the entered data first. The click handler then compares the
 * flags stored for the chapter with the checkboxes and asks for confirmation and an authorization
 * when a stored flag would go from 1 to 0. Finally it updates the chapter, deletes records for the
 * cancelled kinds in one transaction, and refreshes. The handlers share sCodigoObra,
 * sCodigoCapitulo, the per-kind bXNoSubcontratable and bXNoAnulable flags, bPermitirExcepciones
 * and bBloqueoCheckEditorMO.
 */
namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
    using System;
    using System.Windows.Forms;
    using Zalvovex.WinForms.Util;
    using VelvoRia.SQLOrathor.Tablas;
    using static VelvoRia.LogicaNegocio.Enumerados;

    using ORATHOR.Comunicacion;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win;
    using ORATHOR.LogicaDeNegocio;
    using Infragistics.Excel;
    using Infragistics.Win.UltraWinEditors;
    using GarlaVan;
    using System.Drawing;
    using VelvoRia.LogicaNegocio;
    using Zalvovex.Interfaces.Util;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Infragistics.Win.UltraWinToolbars;
    using BrariTor;
    using Appearance = Infragistics.Win.Appearance;

    public partial class FormSubcontratasCapitulos : Form, IScreenId
    {
        /// <summary>
        /// Builds a new white-to-plum GlassTop50 gradient on every call. The disabled colours are
        /// set to the same pair, so a disabled editor keeps the colour marking it as not
        /// subcontractable instead of turning grey.
        /// </summary>
        private Appearance GetAparienciaNoSubcontratables()
        {
            Appearance objAppearance = new Appearance();
            objAppearance.BackColor = System.Drawing.Color.White;
            objAppearance.BackColor2 = System.Drawing.Color.Plum;
            objAppearance.BackColorDisabled = System.Drawing.Color.White;
            objAppearance.BackColorDisabled2 = System.Drawing.Color.Plum;
            objAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;

            return objAppearance;
        }
        /// <summary>
        /// Same construction as the non-subcontractable look, but with LightSteelBlue. This keeps
        /// not-annullable kinds visually distinct from not-subcontractable ones, including when the
        /// editors are disabled.
        /// </summary>
        private Appearance GetAparienciaNoAnulables()
        {
            Appearance objAppearance = new Appearance();
            objAppearance.BackColor = System.Drawing.Color.White;
            objAppearance.BackColor2 = System.Drawing.Color.LightSteelBlue;
            objAppearance.BackColorDisabled = System.Drawing.Color.White;
            objAppearance.BackColorDisabled2 = System.Drawing.Color.LightSteelBlue;
            objAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;

            return objAppearance;
        }
        /// <summary>
        /// Sets only the disabled colours: black text on a light grey of (240, 240, 240). A
        /// disabled editor in the ordinary state stays readable, and the enabled colours are left
        /// to the control's defaults.
        /// </summary>
        private Appearance GetAparienciaNormales()
        {
            Appearance objAppearance = new Appearance();
            objAppearance.ForeColorDisabled = System.Drawing.Color.Black;
            objAppearance.BackColorDisabled = System.Drawing.Color.FromArgb(240, 240, 240);
            return objAppearance;
        }

        // Habilitar / deshabilitar campos
        private void HabilitarCamposMO(bool bHabilitar)
        {
            // Toggles only the MO checkbox and the subcontract units and amount editors. The
            // budget editors and both average-price editors are never enabled or disabled here.
            objZalvovexCheckEditorMO.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesMOSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImporteMOSubcontrata.Enabled = bHabilitar;
        }
        /// <summary>
        /// Same three controls as HabilitarCamposMO, but for the MAT kind.
        /// </summary>
        private void HabilitarCamposMAT(bool bHabilitar)
        {
            objZalvovexCheckEditorMAT.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesMATSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImporteMATSubcontrata.Enabled = bHabilitar;
        }
        /// <summary>
        /// Same three controls as HabilitarCamposMO, but for the MAQ kind.
        /// </summary>
        private void HabilitarCamposMAQ(bool bHabilitar)
        {
            objZalvovexCheckEditorMAQ.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesMAQSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImporteMAQSubcontrata.Enabled = bHabilitar;
        }
        /// <summary>
        /// Same three controls as HabilitarCamposMO, but for the PAR kind.
        /// </summary>
        private void HabilitarCamposPAR(bool bHabilitar)
        {
            objZalvovexCheckEditorPAR.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesPARSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImportePARSubcontrata.Enabled = bHabilitar;
        }
        /// <summary>
        /// Same three controls as HabilitarCamposMO, but for the TOT kind.
        /// </summary>
        private void HabilitarCamposTOT(bool bHabilitar)
        {
            objZalvovexCheckEditorTOT.Enabled = bHabilitar;
            objZalvovexNumericEditorUnidadesTOTSubcontrata.Enabled = bHabilitar;
            objZalvovexCurrencyEditorImporteTOTSubcontrata.Enabled = bHabilitar;
        }

        // Appariencia campos
        private void SetAparienciaCamposMO(Appearance objAppearance)
        {
            // Assigns one Appearance instance to all seven MO controls. These are the checkbox,
            // the budget units, amount and average price, and the matching subcontract editors, so
            // the whole row shares one look.
            objZalvovexCheckEditorMO.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesMO.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteMO.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioMO.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesMOSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteMOSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Appearance = objAppearance;
        }
        /// <summary>
        /// Applies the single passed instance to the seven MAT controls, in the same layout as the
        /// MO row.
        /// </summary>
        private void SetAparienciaCamposMAT(Appearance objAppearance)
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
        /// Applies the single passed instance to the seven MAQ controls, in the same layout as the
        /// MO row.
        /// </summary>
        private void SetAparienciaCamposMAQ(Appearance objAppearance)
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
        /// Applies the single passed instance to the seven PAR controls, in the same layout as the
        /// MO row.
        /// </summary>
        private void SetAparienciaCamposPAR(Appearance objAppearance)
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
        /// Applies the single passed instance to the seven TOT controls, in the same layout as the
        /// MO row.
        /// </summary>
        private void SetAparienciaCamposTOT(Appearance objAppearance)
        {
            objZalvovexCheckEditorTOT.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesTOT.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteTOT.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioTOT.Appearance = objAppearance;
            objZalvovexNumericEditorUnidadesTOTSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorImporteTOTSubcontrata.Appearance = objAppearance;
            objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Appearance = objAppearance;
        }

        // Comprobaciones error provider
        private bool ComprobacionesErrorProvider()
        {
            // Starts as valid and is only ever set to false. Later checks still run after a
            // failure, so every failing editor shows its own error icon in the same pass rather
            // than one at a time.
            bool bCorrecto = true;

            // Primero comprobar que el capítulo no tiene ningún descompuesto subcontratado.
            if (Descomp.ExisteAlgunDescompuestoMarcado(sCodigoObra, sCodigoCapitulo, BBDDOrathor.GetConexionPrincipal()))
            {
                // When any decomposed item of the chapter is already marked, this is the only
                // error raised. The per-kind checks in the else branch are skipped entirely, so
                // only the confirm button shows an icon.
                bCorrecto = false;
                this.objErrorProviderConfirmar.SetError(this.objZalvovexButtonConfirmar, "No se puede subcontratar un capítulo que tenga algún descompuesto que este subcontratado");
            }
            else
            {
                // A kind is checked only when it is subcontractable and its checkbox is ticked.
                // Unticked kinds may keep zero units and zero amount. Convert.ToDecimal turns a
                // null editor value into 0, so an empty editor fails as zero.
                if (!bMONoSubcontratable && objZalvovexCheckEditorMO.Checked)
                {
                    // Units and amount are tested separately. For example, 10 units with amount 0
                    // sets only the amount error, and 0 units with amount 0 sets both.
                    if (System.Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderUnidadesMO.SetError(this.objZalvovexNumericEditorUnidadesMOSubcontrata, "No se puede subcontratar la mano de obra de un capítulo sin introducir unidades");
                    }
                    if (System.Convert.ToDecimal(objZalvovexCurrencyEditorImporteMOSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderImporteMO.SetError(this.objZalvovexCurrencyEditorImporteMOSubcontrata, "No se puede subcontratar la mano de obra de un capítulo sin introducir importe");
                    }
                }
                // Same two checks as for MO, applied to the MAT editors and their own error
                // providers.
                if (!bMATNoSubcontratable && objZalvovexCheckEditorMAT.Checked)
                {
                    if (System.Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderUnidadesMAT.SetError(this.objZalvovexNumericEditorUnidadesMATSubcontrata, "No se puede subcontratar el material de un capítulo sin introducir unidades");
                    }
                    if (System.Convert.ToDecimal(objZalvovexCurrencyEditorImporteMATSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderImporteMAT.SetError(this.objZalvovexCurrencyEditorImporteMATSubcontrata, "No se puede subcontratar el material de un capítulo sin introducir importe");
                    }
                }
                // Same two checks as for MO, applied to the MAQ editors and their own error
                // providers.
                if (!bMAQNoSubcontratable && objZalvovexCheckEditorMAQ.Checked)
                {
                    if (System.Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderUnidadesMAQ.SetError(this.objZalvovexNumericEditorUnidadesMAQSubcontrata, "No se puede subcontratar la maquinaria de un capítulo sin introducir unidades");
                    }
                    if (System.Convert.ToDecimal(objZalvovexCurrencyEditorImporteMAQSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderImporteMAQ.SetError(this.objZalvovexCurrencyEditorImporteMAQSubcontrata, "No se puede subcontratar la maquinaria de un capítulo sin introducir importe");
                    }
                }
                // Same two checks as for MO, applied to the PAR editors and their own error
                // providers.
                if (!bPARNoSubcontratable && objZalvovexCheckEditorPAR.Checked)
                {
                    if (System.Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderUnidadesPAR.SetError(this.objZalvovexNumericEditorUnidadesPARSubcontrata, "No se puede subcontratar la partida de un capítulo sin introducir unidades");
                    }
                    if (System.Convert.ToDecimal(objZalvovexCurrencyEditorImportePARSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderImportePAR.SetError(this.objZalvovexCurrencyEditorImportePARSubcontrata, "No se puede subcontratar la partida de un capítulo sin introducir importe");
                    }
                }
                // Same two checks as for MO, applied to the TOT editors and their own error
                // providers.
                if (!bTOTNoSubcontratable && objZalvovexCheckEditorTOT.Checked)
                {
                    if (System.Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderUnidadesTOT.SetError(this.objZalvovexNumericEditorUnidadesTOTSubcontrata, "No se puede subcontratar el total de un capítulo sin introducir unidades");
                    }
                    if (System.Convert.ToDecimal(objZalvovexCurrencyEditorImporteTOTSubcontrata.Value) == 0)
                    {
                        bCorrecto = false;
                        this.objErrorProviderImporteTOT.SetError(this.objZalvovexCurrencyEditorImporteTOTSubcontrata, "No se puede subcontratar el total de un capítulo sin introducir importe");
                    }
                }
            }
            

            // Error icons are cleared only when every check passes. After a failed call, messages
            // set earlier, in this or a previous call, stay visible even on editors that are now
            // correct, until a call succeeds.
            if (bCorrecto)
            {
                // An empty string removes the ErrorProvider icon and tooltip from the control.
                this.objErrorProviderConfirmar.SetError(this.objZalvovexButtonConfirmar, "");
                this.objErrorProviderUnidadesMO.SetError(this.objZalvovexNumericEditorUnidadesMOSubcontrata, "");
                this.objErrorProviderImporteMO.SetError(this.objZalvovexCurrencyEditorImporteMOSubcontrata, "");
                this.objErrorProviderUnidadesMAT.SetError(this.objZalvovexNumericEditorUnidadesMATSubcontrata, "");
                this.objErrorProviderImporteMAT.SetError(this.objZalvovexCurrencyEditorImporteMATSubcontrata, "");
                this.objErrorProviderUnidadesMAQ.SetError(this.objZalvovexNumericEditorUnidadesMAQSubcontrata, "");
                this.objErrorProviderImporteMAQ.SetError(this.objZalvovexCurrencyEditorImporteMAQSubcontrata, "");
                this.objErrorProviderUnidadesPAR.SetError(this.objZalvovexNumericEditorUnidadesPARSubcontrata, "");
                this.objErrorProviderImportePAR.SetError(this.objZalvovexCurrencyEditorImportePARSubcontrata, "");
                this.objErrorProviderUnidadesTOT.SetError(this.objZalvovexNumericEditorUnidadesTOTSubcontrata, "");
                this.objErrorProviderImporteTOT.SetError(this.objZalvovexCurrencyEditorImporteTOTSubcontrata, "");
            }

            // A true result lets the confirm handler open its transaction. A false result makes
            // the click do nothing beyond showing the icons.
            return bCorrecto;
        }

        // Events
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // The outer try covers validation, whose database query runs before any transaction
            // exists. Exceptions from inside the transaction are handled by the inner catch and do
            // not reach here.
            try
            {
                if (ComprobacionesErrorProvider())
                {
                    // The same connection is used for reading old flags, for the authorization
                    // dialog, for the update and for the deletes, so all of them see the open
                    // transaction.
                    Zalvovex.BasesDatos.BBDD conn = BBDDOrathor.GetConexionPrincipal();

                    try
                    {
                        // The transaction is opened before the stored flags are read. The
                        // comparison and the writes based on it then happen inside the same unit
                        // of work.
                        conn.beginTransaction();

                        // Si se ha anulado alguna de las subcontratas habilitas, las borramos.
                        long iAntiguoMarcadoMO = 0;
                        long iAntiguoMarcadoMAT = 0;
                        long iAntiguoMarcadoMAQ = 0;
                        long iAntiguoMarcadoPAR = 0;
                        long iAntiguoMarcadoTOT = 0;
                        // A stored flag counts as marked only when the query returns exactly 1.
                        // Any other value leaves the old flag at 0 for that kind.
                        if (Capitulo.MarcadoManoObra(sCodigoObra, sCodigoCapitulo, conn) == 1)
                        {
                            iAntiguoMarcadoMO = 1;
                        }
                        if (Capitulo.MarcadoMaterial(sCodigoObra, sCodigoCapitulo, conn) == 1)
                        {
                            iAntiguoMarcadoMAT = 1;
                        }
                        if (Capitulo.MarcadoMaquinaria(sCodigoObra, sCodigoCapitulo, conn) == 1)
                        {
                            iAntiguoMarcadoMAQ = 1;
                        }
                        if (Capitulo.MarcadoPartida(sCodigoObra, sCodigoCapitulo, conn) == 1)
                        {
                            iAntiguoMarcadoPAR = 1;
                        }
                        if (Capitulo.MarcadoTotal(sCodigoObra, sCodigoCapitulo, conn) == 1)
                        {
                            iAntiguoMarcadoTOT = 1;
                        }

                        // New flags come straight from the checkboxes. A disabled checkbox still
                        // contributes its current Checked state.
                        long iMarcadoMO = 0;
                        long iMarcadoMAT = 0;
                        long iMarcadoMAQ = 0;
                        long iMarcadoPAR = 0;
                        long iMarcadoTOT = 0;
                        if (objZalvovexCheckEditorMO.Checked)
                        {
                            iMarcadoMO = 1;
                        }
                        if (objZalvovexCheckEditorMAT.Checked)
                        {
                            iMarcadoMAT = 1;
                        }
                        if (objZalvovexCheckEditorMAQ.Checked)
                        {
                            iMarcadoMAQ = 1;
                        }
                        if (objZalvovexCheckEditorPAR.Checked)
                        {
                            iMarcadoPAR = 1;
                        }
                        if (objZalvovexCheckEditorTOT.Checked)
                        {
                            iMarcadoTOT = 1;
                        }

                        // Comprobamos si se están eliminando subcontratas que no pueden eliminarse
                        bool bMostrarMensajeAutorizacion = false;
                        string sMensaje = "";
                        // Only a 1-to-0 change counts as a cancellation. Newly ticked kinds (0 to
                        // 1) and unchanged kinds go ahead without any prompt or deletion.
                        if ((iAntiguoMarcadoMO == 1 && iMarcadoMO == 0) ||
                            (iAntiguoMarcadoMAT == 1 && iMarcadoMAT == 0) ||
                            (iAntiguoMarcadoMAQ == 1 && iMarcadoMAQ == 0) ||
                            (iAntiguoMarcadoPAR == 1 && iMarcadoPAR == 0) ||
                            (iAntiguoMarcadoTOT == 1 && iMarcadoTOT == 0))
                        {
                            bMostrarMensajeAutorizacion = true;
                            // The text lists each cancelled kind followed by a comma. For example,
                            // cancelling MO and PAR gives "…subcontratas de mano de obra,
                            // partidas," and then the fixed warning lines.
                            sMensaje += "Va a proceder a anular las subcontratas de";
                            if (iAntiguoMarcadoMO == 1 && iMarcadoMO == 0)
                            {
                                sMensaje += " mano de obra,";
                            }
                            if (iAntiguoMarcadoMAT == 1 && iMarcadoMAT == 0)
                            {
                                sMensaje += " materiales,";
                            }
                            if (iAntiguoMarcadoMAQ == 1 && iMarcadoMAQ == 0)
                            {
                                sMensaje += " maquinaria,";
                            }
                            if (iAntiguoMarcadoPAR == 1 && iMarcadoPAR == 0)
                            {
                                sMensaje += " partidas,";
                            }
                            if (iAntiguoMarcadoTOT == 1 && iMarcadoTOT == 0)
                            {
                                sMensaje += " totales,";
                            }
                            sMensaje += "\ntenga en cuenta que se borrarán, sin posibilidad de recuperación, para todos los descompuestos\n";
                            sMensaje += "de este capítulo:\n";
                            sMensaje += "- Todas las peticiones de precio realizadas a proveedores.\n";
                            sMensaje += "- Todos los precios recibidos de proveedores.\n";
                            sMensaje += "- Las propuestas realizadas.\n";
                            sMensaje += "- La respectiva autorización de alguna de las propuestas.\n";
                            sMensaje += "¿Desea continuar de todas formas?";
                        }



               

                        // With no cancellation the write is allowed directly. After a Yes answer
                        // this method does not set bPermitirExcepciones, so the write depends on
                        // its value when the modal authorization dialog for "AnulSubcontCapi"
                        // closes.
                        if (!bMostrarMensajeAutorizacion)
                        {
                            bPermitirExcepciones = true;
                        }
                        else
                        {
                            // Mostramos un mensaje para advertir al usuario de que se perderá información
                            if (ZalvovexMessageBox.Show(sMensaje, "Pregunta:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question).Equals(DialogResult.Yes))
                            {
                                // Mostramos un mensaje para que un usuario introduzca los datos del usuario que permite realizar esta operación
                                MenuPrincipal.getFormIntroducirUsuarioLog("AnulSubcontCapi", this.Name, conn).ShowDialog();
                            }
                            else
                            {
                                // Answering No blocks the write. The transaction is still
                                // committed below, with nothing changed.
                                bPermitirExcepciones = false;
                            }
                        }


                        // The update sends the pending units, both prices, the five subcontract
                        // unit values (each passed through Convert.ToDecimal), the five amounts as
                        // read, the five new flags, the description and the shared connection.
                        if (bPermitirExcepciones)
                        {
                            // Actualizamos los datos
                            Capitulo.UpdateParteSubcontratas(sCodigoObra, sCodigoCapitulo,
                                                          Convert.ToDecimal(objZalvovexNumericEditorUnidadesPendientesEjecucion.Value),
                                                          objZalvovexCurrencyEditorPrecioPrevistoProyecto.Value,
                                                          objZalvovexCurrencyEditorPrecioVenta.Value,
                                                          Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value),
                                                          Convert.ToDecimal(objZalvovexNumericEditorUnidadesMATSubcontrata.Value),
                                                          Convert.ToDecimal(objZalvovexNumericEditorUnidadesMAQSubcontrata.Value),
                                                          Convert.ToDecimal(objZalvovexNumericEditorUnidadesPARSubcontrata.Value),
                                                          Convert.ToDecimal(objZalvovexNumericEditorUnidadesTOTSubcontrata.Value),
                                                          objZalvovexCurrencyEditorImporteMOSubcontrata.Value,
                                                          objZalvovexCurrencyEditorImporteMATSubcontrata.Value,
                                                          objZalvovexCurrencyEditorImporteMAQSubcontrata.Value,
                                                          objZalvovexCurrencyEditorImportePARSubcontrata.Value,
                                                          objZalvovexCurrencyEditorImporteTOTSubcontrata.Value,
                                                          iMarcadoMO, iMarcadoMAT, iMarcadoMAQ, iMarcadoPAR, iMarcadoTOT, 
                                                          objZalvovexTextEditorDescripcion.Text,
                                                          conn);                            
                            

                            // Si se han anulado las subcontratas. Borramos las peticiones de PECAL y PRECAL y las Propuestas
                            if (bMostrarMensajeAutorizacion)
                            {
                                // Deletions run after the update and only for kinds that went from
                                // 1 to 0, one call per TipoUnitario. A failure here rolls back the
                                // update too.
                                if (iAntiguoMarcadoMO == 1 && iMarcadoMO == 0)
                                {
                                    G12ProSu.Delete(sCodigoObra, sCodigoCapitulo, TipoUnitario.MAO, conn);
                                }
                                if (iAntiguoMarcadoMAT == 1 && iMarcadoMAT == 0)
                                {
                                    G12ProSu.Delete(sCodigoObra, sCodigoCapitulo, TipoUnitario.MAT, conn);
                                }
                                if (iAntiguoMarcadoMAQ == 1 && iMarcadoMAQ == 0)
                                {
                                    G12ProSu.Delete(sCodigoObra, sCodigoCapitulo, TipoUnitario.MAQ, conn);
                                }
                                if (iAntiguoMarcadoPAR == 1 && iMarcadoPAR == 0)
                                {
                                    G12ProSu.Delete(sCodigoObra, sCodigoCapitulo, TipoUnitario.PAR, conn);
                                }
                                if (iAntiguoMarcadoTOT == 1 && iMarcadoTOT == 0)
                                {
                                    G12ProSu.Delete(sCodigoObra, sCodigoCapitulo, TipoUnitario.TOT, conn);
                                }
                            }

                            // Commit happens before Refrescar, so the refresh reads the data just
                            // stored.
                            conn.commitTransaction();

                            // Refrescar runs only on this path. After a refused authorization the
                            // form keeps showing the user's unsaved edits.
                            Refrescar();
                        }
                        else
                        {
                            // Commits the read-only transaction opened above when nothing was
                            // written, so the transaction is always closed.
                            conn.commitTransaction();
                        }
                    }
                    catch (Exception exp)
                    {
                        // Rollback undoes the update and any deletions. The exception is logged
                        // and shown here and is not rethrown, so the outer catches never see it.
                        conn.rollbackTransaction();

                        Log.LogException(exp);
                        LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exp);
                    }
                }
            }
            catch (BrariTorException exp)
            {
                // BrariTorException and general exceptions are handled identically: logged, then
                // shown with the standard error message.
                Log.LogException(exp);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exp);
            }
            catch (Exception exp)
            {
                Log.LogException(exp);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exp);
            }
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // Reloads the form through the same Refrescar used after a successful confirm.
            Refrescar();
        }

        private void objZalvovexButtonPermitirAnulaciones_Click(object sender, EventArgs e)
        {
            try
            {
                // A checkbox becomes editable only if its kind is both subcontractable and
                // annullable. For example, MO subcontractable but not annullable stays disabled.
                // Only the checkboxes change here, not the units or amount editors.
                objZalvovexCheckEditorMO.Enabled = (!bMONoSubcontratable && !bMONoAnulable);
                objZalvovexCheckEditorMAT.Enabled = (!bMATNoSubcontratable && !bMATNoAnulable);
                objZalvovexCheckEditorMAQ.Enabled = (!bMAQNoSubcontratable && !bMAQNoAnulable);
                objZalvovexCheckEditorPAR.Enabled = (!bPARNoSubcontratable && !bPARNoAnulable);
                objZalvovexCheckEditorTOT.Enabled = (!bTOTNoSubcontratable && !bTOTNoAnulable);
            }
            catch (BrariTorException exp)
            {
                // Same logging and message handling as the confirm button.
                Log.LogException(exp);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exp);
            }
            catch (Exception exp)
            {
                Log.LogException(exp);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exp);
            }
        }

        private void objZalvovexCheckEditorMO_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Prefilling happens only when the box becomes ticked while bBloqueoCheckEditorMO
                // is false. Unticking leaves the subcontract values as they are.
                if (!bBloqueoCheckEditorMO && objZalvovexCheckEditorMO.Checked)
                {
                    // Null and DBNull are tested before Convert.ToDecimal, and short-circuit
                    // evaluation keeps the conversion from running on them. Empty or zero units
                    // take the budget MO units.
                    if (objZalvovexNumericEditorUnidadesMOSubcontrata.Value == null || objZalvovexNumericEditorUnidadesMOSubcontrata.Value == System.DBNull.Value ||
                        Convert.ToDecimal(objZalvovexNumericEditorUnidadesMOSubcontrata.Value) == 0)
                    {
                        objZalvovexNumericEditorUnidadesMOSubcontrata.Value = objZalvovexNumericEditorUnidadesMO.Value;
                    }
                    // The amount and the average price are copied only when they are 0, so values
                    // already typed are kept. For example, units 0 and amount 500 fills only the
                    // units.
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
            catch (BrariTorException exp)
            {
                // Same logging and message handling as the other handlers, so a failure while
                // prefilling does not leave the checkbox event unhandled.
                Log.LogException(exp);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exp);
            }
            catch (Exception exp)
            {
                Log.LogException(exp);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exp);
            }
        }
    }
}
