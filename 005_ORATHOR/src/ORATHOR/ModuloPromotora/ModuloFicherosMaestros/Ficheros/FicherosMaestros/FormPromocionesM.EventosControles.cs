/*
 * Event handlers for a promotion maintenance form, covering characteristics, restrictions,
 * attachments, the close flow and the technical-characteristics tabs. Characteristic rows are
 * copied from the general grid into the promotion grid, and a row is skipped when its
 * CarNatCod/CarValCod pair is already there. New rows in the restrictions, termination, component
 * and extra grids get default values when they are inserted. Termination, component and extra
 * codes are numbered one past the last non-null code in their grid. The shared field
 * iCodTerminacion records the selected termination, so it must be set by the selection or
 * new-component handlers before a component row is inserted.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win.UltraWinGrid;

using Zalvovex.Interfaces.Util;
using GarlaVan;
using VelvoRia.SQLOrathor.Tablas;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using BrariTor;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces;
using WelriTor;
using VelvoRia.SQLOrathor;

using ORATHOR.LogicaDeNegocio;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    /// <summary>
    /// Descripción breve de FormPromociones.
    /// </summary>
    public partial class FormPromocionesM : System.Windows.Forms.Form , IScreenId
    {
        #region EventosControles y metodos asociados
        /// <summary>
        /// Copies each selected row of the general characteristics grid into the promotion grid. An
        /// empty CarNatCod or CarValCod becomes 0. Before adding, it counts promotion rows with the
        /// same pair and adds only when the count is zero. After the first copy the promotion grid
        /// is no longer empty, so later selected rows in the same click are also checked against
        /// it. For example, with (3,7) already present, selecting (3,7) adds nothing and selecting
        /// (3,8) adds one row.
        /// </summary>
        private void zalvovexButtonBajarUno_Click(object sender, System.EventArgs e)
        {
            long iCod;
            long iVal;
            int iExiste = 0;
            foreach (UltraGridRow ultraGridRow in objZalvovexWinGridCaracterísticasGenerales.Rows)
            {
                if (ultraGridRow.Selected)
                {
                    iCod = ultraGridRow.Cells["CarNatCod"].Value.ToString() == string.Empty ? 0 : System.Convert.ToInt64(ultraGridRow.Cells["CarNatCod"].Value); ;
                    iVal = ultraGridRow.Cells["CarValCod"].Value.ToString() == string.Empty ? 0 : System.Convert.ToInt64(ultraGridRow.Cells["CarValCod"].Value); ;
                    if (objZalvovexWinGridCaracterísticasPromocion.Rows.Count > 0)
                    {
                        foreach (UltraGridRow rw in objZalvovexWinGridCaracterísticasPromocion.Rows)
                        {
                            if (System.Convert.ToInt64(rw.Cells["CarNatCod"].Value) == iCod && System.Convert.ToInt64(rw.Cells["CarValCod"].Value) == iVal)
                            {
                                iExiste++;
                            }
                        }
                        if (iExiste == 0)
                        {
                            // The cell writes below go to ActiveRow, so they rely on
                            // CrearFilaVacia leaving the new empty row active.
                            objZalvovexGridSoloClassCaracateristicasProm.CrearFilaVacia();
                            objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["PromCod"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
                            objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["CarNatCod"].Value = iCod;
                            objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["CarValCod"].Value = iVal;
                            // Cells are refreshed only after all three key values are set, so
                            // external columns are recalculated from a complete key before
                            // TraerDescripcion fills the description.
                            objZalvovexGridSoloClassCaracateristicasProm.RefrescarColumnasExternas();
                            TraerDescripcion();
                        }
                        // Resets the match counter for the next general row, otherwise one
                        // existing match would block every later row in the loop.
                        iExiste = 0;
                    }
                    else
                    {
                        // The promotion grid is empty here, so there is nothing to compare against
                        // and the row is added directly.
                        objZalvovexGridSoloClassCaracateristicasProm.CrearFilaVacia();
                        objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["PromCod"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
                        objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["CarNatCod"].Value = System.Convert.ToInt64(ultraGridRow.Cells["CarNatCod"].Value);
                        objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["CarValCod"].Value = System.Convert.ToInt64(ultraGridRow.Cells["CarValCod"].Value);
                        objZalvovexGridSoloClassCaracateristicasProm.RefrescarColumnasExternas();
                        TraerDescripcion();
                    }
                }
            }
        }

        /// <summary>
        /// Same copy-with-duplicate-check as the single-row button, but it walks every row of the
        /// general grid whether or not it is selected. Rows already in the promotion grid are
        /// skipped. Each added row counts against the rows after it.
        /// </summary>
        private void zalvovexButtonBajarTodos_Click(object sender, System.EventArgs e)
        {
            long iCod;
            long iVal;
            int iExiste = 0;
            foreach (UltraGridRow ultraGridRow in objZalvovexWinGridCaracterísticasGenerales.Rows)
            {
                iCod = ultraGridRow.Cells["CarNatCod"].Value.ToString() == string.Empty ? 0 : System.Convert.ToInt64(ultraGridRow.Cells["CarNatCod"].Value);
                iVal = ultraGridRow.Cells["CarValCod"].Value.ToString() == string.Empty ? 0 : System.Convert.ToInt64(ultraGridRow.Cells["CarValCod"].Value);
                if (objZalvovexWinGridCaracterísticasPromocion.Rows.Count > 0)
                {
                    foreach (UltraGridRow rw in objZalvovexWinGridCaracterísticasPromocion.Rows)
                    {
                        if (System.Convert.ToInt64(rw.Cells["CarNatCod"].Value) == iCod && System.Convert.ToInt64(rw.Cells["CarValCod"].Value) == iVal)
                        {
                            iExiste++;
                        }
                    }
                    if (iExiste == 0)
                    {
                        objZalvovexGridSoloClassCaracateristicasProm.CrearFilaVacia();
                        objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["PromCod"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
                        objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["CarNatCod"].Value = iCod;
                        objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["CarValCod"].Value = iVal;
                        objZalvovexGridSoloClassCaracateristicasProm.RefrescarColumnasExternas();
                        TraerDescripcion();
                    }
                    // Clears the counter so the next general row is judged only on its own
                    // matches.
                    iExiste = 0;
                }
                else
                {
                    objZalvovexGridSoloClassCaracateristicasProm.CrearFilaVacia();
                    objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["PromCod"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
                    objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["CarNatCod"].Value = System.Convert.ToInt64(ultraGridRow.Cells["CarNatCod"].Value);
                    objZalvovexWinGridCaracterísticasPromocion.ActiveRow.Cells["CarValCod"].Value = System.Convert.ToInt64(ultraGridRow.Cells["CarValCod"].Value);
                    objZalvovexGridSoloClassCaracateristicasProm.RefrescarColumnasExternas();
                    TraerDescripcion();
                }
            }
        }

        /// <summary>
        /// Removes all rows from the promotion characteristics grid in one step through its helper
        /// class.
        /// </summary>
        private void zalvovexButtonSubirTodos_Click(object sender, System.EventArgs e)
        {
            objZalvovexGridSoloClassCaracateristicasProm.VaciarGrid();
        }

        /// <summary>
        /// Removes only the selected promotion characteristics. The false argument asks the grid
        /// not to show its own delete prompt.
        /// </summary>
        private void zalvovexButtonSubirUno_Click(object sender, System.EventArgs e)
        {
            objZalvovexWinGridCaracterísticasPromocion.DeleteSelectedRows(false);
        }

        private void objZalvovexWinGridCaracterísticasPromocion_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's built-in confirmation message for every delete in this grid,
            // including the one started by the remove-one button.
            e.DisplayPromptMsg = false;
        }
        /// <summary>
        /// Handles cell buttons in the restrictions grid according to the column key, compared in
        /// upper case. For PROMGRUVEN it runs the group lookup and copies column 0 (the code) and
        /// column 1 (the description) of the first result row. An empty result leaves the cells
        /// unchanged. For PLANTILLAS it opens the template configuration dialog only when both the
        /// promotion code and the group code in that row are filled in.
        /// </summary>
        private void objZalvovexWinGridRestricciones_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("PROMGRUVEN"))
            {
                DataTable dt = Busquedas.GruposV_();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridRestricciones.Rows[e.Cell.Row.Index].Cells["PROMGRUVEN"].Value = System.Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexWinGridRestricciones.Rows[e.Cell.Row.Index].Cells["COGRUDSC"].Value = System.Convert.ToString(dt.Rows[0][1]).Trim();
                }
            }   
            else if (e.Cell.Column.Key.ToUpper().Equals("PLANTILLAS"))
            {
                
                System.String iCodigo = e.Cell.Row.Cells["PROMCOD"].Text;
                System.String iCodigoAux = e.Cell.Row.Cells["PROMGRUVEN"].Text;

                if (!iCodigo.Equals(string.Empty) && !iCodigoAux.Equals(string.Empty))
                {
                    // The using block disposes the modal dialog once ShowDialog returns.
                    using (FormBoundConfigPlantillas form = new FormBoundConfigPlantillas(iCodigo, iCodigoAux))
                    {
                        form.ShowDialog();
                    }
                }
            }
            
        }

        /// <summary>
        /// Fills defaults into a newly inserted restriction row. It takes the promotion code from
        /// the header text box, sets zero in the numeric fields and "#" in PROMGRUCOT and
        /// PROMGRURET.
        /// </summary>
        private void objZalvovexWinGridRestricciones_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMCOD"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
            objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMENTMIN"].Value = 0;
            objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMFIIMIN"].Value = 0;
            objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMPLAMAX"].Value = 0;
            objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMGRUCOT"].Value = "#";
            objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMGRUCOM"].Value = 0;
            objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMGRURET"].Value = "#";
            objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMGRURES"].Value = 0;
        }

        private void objZalvovexButtonNuevaRestriccion_Click(object sender, System.EventArgs e)
        {
            // Adds an empty restriction row through the grid helper class.
            objZalvovexGridSoloClassRestriccionesCon.CrearFilaVacia();
        }

        /// <summary>
        /// When the form is closing, it asks whether there are pending changes. On Yes it saves
        /// only when comprobacionErrorTab returns 10; it then confirms the changes and moves the
        /// header on with Siguiente. On any other value from that check, the form is brought to the
        /// front and the close is cancelled. On Cancel the form stays open. Any other answer lets
        /// the form close without saving.
        /// </summary>
        private void FormPromociones_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DialogResult iSalida = this.VerificarSiHayCambios(e);

            if (iSalida == DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 10)
                {
                    this.ConfirmaCambios();
                    objClassCabecera.Siguiente();
                }
                else { this.Activate(); e.Cancel = true; }
            }
            else if (iSalida == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }
        }

        private void FormPromociones_Load(object sender, System.EventArgs e)
        {
            // When bPromocion is false, the delivery date editor stays disabled.
            if (bPromocion == false)
              objZalvovexDateTimeEditorFechaEntrega.Enabled = false;
        }

        private void FormPromociones_Closed(object sender, EventArgs e)
        {
            // Releases the reference the promotion files module holds for this form, using the
            // form's Name as the key.
            Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name); 
        }

        /// <summary>
        /// Opens the image attachments for the promotion code in the header. This is allowed when
        /// that code exists in the main database or when bPromocion is true; otherwise a warning is
        /// shown and nothing opens. Both catch blocks log the exception and show the standard error
        /// message, so a failure here does not stop the form.
        /// </summary>
        private void objZalvovexButtonImagenesAdjuntas_Click(object sender, EventArgs e)
        {
            try
            {
                if (Promocio.Existe(objZalvovexTextEditorCodigoPromocion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) || bPromocion == true)
                {
                    FicherosAdjuntos.Promocion(objZalvovexTextEditorCodigoPromocion.Text.Trim(), TipoFichero.Imagen);
                }
                else
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Por favor introduzca un código de promoción válido"), Regionalizar.traducirTexto("Error"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Same check and error handling as the images button, but it opens attachments of type
        /// Otros instead of Imagen.
        /// </summary>
        private void objZalvovexButtonFicherosAdjuntos_Click(object sender, EventArgs e)
        {
            try
            {
                if (Promocio.Existe(objZalvovexTextEditorCodigoPromocion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) || bPromocion == true)
                {
                    FicherosAdjuntos.Promocion(objZalvovexTextEditorCodigoPromocion.Text.Trim(), TipoFichero.Otros);
                }
                else
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Por favor introduzca un código de promoción válido"), Regionalizar.traducirTexto("Error"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Setting an empty string removes the error icon that validation placed on this control,
        /// so it disappears as soon as the user edits the value. The other ValueChanged handlers
        /// below do the same for their own controls.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
        }

        private void objZalvovexTextEditorZona_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderZona.SetError(objZalvovexTextEditorZona, "");
        }

        private void objZalvovexTextEditorFase_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderFase.SetError(objZalvovexTextEditorFase, "");
        }

        private void objZalvovexTextEditorBanco_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
        }

        private void objZalvovexTextEditorAgencia_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
        }

        private void objZalvovexTextEditorPostalNotario_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderPostalNotario.SetError(objZalvovexTextEditorPostalNotario, "");
        }

        private void objZalvovexTextEditorPostalNotaria_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderPostalNotaria.SetError(objZalvovexTextEditorPostalNotaria, "");
        }

        private void objZalvovexTextEditorDomiciliacion_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDomiciliacion, "");
        }

        /// <summary>
        /// The grid handlers clear their error provider when editing starts, rather than on a value
        /// change.
        /// </summary>
        private void objZalvovexWinGridAquitectos_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderGridArquitectos.SetError(objZalvovexWinGridAquitectos, "");
        }

        private void objZalvovexWinGridResponsables_AfterEnterEditMode(object sender, EventArgs e)
        {
             objErrorProviderGridResponsable.SetError(objZalvovexWinGridResponsables, "");
        }

        private void objZalvovexWinGridFechaEntrega_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderGridFechaEntrega.SetError(objZalvovexWinGridFechaEntrega, "");
        }

        private void objZalvovexWinGridConstructivos_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderGridConstructivos.SetError(objZalvovexWinGridConstructivos, "");
        }

        private void objZalvovexWinGridSuperficies_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderGridSuperficies.SetError(objZalvovexWinGridSuperficies, "");
        }

        private void objZalvovexWinGridDireccionDefinitiva_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderGridDireccionDefinitiva.SetError(objZalvovexWinGridDireccionDefinitiva, "");
        }

        private void objZalvovexWinGridCaracterísticasPromocion_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Clears the error provider entry attached to the general characteristics grid.
            objErrorProviderGridCaracteristicasGen.SetError(objZalvovexWinGridCaracterísticasGenerales, "");
        }

        private void objZalvovexWinGridRestricciones_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderGridRestricciones.SetError(objZalvovexWinGridRestricciones, "");
        }

        /// <summary>
        /// When editing ends while the PROMGRUVEN cell is the active one, it reads the group
        /// description from GruposV_ for the typed code and writes it to COGRUDSC. The condition is
        /// built through the connection's TratarCadena helper rather than by joining the raw cell
        /// value into the SQL.
        /// </summary>
        private void objZalvovexWinGridRestricciones_AfterExitEditMode(object sender, EventArgs e)
        {
            if (objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMGRUVEN"].Activated)
            {
                Zalvovex.BasesDatos.BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

                string sCadSQL = "SELECT CoGruDsc FROM GruposV_ WHERE " + objBBDD.SQL.TratarCadena("CoGruCod", objZalvovexWinGridRestricciones.ActiveRow.Cells["PROMGRUVEN"].Value);
        
                objZalvovexWinGridRestricciones.ActiveRow.Cells["COGRUDSC"].Value = objBBDD.ExecuteString(sCadSQL);
            }
        }

        #endregion

        #region Eventos y metodos relacionados con las caracteristicas técnicas
        private void objZalvovexButtonNuevaTerminacion_Click(object sender, EventArgs e)
        {
            // Components belong to one termination, so the components grid is emptied before a new
            // termination row is started.
            objZalvovexGridSoloClassComponentes.VaciarGrid();//Vaciar el grid de componentes
            objZalvovexGridSoloClassTerminacion.CrearFilaVacia();
        }

        private void objZalvovexButtonNuevaExtra_Click(object sender, EventArgs e)
        {
            objZalvovexGridSoloClassExtras.CrearFilaVacia();
        }

        /// <summary>
        /// Adds a component to the selected termination after dealing with unsaved termination
        /// edits. On Yes, the terminations are saved first, the components of the selected
        /// termination are loaded, and an empty component row is added. On No, Cancel or None, no
        /// save happens and the component row is added without reloading components. In both paths,
        /// if several termination rows are selected, the last one wins, and with none selected a
        /// warning is shown instead.
        /// </summary>
        private void objZalvovexButtonNuevoComponente_Click(object sender, EventArgs e)
        {
            Boolean bTerminacionSelected = false;
            DialogResult iSalida = this.VerificarSiHayCambiosTerminacion(new System.ComponentModel.CancelEventArgs());
            if (iSalida == DialogResult.Yes)
            {
                try
                {
                    this.objZalvovexGridSoloClassTerminacion.Confirmar();
                    foreach (UltraGridRow ultraGridRow in objZalvovexWinGridTerminacion.Rows)
                    {
                        if (ultraGridRow.Selected)
                        {
                            // Stores the selection in the shared field, because the component
                            // AfterRowInsert handler reads iCodTerminacion to link the new row.
                            iCodTerminacion = Convert.ToInt64(ultraGridRow.Cells["CODIGOTERMINACION"].Value);
                            bTerminacionSelected = true;
                        }
                    }
                    if (bTerminacionSelected)
                    {
                        // Loads the components before adding the row, so the new component's code
                        // is numbered after that termination's existing components.
                        CargarComponentes(objZalvovexTextEditorCodigoPromocion.Text.Trim(), iCodTerminacion);                   
                        objZalvovexGridSoloClassComponentes.CrearFilaVacia();
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("Debe seleccionar una Terminacion para agregar componentes");
                    }
                }
                catch (BrariTorException ex)
                {
                    Log.LogException(ex);
                    LogicaNegocio.MensajeErrorEstandar(ex);
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                    LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
            else if ((iSalida == DialogResult.No) || (iSalida == DialogResult.Cancel) || (iSalida == DialogResult.None))
            {
                // The grid is refreshed, dropping unsaved termination edits, only for No or
                // Cancel, not for None.
                if (iSalida != DialogResult.None)
                {
                    this.objZalvovexGridSoloClassTerminacion.RefrescarGrid();
                }

                foreach (UltraGridRow ultraGridRow in objZalvovexWinGridTerminacion.Rows)
                {
                    if (ultraGridRow.Selected)
                    {
                        iCodTerminacion = Convert.ToInt64(ultraGridRow.Cells["CODIGOTERMINACION"].Value);
                        bTerminacionSelected = true;
                    }
                }
                if (bTerminacionSelected)
                {                   
                    objZalvovexGridSoloClassComponentes.CrearFilaVacia();
                }
                else
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("debe seleccionar una Terminacion para agregar componentes"), Regionalizar.traducirTexto("atencion"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Gives a newly inserted termination row the promotion code and the next termination code.
        /// The code is one more than the last non-null CODIGOTERMINACION in grid order, not the
        /// largest. For example, codes 1, 2, 5 give 6, codes 4, 2 give 3, and a grid whose only row
        /// is the new one gives 1. A failed conversion is logged and reported, and the code is left
        /// unset.
        /// </summary>
        private void objZalvovexWinGridTerminacion_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            objZalvovexWinGridTerminacion.ActiveRow.Cells["PROMCOD"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();

            Int32 iCodigo = 0;
            try
            {
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGridTerminacion.Rows)
                {
                    if (ultraGridRow.Cells["CODIGOTERMINACION"].Value != System.DBNull.Value)
                    {
                        iCodigo = Convert.ToInt32(ultraGridRow.Cells["CODIGOTERMINACION"].Text);
                    }
                }
                iCodigo += 1;
                objZalvovexWinGridTerminacion.ActiveRow.Cells["CODIGOTERMINACION"].Value = iCodigo;
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Links a newly inserted component to the promotion and to the termination held in
        /// iCodTerminacion. It then numbers it one past the last non-null CODIGOCOMPONENTE in the
        /// grid; for example, components 1 and 2 give 3. The rule depends on the grid holding only
        /// that termination's components, which the loading in the new-component handler provides.
        /// </summary>
        private void objZalvovexWinGridComponentes_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            objZalvovexWinGridComponentes.ActiveRow.Cells["PROMCOD"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
            objZalvovexWinGridComponentes.ActiveRow.Cells["CODIGOTERMINACION"].Value = iCodTerminacion;

            Int32 iCodigo = 0;
            try
            {
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGridComponentes.Rows)
                {
                    if (ultraGridRow.Cells["CODIGOCOMPONENTE"].Value != System.DBNull.Value)
                    {
                        iCodigo = Convert.ToInt32(ultraGridRow.Cells["CODIGOCOMPONENTE"].Text);
                    }
                }
                iCodigo += 1;
                objZalvovexWinGridComponentes.ActiveRow.Cells["CODIGOCOMPONENTE"].Value = iCodigo;
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// When the termination selection changes, it records the code of each selected row and
        /// reloads its components. Rows whose code is still DBNull are skipped, so the components
        /// grid keeps its current contents for them. With several rows selected, the last one
        /// determines both iCodTerminacion and the grid contents.
        /// </summary>
        private void objZalvovexWinGridTerminacion_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            foreach (UltraGridRow ultraGridRow in objZalvovexWinGridTerminacion.Rows)
            {
                if (ultraGridRow.Selected)
                {
                    if (ultraGridRow.Cells["CODIGOTERMINACION"].Value != System.DBNull.Value)
                    {
                        iCodTerminacion = Convert.ToInt64(ultraGridRow.Cells["CODIGOTERMINACION"].Value);
                        CargarComponentes(objZalvovexTextEditorCodigoPromocion.Text.Trim(), iCodTerminacion);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the promotion code and a zero price on a new extra row. It then numbers CODIGOEXTRA
        /// one past the last non-null code in grid order, for example 7 after rows numbered 3 and
        /// 7.
        /// </summary>
        private void objZalvovexWinGridExtras_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            objZalvovexWinGridExtras.ActiveRow.Cells["PROMCOD"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
            objZalvovexWinGridExtras.ActiveRow.Cells["PRECIO"].Value = 0;

            Int32 iCodigo = 0;
            try
            {
                foreach (UltraGridRow ultraGridRow in objZalvovexWinGridExtras.Rows)
                {
                    if (ultraGridRow.Cells["CODIGOEXTRA"].Value != System.DBNull.Value)
                    {
                        iCodigo = Convert.ToInt32(ultraGridRow.Cells["CODIGOEXTRA"].Text);
                    }
                }
                iCodigo += 1;
                objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value = iCodigo;
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        # endregion

        #region IScreenId Members

        /// <summary>
        /// Appends the screen identifier to the form title. The + operator converts the ScreenId
        /// object to text, so the title shows whatever its string form is.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("08", "0800007");
            this.Text += screenId;
        }

        # endregion

        /// <summary>
        /// Opens the community expense distribution dialog for the promotion in sPromocion. Any
        /// exception is shown in the shared exception dialog; it is not logged the way the other
        /// handlers log theirs.
        /// </summary>
        private void objZalvovexButtonDistribGastos_Click(object sender, EventArgs e)
        {
            try
            {
                FormDistribGastosComunitarios form = new FormDistribGastosComunitarios(sPromocion);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException formException = new Zalvovex.WinForms.Util.FormException(ex);
                formException.ShowDialog();
            }
        }          

    }
}
