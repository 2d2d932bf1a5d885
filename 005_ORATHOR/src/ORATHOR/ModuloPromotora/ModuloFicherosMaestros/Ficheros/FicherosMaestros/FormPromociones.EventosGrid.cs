/*
 * Handles the promotion form's events. Grid row inserts stamp the new row with the trimmed
 * promotion code from the header editor. Leaving a postal-code editor or grid cell looks the code
 * up through CPostale and Busquedas and fills the linked town and numeric postal fields. More than
 * one matching record takes the first row of a Busquedas table, a single match gets its values
 * from CPostale directly, and an unknown code clears the town or stores 0 in the grid. Closing
 * checks for pending changes and may save or cancel, and the Closed handler releases the form's
 * reference by its Name.
 */
namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zalvovex.BasesDatos;
    using Infragistics.Win.UltraWinGrid;
    using Zalvovex.WinForms.Util;
    using WelriTor;
    using System.Data;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.WinForms.Util;
    using Infragistics.Win;
    using ORATHOR.Comunicacion;
    using ORATHOR.LogicaDeNegocio;
    using GarlaVan;
    using BrariTor;
    using Zalvovex.Interfaces;

    public partial class FormPromociones : Form, IScreenId
    {

        /// <summary>
        /// Writes into the grid's ActiveRow: the header's promotion code, plus a ContOSup value
        /// from ProdSC.Secuencial computed for that same trimmed code on the main connection.
        /// </summary>
        private void objZalvovexWinGridSuperficies_AfterRowInsert(object sender, RowEventArgs e)
        {
            objZalvovexWinGridSuperficies.ActiveRow.Cells["PromCod"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
            objZalvovexWinGridSuperficies.ActiveRow.Cells["ContOSup"].Value = ProdSC.Secuencial(objZalvovexTextEditorCodigoPromocion.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Fills the numeric postal code and town for both the notary and the notary-office pairs
        /// from their text postal editors, then the bank description. Each town lookup parses the
        /// numeric editor text written by the statement just before it, so the two statements of a
        /// pair must stay in that order.
        /// </summary>
        private void ActualizarCamposExternosNotaria()
        {
            //Se actualizan  
            objZalvovexNumericEditorPostalNotario.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorPostalNotario.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
            objZalvovexTextEditorNotarioPoblacion.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostalNotario.Text), BBDDOrathor.GetConexionPrincipal());
            // Both the notary and the notary-office pairs are refreshed together, along with the
            // bank description.
            objZalvovexNumericEditorPostalNotaria.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorPostalNotaria.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
            objZalvovexTextEditorPoblacionNotaria.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostalNotaria.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionDomiciliacion.Text = Domicili.Descripcion(objZalvovexTextEditorDomiciliacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Empty text or an unknown code clears the town. More than one matching record copies the
        /// first search row. Any other known code calls ActualizarCamposExternosNotaria, which also
        /// rewrites the notary-office fields and the bank description.
        /// </summary>
        private void objZalvovexTextEditorPostalNotario_Leave(object sender, EventArgs e)
        {
            string codigoPostal = objZalvovexTextEditorPostalNotario.Text;

            // Equals("") matches only the empty string, so whitespace-only text still goes on to
            // the database lookups.
            if (!codigoPostal.Equals(""))
            {
                //Si existe población
                if (CPostale.ExistePoblacion(codigoPostal, BBDDOrathor.GetConexionPrincipal()))
                {
                    if (CPostale.VerificaRegistros(codigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        // Only the first row is used: column 0 goes to the text postal editor,
                        // column 1 to the town and column 2 to the numeric postal editor. An empty
                        // table leaves all three fields unchanged.
                        DataTable dt = Busquedas.CodigosPostales(codigoPostal);
                        if (dt.Rows.Count > 0)
                        {
                            //Se actualizan  
                            objZalvovexTextEditorPostalNotario.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                            objZalvovexTextEditorNotarioPoblacion.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                            objZalvovexNumericEditorPostalNotario.Text = Convert.ToString(dt.Rows[0][2]).Trim();

                        }
                    }
                    else
                    {

                        //Se actualizan referencias externas.               
                        ActualizarCamposExternosNotaria();

                    }
                }
                //En caso de no existir población
                else
                {
                    objZalvovexTextEditorNotarioPoblacion.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexTextEditorNotarioPoblacion.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same flow as the notary handler, but the single-match branch refreshes only the
        /// notary-office pair inline, leaving the notary fields and the bank description as they
        /// are.
        /// </summary>
        private void objZalvovexTextEditorPostalNotaria_Leave(object sender, EventArgs e)
        {
            string codigoPostal = objZalvovexTextEditorPostalNotaria.Text;

            if (!codigoPostal.Equals(""))
            {
                //Si existe población
                if (CPostale.ExistePoblacion(codigoPostal, BBDDOrathor.GetConexionPrincipal()))
                {
                    if (CPostale.VerificaRegistros(codigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        DataTable dt = Busquedas.CodigosPostales(codigoPostal);
                        if (dt.Rows.Count > 0)
                        {
                            //Se actualizan  
                            objZalvovexTextEditorPostalNotaria.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                            objZalvovexTextEditorPoblacionNotaria.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                            objZalvovexNumericEditorPostalNotaria.Text = Convert.ToString(dt.Rows[0][2]).Trim();

                        }
                    }
                    else
                    {

                        //Se actualizan referencias externas.               
                        objZalvovexNumericEditorPostalNotaria.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorPostalNotaria.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
                        // The town is read from the numeric code written on the previous line, so
                        // these two lines cannot be swapped.
                        objZalvovexTextEditorPoblacionNotaria.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostalNotaria.Text), BBDDOrathor.GetConexionPrincipal());

                    }
                }
                //En caso de no existir población
                else
                {
                    objZalvovexTextEditorPoblacionNotaria.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexTextEditorPoblacionNotaria.Text = string.Empty;
            }
        }

        /// <summary>
        /// Runs the lookup only for non-empty text; otherwise the description is blanked rather
        /// than queried.
        /// </summary>
        private void objZalvovexTextEditorDomiciliacion_Leave(object sender, EventArgs e)
        {
            //Actualizar campos externos.
            if (!objZalvovexTextEditorDomiciliacion.Text.Equals(""))
            {
                // Refreshes only the bank description.
                objZalvovexTextEditorDescripcionDomiciliacion.Text = Domicili.Descripcion(objZalvovexTextEditorDomiciliacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                objZalvovexTextEditorDescripcionDomiciliacion.Text = string.Empty;
            }

        }

        /// <summary>
        /// TrimEnd strips only trailing spaces from the code. The definitive-address grid is
        /// reloaded and its external columns refreshed only when PromPorN reports true.
        /// </summary>
        private void objZalvovexButtonGenerarPortales_Click(object sender, EventArgs e)
        {
            try
            {
                //Control e inicializaciones.
                BBDD conexion = BBDDOrathor.GetConexionPrincipal();
                //Generar portales.
                if (PromPorN.GenerarRegistrosPromPorN(
                    objZalvovexTextEditorCodigoPromocion.Text.TrimEnd(),
                    conexion))
                {
                    objZalvovexGridSoloClassDireccionDefinitiva.RefrescarGrid();
                    objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
                }
            }
            catch (BrariTorException ex)
            {
                // Both catch blocks log and show the standard error. The BrariTorException clause
                // must come before the general Exception clause, because C# rejects a specific
                // catch placed after a general one.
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
        /// Gives the newly inserted definitive-address row the header's trimmed promotion code.
        /// </summary>
        private void objZalvovexWinGridDireccionDefinitiva_AfterRowInsert(object sender, RowEventArgs e)
        {
            objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["PromCod"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
        }

        /// <summary>
        /// The column key is compared after ToUpper, so any casing of CODIGOPOSTAL matches. The
        /// no-argument search is used, and column 2 of its first row is written to PromPCp of the
        /// clicked row. External columns are refreshed even when the table is empty.
        /// </summary>
        private void objZalvovexWinGridDireccionDefinitiva_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
            {

                DataTable dt = Busquedas.CodigosPostales();
                if (dt.Rows.Count > 0)
                {
                    //Se actualizan  
                    objZalvovexWinGridDireccionDefinitiva.Rows[e.Cell.Row.Index].Cells["PromPCp"].Value = Convert.ToString(dt.Rows[0][2]).Trim();
                }

                objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
            }
        }

        /// <summary>
        /// Resolves the CODIGOPOSTAL text to a PromPCp value before the cell loses focus. Several
        /// matches take column 2 of the first search row, one match takes CPostale.CodigoPostal,
        /// and no match stores 0. Each branch then refreshes the external columns. e.Cancel is
        /// never set here, so deactivation always proceeds.
        /// </summary>
        private void objZalvovexWinGridDireccionDefinitiva_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (objZalvovexWinGridDireccionDefinitiva.ActiveCell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
            {

                string codigoPostal = objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["CODIGOPOSTAL"].Text;

                // Needs both non-empty display text and a non-DBNull value; if either check fails,
                // PromPCp keeps its previous value.
                if (!codigoPostal.Equals("") && objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["CODIGOPOSTAL"].Value != DBNull.Value)
                {
                    //Si existe población
                    if (CPostale.ExistePoblacion(codigoPostal, BBDDOrathor.GetConexionPrincipal()))
                    {
                        if (CPostale.VerificaRegistros(codigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                        {
                            DataTable dt = Busquedas.CodigosPostales(codigoPostal);
                            if (dt.Rows.Count > 0)
                            {
                                objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["PromPCp"].Value = Convert.ToString(dt.Rows[0][2]).Trim();
                                objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
                            }
                        }
                        else
                        {
                            //Se actualizan referencias externas.               
                            objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["PromPCp"].Value = CPostale.CodigoPostal(codigoPostal.Trim(), BBDDOrathor.GetConexionPrincipal());
                            objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
                        }
                    }
                    //En caso de no existir población
                    else
                    {
                        // A code with no matching town stores 0 in PromPCp rather than leaving the
                        // old value.
                        objZalvovexWinGridDireccionDefinitiva.ActiveRow.Cells["PromPCp"].Value = 0;
                        objZalvovexGridSoloClassDireccionDefinitiva.RefrescarColumnasExternas();
                    }
                }
            }
        }

        /// <summary>
        /// Adds a blank row to the delivery-date grid through its wrapper's CrearFilaVacia.
        /// </summary>
        void objZalvovexButtonNuevaLineaFechaEntrega_Click(object sender, EventArgs e)
        {
            objZalvovexGridSoloClassFechaEntrega.CrearFilaVacia();
        }

        /// <summary>
        /// Adds a blank row to the constructive grid through its wrapper's CrearFilaVacia.
        /// </summary>
        void objZalvovexButtonNuevaLineaConstructivo_Click(object sender, EventArgs e)
        {
            objZalvovexGridSoloClassConstructivos.CrearFilaVacia();
        }

        /// <summary>
        /// Stamps the new delivery-date row with the header's trimmed promotion code.
        /// </summary>
        void objZalvovexWinGridFechaEntrega_AfterRowInsert(object sender, RowEventArgs e)
        {

            objZalvovexWinGridFechaEntrega.ActiveRow.Cells["PromCod"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
        }

        /// <summary>
        /// Stamps the new constructive row with the header's trimmed promotion code.
        /// </summary>
        void objZalvovexWinGridConstructivos_AfterRowInsert(object sender, RowEventArgs e)
        {
            objZalvovexWinGridConstructivos.ActiveRow.Cells["PromCod"].Value = objZalvovexTextEditorCodigoPromocion.Text.Trim();
        }

        /// <summary>
        /// VerificarSiHayCambios receives e, so it can affect the close itself. On Yes, changes are
        /// saved only when comprobacionErrorTab returns 6; any other value reactivates the form and
        /// cancels the close. Cancel also keeps the form open. Any other answer leaves e.Cancel as
        /// VerificarSiHayCambios set it.
        /// </summary>
        void FormPromociones_Closing(object sender, CancelEventArgs e)
        {
            DialogResult dr = VerificarSiHayCambios(e);
            if (dr == DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 6)
                {
                    // ConfirmaCambios runs before objClassCabecera.Siguiente, so the header
                    // advances only after the changes are confirmed.
                    ConfirmaCambios();
                    objClassCabecera.Siguiente();
                }
                else
                {
                    Activate();
                    e.Cancel = true;
                }
            }
            if (dr == DialogResult.Cancel)
            {
                Activate();
                e.Cancel = true;
            }
        }

        void FormPromociones_Closed(object sender, EventArgs e)
        {
            // Releases this form's entry in ModuloPromotora.Ficheros, keyed by the form's Name,
            // once the window has closed.
            ORATHOR.Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
        }

        /// <summary>
        /// When bPromocion is false, the delivery-date editor is disabled at load; otherwise its
        /// Enabled state is left as designed.
        /// </summary>
        void FormPromociones_Load(object sender, EventArgs e)
        {
            //Habilitar desde Gestión de Estado NO
            if (!bPromocion)
            {
                objZalvovexDateTimeEditorFechaEntrega.Enabled = false;
            }
        }

        #region Map Screen ID
        /// <summary>
        /// Appends the screen identifier to the window caption with +=, so the existing title is
        /// kept and each call appends the identifier again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("08", "0800004");
            this.Text += screenId;
        }
        #endregion

    }
}
