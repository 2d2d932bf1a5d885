
/*
 * Handles the tariffs, offer-prices and delivery-address grids of the third-party client form,
 * plus its attorney, retention-province and closing logic. The grids share one flow. The
 * comprobaciones… methods walk the grid rows, build one multi-line message, put it on the grid's
 * ErrorProvider and return false if anything was written. The cell-button handlers open a
 * Busquedas search and copy a column of its first returned row into the cell. Each grid then calls
 * RefrescarColumnasExternas on its helper so dependent columns follow the new value. Tab changes
 * and form closing both depend on the client already existing and on the header validations
 * passing.
 */
namespace ORATHOR.ModuloTerceros.Terceros
{
    #region Using directives

    using System;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using ORATHOR.LogicaDeNegocio;
    using ORATHOR.Comunicacion;
    using VelvoRia.SQLOrathor;
    using Zalvovex.Interfaces;
    using VelvoRia.SQLOrathor.Tablas;
    using Zalvovex.Interfaces.Util;
    using Infragistics.Win;
    using System.Windows.Forms;
    using VelvoRia.WinForms.Util;
    using BrariTor;
    using GarlaVan;
    using System.ComponentModel;
    using System.Data;
    using VelvoRia.WinForms;

    #endregion Using directives

    public partial class FormClientesTerceros : System.Windows.Forms.Form
    {
        #region Metodos Auxiliares


        #region OtrosMetodosAuxiliares

        #region ComprobacionErrorProvider

        /// <summary>
        /// Comprueba precios
        /// </summary>
        /// <returns>bool</returns>
        private bool comprobacionesErrorProviderPrecios()
        {
            #region VARIABLES

            // Collects text for every problem found in both passes; at the end any non-empty text
            // makes the method return false, so this string only grows during the run.
            string sMensajeError = "";
            // One-based row counter used in the messages: the first pass increments it once per
            // row before use, so the first grid row is reported as "Fila 1".
            int iNumeroFila = 0;

            // Counts the required-cell errors of the current row so the "Error en Fila" header is
            // written at most once by that check; it is reset at the start of every row.
            int iErroresPorFila = 0;

            string sCodigoEmresa = String.Empty;
            string sCodigoArticulo = String.Empty;

            int iNumeroRepeticion = 0;
            // Counts rows whose company and article match the current row's pair. The inner scan
            // also meets the row itself, so a count of 2 means exactly one other row shares the
            // pair.
            int iRepeticiones = 0;
            // Starts true. The first duplicate found sets it false, and that also stops the inner
            // scan for every later outer row. Only the first duplicated pair is therefore
            // reported.
            bool bPasa = true;

            #endregion VARIABLES

            // First pass: required cells, then database existence of the company and of the
            // article, row by row.
            foreach (UltraGridRow oRow in objZalvovexWinGridPreciosOferta.Rows)
            {
                iNumeroFila++;   
                iErroresPorFila = 0;    
                
                // A missing company or article writes the row header once, then one line per
                // missing value. Example: row 3 with both cells empty gives "Error en Fila 3"
                // followed by two error lines.
                if (oRow.Cells["CltArtEm"].Value == DBNull.Value || oRow.Cells["CltArtCod"].Value == DBNull.Value)
                {
                    iErroresPorFila++;
                    sMensajeError = sMensajeError + "Error en Fila " + Convert.ToString(iNumeroFila) + "\n";
                    if (oRow.Cells["CltArtEm"].Value == DBNull.Value)
                    {
                        sMensajeError = sMensajeError + "   Error : Debe introducir una empresa \n";
                    }
                    if (oRow.Cells["CltArtCod"].Value == DBNull.Value)
                    {
                        sMensajeError = sMensajeError + "Error : Debe introducir un artículo \n";
                    }
                }

                // The company check runs whenever a company is present, even if the article is
                // missing. It writes the header only if the required-cell check did not already
                // write one for this row.
                if (oRow.Cells["CLTARTEM"].Value != DBNull.Value)
                {
                    sCodigoEmresa = oRow.Cells["CLTARTEM"].Text;
                    // One database call per row through the principal connection; the cell's
                    // displayed Text is what gets checked.
                    if (!Empresa.Existe(
                            Convert.ToString(sCodigoEmresa),
                            BBDDOrathor.GetConexionPrincipal()))
                    {
                        if (iErroresPorFila == 0)
                        {
                            sMensajeError = sMensajeError + "Error en Fila " + Convert.ToString(iNumeroFila) + "\n";
                        }
                        sMensajeError = sMensajeError + "   Error : Código no existe \n";
                    }
                }

                // The article is only checked when both cells are filled, because its existence is
                // looked up within the given company.
                if (oRow.Cells["CLTARTEM"].Value != DBNull.Value && oRow.Cells["CLTARTCOD"].Value != DBNull.Value)
                {
                    sCodigoEmresa = oRow.Cells["CLTARTEM"].Text;
                    sCodigoArticulo = oRow.Cells["CLTARTCOD"].Text;
                    // GArticul.Existe takes the article code first and the company code second,
                    // both as displayed text.
                    if (!GArticul.Existe(
                            Convert.ToString(sCodigoArticulo),
                             Convert.ToString(sCodigoEmresa),
                            BBDDOrathor.GetConexionPrincipal()))
                    {
                        if (iErroresPorFila == 0)
                        {
                            sMensajeError = sMensajeError + "Error en Fila " + Convert.ToString(iNumeroFila) + "\n";
                        }
                        sMensajeError = sMensajeError + "   Error : Código no existe \n";
                    }
                }
            }

            // Second pass: a quadratic comparison of every row against every row. Trimming and
            // upper-casing make "a01 " and "A01" count as the same code.
            foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridPreciosOferta.Rows)
            {
                if (objUltraGridRow.Cells["CLTARTEM"].Value != DBNull.Value && objUltraGridRow.Cells["CLTARTCOD"].Value != DBNull.Value)
                {
                    sCodigoEmresa = objUltraGridRow.Cells["CLTARTEM"].Text;
                    sCodigoArticulo = objUltraGridRow.Cells["CLTARTCOD"].Text;
                    // After the first duplicate, bPasa is false and this block is skipped for all
                    // remaining rows. The rows are still visited, but no further messages are
                    // added.
                    if (bPasa)
                    {
                        foreach (UltraGridRow objUltraGridRow2 in objZalvovexWinGridPreciosOferta.Rows)
                        {
                            iNumeroFila++;
                            // Compares against every row, including the outer row itself; that
                            // self-match is why a single occurrence leaves the counter at 1.
                            if (objUltraGridRow2.Cells["CLTARTEM"].Text.ToUpper().Trim() == sCodigoEmresa.ToUpper().Trim()
                                && objUltraGridRow2.Cells["CLTARTCOD"].Text.ToUpper().Trim() == sCodigoArticulo.ToUpper().Trim())
                            {
                                iRepeticiones++;
                                if (iRepeticiones > 1)
                                {
                                    sMensajeError = sMensajeError + "   Fila nùmero" + iNumeroRepeticion + ":\n";
                                    sMensajeError = sMensajeError + "   Error: Registro Duplicado \n";
                                    bPasa = false;
                                }
                            }
                        }
                    }
                    // Resets the counters so each outer row's scan starts from zero.
                    iRepeticiones = 0;
                    iNumeroRepeticion = 0;
                }
            }

            // Any message, from either pass, puts the text on the grid's ErrorProvider and forces
            // false. An empty message clears the icon and keeps whatever bPasa the duplicate pass
            // left.
            if (!sMensajeError.Equals(""))
            {
                objErrorProviderGridPrecios.SetError(objZalvovexWinGridPreciosOferta, sMensajeError);
                bPasa = false;
            }
            else
            {
                // An empty string removes the error icon left by an earlier failed validation.
                objErrorProviderGridPrecios.SetError(objZalvovexWinGridPreciosOferta, "");
            }

            return bPasa;
        }

        #endregion ComprobacionErrorProvider

        #region ClicGridTarifa

        /// <summary>
        /// Maneja el evento ventana ayuda de los grids de tarifa
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic grid</param>
        private void objZalvovexWinGridTarifas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
                // Company column: opens the company search. When it returns rows, column 0 of the
                // first row, trimmed, becomes the cell value; an empty result leaves the cell
                // untouched.
                if (e.Cell.Column.Key.ToUpper().Equals("CLTTAREM"))
                {
                    DataTable dtDatosTarifa = Busquedas.Empresas();
                    if (dtDatosTarifa.Rows.Count > 0)
                    {
                        this.objZalvovexWinGridTarifas.Rows[e.Cell.Row.Index].Cells["CLTTAREM"].Value = Convert.ToString(dtDatosTarifa.Rows[0][0]).Trim();
                    }
                }


                // Tariff-code column: the search is filtered by the row's company, so a company
                // must be chosen first. Otherwise an information message is shown and the handler
                // returns before searching or refreshing.
                if (e.Cell.Column.Key.ToUpper().Equals("CLTTARCOD"))
                {
                    if (this.objZalvovexWinGridTarifas.Rows[e.Cell.Row.Index].Cells["CLTTAREM"].Text == string.Empty)
                    {
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Para adjuntar tarifas debe tener una empresa seleccionada", "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
                        return;
                    }

                    // The company cell's Value is converted to text and passed to TarifasEmpresa
                    // to restrict the choices.
                    DataTable dtDatosTarifa = Busquedas.TarifasEmpresa(Convert.ToString(this.objZalvovexWinGridTarifas.Rows[e.Cell.Row.Index].Cells["CLTTAREM"].Value));

                    if (dtDatosTarifa.Rows.Count > 0)
                    {
                        this.objZalvovexWinGridTarifas.Rows[e.Cell.Row.Index].Cells["CLTTARCOD"].Value = Convert.ToString(dtDatosTarifa.Rows[0][0]).Trim();
                    }

                    // Refreshes after every tariff search, whether or not a value was picked, so
                    // dependent columns match the current cell.
                    this.objZalvovexGridSoloClassTarifa1.RefrescarColumnasExternas();
                }
            }

        #endregion ClicGridTarifa

        #region ClickGridPrecio

        /// <summary>
        /// Maneja el evento ventana ayuda de los grids de precios
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic grid</param>
        private void objZalvovexWinGridPreciosOferta_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Same pattern as the tariffs grid: the company search fills the company cell from
            // column 0 of the first returned row.
            if (e.Cell.Column.Key.ToUpper().Equals("CLTARTEM"))
            {
                DataTable dtDatosTarifa = Busquedas.Empresas();
                if (dtDatosTarifa.Rows.Count > 0)
                {
                    this.objZalvovexWinGridPreciosOferta.Rows[e.Cell.Row.Index].Cells["CLTARTEM"].Value = Convert.ToString(dtDatosTarifa.Rows[0][0]).Trim();
                }
            }
            // Article search filtered by the row's company. Unlike the tariff search, it runs even
            // when the company cell is empty.
            if (e.Cell.Column.Key.ToUpper().Equals("CLTARTCOD"))
            {
                DataTable dtDatosTarifa = Busquedas.Articulos(Convert.ToString(this.objZalvovexWinGridPreciosOferta.Rows[e.Cell.Row.Index].Cells["CLTARTEM"].Value));
                if (dtDatosTarifa.Rows.Count > 0)
                {
                    this.objZalvovexWinGridPreciosOferta.Rows[e.Cell.Row.Index].Cells["CLTARTCOD"].Value = Convert.ToString(dtDatosTarifa.Rows[0][0]).Trim();
                }
                // Refreshes dependent columns after the article search, even when nothing was
                // selected.
                this.objZalvovexGridSoloClassTarifa2.RefrescarColumnasExternas();
            }
        }

        #endregion ClickGridPrecio

        #region AfterRowInsert

        /// <summary>
        /// Despues de insertar fila
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic grid</param>
        private void objZalvovexWinGridTarifas_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Copies the client code from the header editor into the active row's CltCod, so a new
            // tariff row belongs to the client on screen.
            this.objZalvovexWinGridTarifas.ActiveRow.Cells["CltCod"].Value = this.objZalvovexTextEditorCodigoCliente.Text;
        }

        #endregion AfterRowInsert

        #region Botones

        /// <summary>
        /// Boton nueva tarifa
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexButtonNuevaTarifa_Click(object sender, EventArgs e)
        {
            // Adds an empty row to the tariffs grid through its helper.
            this.objZalvovexGridSoloClassTarifa1.CrearFilaVacia();
        }

        /// <summary>
        /// Boton nuevo precio
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexButtonNuevaTarifa1_Click(object sender, EventArgs e)
        {
            // Despite the button's name, this acts on the helper of the offer-prices grid
            // (Tarifa2), not the tariffs grid.
            this.objZalvovexGridSoloClassTarifa2.CrearFilaVacia();
        }

        /// <summary>
        /// Despues de insertar fila
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic grid</param>
        private void objZalvovexWinGridPreciosOferta_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Same as for tariffs: the active row of the prices grid receives the current client
            // code.
            objZalvovexWinGridPreciosOferta.ActiveRow.Cells["CltCod"].Value = objZalvovexTextEditorCodigoCliente.Text;
        }
        #endregion Botones

        #region Grid

        /// <summary>
        /// Despues de salir del modo de edicion en la grid
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexWinGridPreciosOferta_AfterExitEditMode(object sender, EventArgs e)
        {
            // The conversion and Decimales call can throw. Both exception kinds are logged and
            // shown with the standard message, and the handler never rethrows, so editing
            // continues.
            try
            {
                String sPrecio = String.Empty;

                // Only prices above 99999999999999, the largest 14-digit number, are passed as
                // text to Decimales. For example, 123456789012345 (15 digits) is passed on, while
                // 12345 is not. A value too large for a long throws and ends in the catch blocks.
                if (objZalvovexWinGridPreciosOferta.ActiveRow.Cells["CLTARTPVP"].Value != DBNull.Value
                    && Convert.ToInt64(objZalvovexWinGridPreciosOferta.ActiveRow.Cells["CLTARTPVP"].Value) > 99999999999999)
                {
                    sPrecio = this.objZalvovexWinGridPreciosOferta.ActiveRow.Cells["CLTARTPVP"].Value.ToString();
                    Decimales(sPrecio);                    
                }

            }
            catch (BrariTorException oMenssage)
            {
                Log.LogException(oMenssage);
                LogicaNegocio.MensajeErrorEstandar(oMenssage);

            }
            catch (Exception oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }

        }

        /// <summary>
        /// Refreshes the tariff grid's dependent columns each time a cell is about to lose
        /// activation.
        /// </summary>
        private void objZalvovexWinGridTarifas_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            this.objZalvovexGridSoloClassTarifa1.RefrescarColumnasExternas();
        }

        /// <summary>
        /// Same refresh for the offer-prices grid before its active cell changes.
        /// </summary>
        private void objZalvovexWinGridPreciosOferta_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            this.objZalvovexGridSoloClassTarifa2.RefrescarColumnasExternas();
        }      
        #endregion Grid

        #region Tab Entrega

        #region ComprobacionErrorProvider

        /// <summary>
        /// Verifica direcciones de entrega
        /// </summary>
        /// <returns>bool</returns>
        private bool comprobacionesErrorProveiderEntrega()
        {

            #region VARIABLES

            // Same two-pass structure as the price validation, applied to the delivery-address
            // grid.
            string sMensajeError = "";
            int iNumeroFila = 0;

            int iErroresPorFila = 0;


            int iNumeroRepeticion = 0;
            int iRepeticiones = 0;

            // Holds the postal code text in the first pass and the delivery code in the second
            // pass.
            string sCodigoEntrega = string.Empty;

            // As in the price check: the first duplicate sets this false and stops duplicate scans
            // for later rows.
            bool bPasa = true;

            #endregion VARIABLES

            foreach (UltraGridRow orow in objZalvovexWinGridDireccionEntrega.Rows)
            {
                iNumeroFila++;
                iErroresPorFila = 0;
                

                // The delivery code is required by cell Value, but the postal code is required by
                // displayed Text. An empty Text in the postal column is therefore an error even if
                // the cell holds something.
                if (orow.Cells["CLTDICOD"].Value == DBNull.Value || orow.Cells["CODIGOPOSTAL"].Text == "")
                {
                    iErroresPorFila++;
                    sMensajeError = sMensajeError + "Error en Fila " + Convert.ToString(iNumeroFila) + "\n";
                    if (orow.Cells["CLTDICOD"].Value == DBNull.Value)
                    {
                        sMensajeError = sMensajeError + "   Error : Debe introducir un código \n";
                    }
                    if (orow.Cells["CODIGOPOSTAL"].Text == "")
                    {
                        sMensajeError = sMensajeError + "   Error : Debe introducir un código posltal \n";
                    }
                }


                // Any non-empty postal text is trimmed and looked up with
                // CPostale.ExistePoblacion. The header is written only when the required-cell
                // check found nothing in this row.
                if (orow.Cells["CODIGOPOSTAL"].Text != "")
                {
                    sCodigoEntrega = orow.Cells["CODIGOPOSTAL"].Text.Trim();
                    if (!CPostale.ExistePoblacion(
                            sCodigoEntrega,
                            BBDDOrathor.GetConexionPrincipal()))
                    {
                        if (iErroresPorFila == 0)
                        {
                            sMensajeError = sMensajeError + "Error en Fila " + Convert.ToString(iNumeroFila) + "\n";
                        }
                        sMensajeError = sMensajeError + "   Error : Código no existe \n";
                    }
                }
            }

            // Duplicates are judged only by the delivery code (CLTDICOD), compared trimmed and
            // case-insensitively; postal codes may repeat freely.
            foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridDireccionEntrega.Rows)
            {
                if (objUltraGridRow.Cells["CLTDICOD"].Value != DBNull.Value)
                {
                    sCodigoEntrega = objUltraGridRow.Cells["CLTDICOD"].Text;

                    if (bPasa)
                    {
                        foreach (UltraGridRow orowr in objZalvovexWinGridDireccionEntrega.Rows)
                        {
                            iNumeroFila++;
                            // Matches the outer row's own code too, so the counter reaches 2 only
                            // when another row shares it.
                            if (orowr.Cells["CLTDICOD"].Text.ToUpper().Trim() == sCodigoEntrega.ToUpper().Trim())
                            {
                                iRepeticiones++;
                                if (iRepeticiones > 1)
                                {
                                    sMensajeError = sMensajeError + "   Fila número" + iNumeroRepeticion + ":\n";
                                    sMensajeError = sMensajeError + "   Error : Registro Duplicado \n";
                                    bPasa = false;
                                }
                            }
                        }
                    }
                    iRepeticiones = 0;
                    iNumeroRepeticion = 0;
                }

            }

            // Any accumulated message fails the validation and shows on the delivery grid;
            // otherwise the grid's error icon is cleared.
            if (!sMensajeError.Equals(""))
            {
                objErrorProviderGridEntrega.SetError(objZalvovexWinGridDireccionEntrega, sMensajeError);
                bPasa = false;
            }
            else
            {
                objErrorProviderGridEntrega.SetError(objZalvovexWinGridDireccionEntrega, "");
            }

            return bPasa;
        }
        #endregion ComprobacionErrorProvider

        #region ClickGridEntrega

        /// <summary>
        /// Maneja evento de los grid de direcciones de entrega
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic grid</param>
        private void objZalvovexWinGridDireccionEntrega_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Postal-code search: column 2 of the first returned row goes into CLTDICPC, not into
            // the visible CODIGOPOSTAL cell. The refresh then recomputes the dependent columns
            // from that value.
            if (e.Cell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
            {
                DataTable dtDatosCPostal = Busquedas.CodigosPostales();
                if (dtDatosCPostal.Rows.Count > 0)
                {
                    this.objZalvovexWinGridDireccionEntrega.Rows[e.Cell.Row.Index].Cells["CLTDICPC"].Value = Convert.ToString(dtDatosCPostal.Rows[0][2]).Trim();
                }
                this.objZalvovexGridSoloClassEntrega.RefrescarColumnasExternas();
            }
        }

        #endregion ClickGridEntrega

        #region AfterRowInsert

        /// <summary>
        /// Despues de insertar fila
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic grid</param>
        private void objZalvovexWinGridDireccionEntrega_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // A new delivery address row gets the current client code in CltCod.
            this.objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CltCod"].Value = this.objZalvovexTextEditorCodigoCliente.Text;
        }
        #endregion AfterRowInsert

        #region Botones, BeforeCeldDeactivate

        /// <summary>
        /// Botón de direcciones de entrega
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic boton</param>
        private void objZalvovexButtonInsertarDireccion_Click(object sender, EventArgs e)
        {
            // Adds an empty row to the delivery grid through its helper.
            this.objZalvovexGridSoloClassEntrega.CrearFilaVacia();
        }

        /// <summary>
        /// Evento antes de que la celda activa de la grid de direcciones de entrega pierda el foco
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexWinGridDireccionEntrega_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // When the postal-code cell is left, this resolves the postal text into the CltDiCpC
            // value; cells in other columns are ignored.
            if (objZalvovexWinGridDireccionEntrega.ActiveCell.Column.Key.ToUpper().Equals("CODIGOPOSTAL"))
            {
                object codigoPostal;
                codigoPostal = objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CODIGOPOSTAL"].Text;
                
                // Nothing is done for empty text or a null cell value, so CltDiCpC keeps what it
                // had.
                if (!codigoPostal.ToString().Equals("") && objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CODIGOPOSTAL"].Value != DBNull.Value)
                {
                    if (CPostale.ExistePoblacion(codigoPostal.ToString(), BBDDOrathor.GetConexionPrincipal()))
                    {
                        // If the text matches more than one record, a search filtered by that text
                        // lets the user choose, and column 2 of the chosen row is stored.
                        if (CPostale.VerificaRegistros(codigoPostal.ToString(), BBDDOrathor.GetConexionPrincipal()) > 1)
                        {
                            DataTable dt = Busquedas.CodigosPostales(codigoPostal.ToString());
                            if (dt.Rows.Count > 0)
                            {
                                objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CltDiCpC"].Value = Convert.ToString(dt.Rows[0][2]).Trim();
                                this.objZalvovexGridSoloClassEntrega.RefrescarColumnasExternas();
                            }
                        }
                        else
                        {
                            // A single match is resolved directly through CPostale.CodigoPostal
                            // with the trimmed text.
                            objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CltDiCpC"].Value = CPostale.CodigoPostal(codigoPostal.ToString().Trim(), BBDDOrathor.GetConexionPrincipal());
                            this.objZalvovexGridSoloClassEntrega.RefrescarColumnasExternas();
                        }
                    }
                    else
                    {
                        // An unknown postal code stores 0, so CltDiCpC cannot keep a value from an
                        // earlier, different code.
                        objZalvovexWinGridDireccionEntrega.ActiveRow.Cells["CltDiCpC"].Value = 0;
                        this.objZalvovexGridSoloClassEntrega.RefrescarColumnasExternas();
                    }
                }
            }
        }
        #endregion Botones, BeforeCeldDeactivate

        #endregion Tab Entrega

        #region Tab Apoderado

        #region CodigoPostalPoblacion

        /// <summary>
        /// Verifica codigo postal apoderado
        /// </summary>
        /// <returns>bool</returns>
        private bool comprobacionesErrorProviderApoderado()
        {
            // Starts as passing; only a non-empty postal code other than "0" can make it fail.
            bool bPasa = true;

            string sCodigoPostal = objZalvovexTextEditorPostalApoderado.Text.Trim();
            // An empty field or "0" is treated as no postal code given, so it passes without a
            // database lookup.
            if (sCodigoPostal != "" && sCodigoPostal != "0")
            {
                if (sCodigoPostal != "" && CPostale.ExistePoblacion(
                        sCodigoPostal,
                        BBDDOrathor.GetConexionPrincipal()))
                {
                    // A known code clears both the population editor's error and the attorney tab
                    // label's error.
                    objErrorProviderPostalApoderado.SetError(this.objZalvovexTextEditor_PoblacionApoderado, "");
                    objErrorProviderTabApoderado.SetError(this.objLabel_Posicion, "");
                }
                else
                {
                    // An unknown code places the message on the population editor, not on the
                    // postal editor, and fails the check.
                    objErrorProviderPostalApoderado.SetError(this.objZalvovexTextEditor_PoblacionApoderado, "Código Postal no existe o no se ha ingresado correctamente");
                    bPasa = false;
                } return bPasa;

            }
            return bPasa;
        }

        /// <summary>
        /// Busca codigo postal
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexButton_BuscarPostalApoderado_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the postal search. Columns 0, 1 and 2 of the first returned row fill the
                // postal editor, the population editor and the second postal editor, and any
                // postal error is cleared.
                DataTable dtDatosCPostal = Busquedas.CodigosPostales();
                if (dtDatosCPostal.Rows.Count > 0)
                {
                    objZalvovexTextEditorPostalApoderado.Text = Convert.ToString(dtDatosCPostal.Rows[0][0]).Trim();
                    this.objZalvovexTextEditor_PoblacionApoderado.Text = Convert.ToString(dtDatosCPostal.Rows[0][1]).Trim();
                    this.objZalvovexTextEditor_PostalApoderado.Text = Convert.ToString(dtDatosCPostal.Rows[0][2]).Trim();
                    objErrorProviderPostalApoderado.SetError(this.objZalvovexTextEditor_PoblacionApoderado, "");
                }

            }
            catch (BrariTorException oMenssage)
            {
                Log.LogException(oMenssage);
                LogicaNegocio.MensajeErrorEstandar(oMenssage);

            }
            catch (Exception oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }

        }

        /// <summary>
        /// Evento de cambio de valor en el campo postal apoderado
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento valor cambiado</param>
        private void objZalvovexTextEditorPostalApoderado_ValueChanged(object sender, EventArgs e)
        {
            // Editing the postal code clears the old error at once;
            // comprobacionesErrorProviderApoderado sets it again only if the value is still wrong.
            objErrorProviderPostalApoderado.SetError(this.objZalvovexTextEditor_PoblacionApoderado, "");
        }

        /// <summary>
        /// Evento de perdida de foco del control postal apoderado
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento</param>
        private void objZalvovexTextEditorPostalApoderado_Leave(object sender, EventArgs e)
        {
            // Uses the same resolution as the delivery grid, but on the three attorney editors
            // instead of a grid cell.
            String codigoPostal = objZalvovexTextEditorPostalApoderado.Text;

            if (!codigoPostal.ToString().Equals(""))
            {
                if (CPostale.ExistePoblacion(codigoPostal, BBDDOrathor.GetConexionPrincipal()))
                {
                    // With several matching records, a filtered search lets the user pick. Its
                    // columns 0, 1 and 2 then overwrite the postal, population and second postal
                    // editors.
                    if (CPostale.VerificaRegistros(codigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        DataTable dt = Busquedas.CodigosPostales(codigoPostal);
                        if (dt.Rows.Count > 0)
                        {
                            objZalvovexTextEditorPostalApoderado.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                            this.objZalvovexTextEditor_PoblacionApoderado.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                            this.objZalvovexTextEditor_PostalApoderado.Text = Convert.ToString(dt.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {
                        // A single match leaves the refilling of the linked fields to
                        // ActualizarCamposExternosClientes.
                        ActualizarCamposExternosClientes();
                    }
                }
                else
                {
                    // An unknown code empties the population text so no stale town stays shown.
                    this.objZalvovexTextEditor_PoblacionApoderado.Text = "";
                }
            }
            else
            {
                // An empty postal code also empties the population text.
                this.objZalvovexTextEditor_PoblacionApoderado.Text = "";
            }

        }
        #endregion

        #region Resto datos tab
        /// <summary>
        /// Carga evento de form
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento</param>
        private void FormClientesTerceros_Load(object sender, EventArgs e)
        {
            // On load, an already filled DNI is checked at once through ComprobarNif.
            if (!this.objZalvovexTextEditorDni.Text.Equals(""))
            {
                ComprobarNif(this.objZalvovexTextEditorDni.Text);
            }
        }
        /// <summary>
        /// Evento KeyDown
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento tecla presionada</param>
        private void FormClientesTerceros_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Key values 13 and 9 are Enter and Tab; either one refreshes the header by its key.
            if (e.KeyValue == 13 | e.KeyValue == 9)
            {
                objClassCabeceraClientes.RefrescarPorClave();
            }

        }

        private void FormClientesTerceros_Closing(object sender, CancelEventArgs e)
        {
            // VerificarSiHayCambios receives the closing arguments, and its answer decides whether
            // to save, cancel or close.
            DialogResult dlResul = VerificarSiHayCambios(e);
            if (dlResul == DialogResult.Yes)
            {
                // Saves only when comprobacionErrorTab returns 8. After ConfirmarCambios, the
                // header moves on with Siguiente; any other result brings the form back and
                // cancels the close.
                if (comprobacionErrorTab() == 8)
                {
                    ConfirmarCambios();
                    this.objClassCabeceraClientes.Siguiente();
                }
                else
                {
                    this.Activate();
                    e.Cancel = true;
                }
            }
            else if (dlResul == DialogResult.Cancel)
            {
                // Cancel keeps the form open. Any other answer, such as No, lets the close go
                // ahead without saving.
                this.Activate();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Cierre del formulario
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento</param>
        private void FormClientesTerceros_Closed(object sender, EventArgs e)
        {
            // After closing, the form's reference is released under its Name.
            ORATHOR.Comunicacion.ModuloTerceros.Terceros.LiberarReferencia(base.Name);
        }

        /// <summary>
        /// Evento de cambiar de tab
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento tab</param>
        private void objZalvovexTabControlProductos_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // Leaving a tab is only allowed once the client exists: code "0" or a code not
                // found in TeCli blocks it. A non-numeric code makes Convert.ToInt64 throw, which
                // ends in the catch blocks.
                if (objZalvovexTextEditor_Codigo.Text.Equals("0") || !TeCli.Existe(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal()))
                {
                    // Selecting the first tab below can raise this event again. The flag sends
                    // that nested call to the else branch instead of asking the question twice.
                    if (!this.bCambioTab)
                    {
                        this.bCambioTab = true;

                        // Returns to the first tab and focuses the DNI before asking whether to
                        // confirm the new client.
                        this.objZalvovexTabControlProductos.Tabs[0].Selected = true;
                        this.objZalvovexTextEditorDni.Focus();
                        DialogResult dlresult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
                            "El Cliente aun no esta creado, si esta usted creándolo por primera vez primero debera Confirmar ¿Desea Confirmar ahora?",
                            "Información:",
                            ZalvovexMessageBox.ZalvovexButtons.SiNo,
                            ZalvovexMessageBox.ZalvovexIcon.Informacion);

                        // Confirms only if the user answers Yes and the header validation passes.
                        // The client code is read after Confirmar to initialise the secondary
                        // tabs, then the read-only header and external fields are filled.
                        if (dlresult.Equals(DialogResult.Yes) && comprobacionesErrorProvider())
                        {
                            this.objClassCabeceraClientes.Confirmar();
                            InitializeTabsSecundarias((Convert.ToInt64(objZalvovexTextEditor_Codigo.Text)));
                            llenarCabeceraLectura();
                            ActualizarCamposExternos();
                        }
                    }
                    else
                    {
                        // Nested or repeated call: rechecks a filled DNI and clears the flag, so
                        // the next blocked tab change asks again.
                        if (!this.objZalvovexTextEditorDni.Text.Equals(""))
                        {
                            ComprobarNif(this.objZalvovexTextEditorDni.Text);
                        }
                        this.bCambioTab = false;
                    }
                }
            }
            catch (BrariTorException oMenssage)
            {
                Log.LogException(oMenssage);
                LogicaNegocio.MensajeErrorEstandar(oMenssage);
            }
            catch (Exception oException)
            {
                Log.LogException(oException);
                LogicaNegocio.MensajeErrorEstandar(oException);
            }


        }

        /// <summary>
        /// Cambio de estado de iva activado
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexCheckEditorIva_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag keeps "S" when checked and "N" when not; the other check editors below
            // follow the same rule.
            if (objZalvovexCheckEditorIva.Checked)
            {
                objZalvovexCheckEditorIva.Tag = "S";
            }
            else
            {
                objZalvovexCheckEditorIva.Tag = "N";
            }
        }

        /// <summary>
        /// Cambio de estado de recargo activado
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexCheckEditorRecargo_CheckedChanged(object sender, EventArgs e)
        {
            // Surcharge option: Tag becomes "S" or "N" to match Checked.
            if (objZalvovexCheckEditorRecargo.Checked)
            {
                objZalvovexCheckEditorRecargo.Tag = "S";
            }
            else
            {
                objZalvovexCheckEditorRecargo.Tag = "N";
            }
        }

        /// <summary>
        /// Cambio de estado de factura en serie activado
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexCheckEditorFactura_CheckedChanged(object sender, EventArgs e)
        {
            // Series invoice option: Tag becomes "S" or "N" to match Checked.
            if (objZalvovexCheckEditorFactura.Checked)
            {
                objZalvovexCheckEditorFactura.Tag = "S";
            }
            else
            {
                objZalvovexCheckEditorFactura.Tag = "N";
            }
        }

        /// <summary>
        /// Cambio de estado de aceptacion de efecto activado
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexCheckEditorAceptacionEfecto_CheckedChanged(object sender, EventArgs e)
        {
            // Effect acceptance option: Tag becomes "S" or "N" to match Checked.
            if (objZalvovexCheckEditorAceptacionEfecto.Checked)
            {
                objZalvovexCheckEditorAceptacionEfecto.Tag = "S";
            }
            else
            {
                objZalvovexCheckEditorAceptacionEfecto.Tag = "N";
            }
        }

        /// <summary>
        /// Cambio de estado de seguro de ventas activado
        /// </summary>
        /// <param name="sender">objeto disparador</param>
        /// <param name="e">evento clic</param>
        private void objZalvovexCheckEditorSeguroVenta_CheckedChanged(object sender, EventArgs e)
        {
            // Sales insurance option: Tag becomes "S" or "N" to match Checked.
            if (objZalvovexCheckEditorSeguroVenta.Checked)
            {
                objZalvovexCheckEditorSeguroVenta.Tag = "S";
            }
            else
            {
                objZalvovexCheckEditorSeguroVenta.Tag = "N";
            }
        }

        #region Validación provincia retencion

        /// <summary>
        /// On leaving the retention province, a non-empty value refreshes the linked account
        /// fields, while an empty one clears the province description.
        /// </summary>
        private void objZalvovexNumericEditor_ProvinciaRetencion_Leave(object sender, EventArgs e)
        {
            string provincia = objZalvovexNumericEditor_ProvinciaRetencion.Text;
            if (!provincia.Equals(""))
            {
                ActualizarCamposExternosCuentas();

            }
            else
            {
                objZalvovexTextEditor_DescripcionProvincia.Text = "";
            }
        }

        private void objZalvovexNumericEditor_ProvinciaRetencion_ValueChanged(object sender, EventArgs e)
        {
            // Any change clears the province error shown on the description editor until it is
            // validated again.
            this.objErrorProviderRetProvincia.SetError(this.objZalvovexTextEditor_DescripcionProvincia, "");
        }
        #endregion

        /// <summary>
        /// Establece el identificador de pantalla
        /// </summary>
        public void setScreenId()
        {
            // Builds a ScreenId from the two codes and appends its string form to the current
            // title; the title is extended, not replaced.
            ScreenId idPantalla = new ScreenId("03", "0300024");
            this.Text = this.Text + idPantalla;
        }
        #endregion
        #endregion Tab Apoderado
        #endregion OtrosMetodosAuxiliares

        #endregion Metodos Auxiliares
    }
}
