/*
 * Event handlers for the reservation form: the buttons cancel or close it, open search and
 * breakdown dialogs, add grid rows and start the phase II and IV payment dialogs. The Leave,
 * ValueChanged and tab handlers keep the payment amounts in step and clear validation marks. They
 * share the form's fields: sCodigoEmpresa and iCodigoReserva identify the reservation in every
 * database call, sEstados and bFacturarSeñal decide whether cancelling may delete it, and
 * bFacturaAlFinal decides which phase gets the remaining amount. That remainder is price minus
 * entry minus mortgage, and it goes to either FII or FIV with the other set to zero.
 */
using ORATHOR.Comunicacion;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using SQLOrathor = VelvoRia.SQLOrathor;
using Tablas = VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Zalvovex.TiposDatos;
using Infragistics.Win.Misc;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    public partial class FormReservas : Form, IScreenId
    {
        #region Botones

        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            // The invoice number and series for this reservation's deposits are read before any
            // branching, both from the main connection.
            long nFFCodigo = SQLOrathor.Tablas.Sennales.NumeroFactura(sCodigoEmpresa, iCodigoReserva, BBDDOrathor.GetConexionPrincipal());
            string sFFSerie = SQLOrathor.Tablas.Sennales.SerieFactura(sCodigoEmpresa, iCodigoReserva, BBDDOrathor.GetConexionPrincipal());

            // Only when sEstados is "A" does this button delete anything; in any other state it
            // just closes the form and leaves the database untouched.
            if (sEstados == "A")
            {
                // Deleting goes ahead only when the number is 0 and the series is an empty string;
                // any other pair shows the associated-invoice warning instead.
                if (nFFCodigo == 0 && sFFSerie == "")
                {
                    // With bFacturarSeñal true, cancelling is refused with a warning even though
                    // no invoice number or series was found.
                    if (bFacturarSeñal == false)
                    {
                        DialogResult dr = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("se borrarán los datos de la reserva actual y se liberará el Producto", "¿desea borrar la reserva?"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            // CancelarReserva runs inside a transaction on the main connection,
                            // and the form closes only after the commit, so on failure it stays
                            // open. Both catch branches roll back, log and show the standard error
                            // in the same way.
                            BBDD objOrathor = BBDDOrathor.GetConexionPrincipal();
                            try
                            {
                                objOrathor.beginTransaction();
                                Tablas.Reservas.CancelarReserva(sCodigoEmpresa, iCodigoReserva, sCodigoProducto, objOrathor);
                                objOrathor.commitTransaction();
                                this.Close();
                            }
                            catch (BrariTorException gex)
                            {
                                objOrathor.rollbackTransaction();
                                Log.LogException(gex);
                                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(gex);
                            }
                            catch (Exception ex)
                            {
                                objOrathor.rollbackTransaction();
                                Log.LogException(ex);
                                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                            }
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("No se puede cancelar la reserva ya que existen facturas emitidas"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        return;
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("La Reserva no se puede borrar, porque tiene una Factura asociada"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    return;
                }
            }
            else
            {
                this.Close();
            }
        }

        private void objZalvovexButtonSalir_Click(object sender, EventArgs e)
        {
            // ComprobacionErrorSalir gates the exit; when it returns false the form stays open.
            if (ComprobacionErrorSalir())
            {                
                // Pending extras only produce a warning; the form closes either way.
                if (VerificarFacturasExtras() > 0)
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("existen extras a facturar"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    this.Close();
                    return;
                }
                this.Close();
            }
        }

        private void objZalvovexButtonBISeñal_Click(object sender, EventArgs e)
        {
            // A new deposit is calculated only when the active row has RESFASN set to "S". With no
            // active row, nothing is calculated.
            if (objZalvovexWinGridSeñales.ActiveRow != null && objZalvovexWinGridSeñales.ActiveRow.Cells["RESFASN"].Value.ToString().Equals("S"))
            {
                CalculoNuevaSeñal();
            }
        }      

        private void objZalvovexButtonBuscarPostal_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first row of the search result is used: columns 0, 1 and 2 fill the
                // postal code, its description and the numeric editor, and DatosPostal then fills
                // the rest. An empty result leaves the fields as they were.
                DataTable dt = Busquedas.CodigosPostales();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexTextEditorPostal.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionPostal.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                    objZalvovexNumericEditorPostal.Text = Convert.ToString(dt.Rows[0][2]).Trim();
                    DatosPostal();
                }
            }
            catch (BrariTorException gex)
            {
                Log.LogException(gex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(gex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        private void objZalvovexButtonNuevaLineaTitulares_Click(object sender, EventArgs e)
        {
            // Adds an empty row through the grid wrapper class; the row's values are entered in
            // the grid itself.
            objZalvovexGridClassTitulares.CrearFilaVacia();
        }

        private void objZalvovexButtonNuevaLineaSeñales_Click(object sender, EventArgs e)
        {
            // Same as for holders, but on the deposits grid wrapper.
            objZalvovexGridSoloClassSeñales.CrearFilaVacia();
        }

        private void objZalvovexButtonDesglosarImporteTraer_Click(object sender, EventArgs e)
        {
            // The VAT percentage is read from the text editor with Convert.ToInt64, so the editor
            // must hold a whole number. The deposit flag is the active row's RESFASN, or an empty
            // string when no row is active. The entry and deposit totals are passed as they stand,
            // so they reflect the last recalculation.
            ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormDesglosarImporteTraer(iCodigoReserva, Convert.ToInt64(objZalvovexTextEditorIvaPorcentaje.Text.Trim()), objZalvovexWinGridSeñales.ActiveRow == null ? string.Empty : Convert.ToString(objZalvovexWinGridSeñales.ActiveRow.Cells["RESFASN"].Value), objZalvovexCurrencyEditorImporteEntrada.Value, objZalvovexCurrencyEditorImporteSeñales.Value, sCodigoEmpresa).ShowDialog();
        }

        private void objZalvovexButtonDesglosarImporteHipoteca_Click(object sender, EventArgs e)
        {
             // Opens the mortgage breakdown modally with the mortgage amount and the same
             // whole-number VAT percentage.
             ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormDesglosarImporteHip(iCodigoReserva,objZalvovexCurrencyEditorImporteHipoteca.Value, Convert.ToInt64(objZalvovexTextEditorIvaPorcentaje.Text.Trim()), sCodigoEmpresa).ShowDialog();
        }

        private void objZalvovexButtonDesglosarImporteFII_Click(object sender, EventArgs e)
        {

            // Stale validation marks on the FII amount and on the payments tab are cleared before
            // the dialog is opened.
            objErrorProviderValidaImporte1.SetError(objZalvovexCurrencyEditorImporteFII, "");
            objErrorProviderTabFPagos.SetError(objLabel_Posicion, "");

            // A ReservaRenovacion result of 0 is treated as an unconfirmed reservation. The user
            // must agree, and ComprobacionErrorProvidersTab must pass, before Confirmar and
            // RefrescarColumnasGrid run and the dialog opens. Answering no, or failing validation,
            // opens nothing.
            if (SQLOrathor.Tablas.Res_Cabe.ReservaRenovacion(sCodigoEmpresa, iCodigoReserva, BBDDOrathor.GetConexionPrincipal()) == 0)
            {
                DialogResult dr = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La reserva aun no ha sido confirmada", "¿desea dar de alta una nueva reserva?"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                if (dr == DialogResult.Yes)
                {

                    if (ComprobacionErrorProvidersTab())
                    {
                        Confirmar();
                        RefrescarColumnasGrid();
                        ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormPagoFaseII(iCodigoReserva, 1, sCodigoEmpresa, Convert.ToInt64(objZalvovexTextEditorIvaPorcentaje.Text), sCodigoGrupo, sCodigoPromocion, objZalvovexCurrencyEditorImporteFII.Value, objZalvovexDateTimeEditorFecha.DateTime).ShowDialog();
                        return;
                    }
                }
            }
            else
            {
                // A non-zero result opens the phase II dialog straight away, with no confirmation
                // step.
                ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormPagoFaseII(iCodigoReserva, 1, sCodigoEmpresa, Convert.ToInt64(objZalvovexTextEditorIvaPorcentaje.Text), sCodigoGrupo, sCodigoPromocion, objZalvovexCurrencyEditorImporteFII.Value, objZalvovexDateTimeEditorFecha.DateTime).ShowDialog();            
            }
        }

        private void objZalvovexButtonDesglosarImporteFIV_Click(object sender, EventArgs e)
        {
            // Works like the FII button, but this dialog receives no VAT percentage and uses the
            // FIV amount.
            objErrorProviderValidaImporte2.SetError(objZalvovexCurrencyEditorImporteFIV, "");
            objErrorProviderTabFPagos.SetError(objLabel_Posicion, "");
            
            if (SQLOrathor.Tablas.Res_Cabe.ReservaRenovacion(sCodigoEmpresa, iCodigoReserva, BBDDOrathor.GetConexionPrincipal()) == 0)
            {
                DialogResult dr = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La reserva aun no ha sido confirmada", "¿desea dar de alta una nueva reserva?"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                if (dr == DialogResult.Yes)
                {
                   
                    if (ComprobacionErrorProvidersTab())
                    {
                        Confirmar();
                        RefrescarColumnasGrid();
                        ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormPagoFaseIV(iCodigoReserva, 1, sCodigoEmpresa, sCodigoGrupo, sCodigoPromocion, objZalvovexCurrencyEditorImporteFIV.Value, objZalvovexDateTimeEditorFecha.DateTime).ShowDialog();
                        return;
                    }
                }
            }
            else
            {
                ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormPagoFaseIV(iCodigoReserva, 1, sCodigoEmpresa, sCodigoGrupo, sCodigoPromocion, objZalvovexCurrencyEditorImporteFIV.Value, objZalvovexDateTimeEditorFecha.DateTime).ShowDialog();
            }
        }

        private void objZalvovexButtonNuevaLineaExtras_Click(object sender, EventArgs e)
        {
            // Adds an empty row to the extras grid through its wrapper class.
            objZalvovexGridSoloClassExtras.CrearFilaVacia();
        }

        private void objZalvovexButtonBuscarTerminacion_Click(object sender, EventArgs e)
        {
            try
            {
                // The finish search is filtered by the current promotion. From its first row,
                // column 1 gives the code and column 2 the description, and column 0 is not used.
                // The components grid is then reloaded for that code.
                DataTable dt = Busquedas.Terminaciones(sCodigoPromocion);
                if (dt.Rows.Count > 0)
                {
                    objZalvovexNumericEditorCodigoTerminacion.Value = Convert.ToInt64(dt.Rows[0][1]);
                    objZalvovexTextEditorDescripcionTerminacion.Text = Convert.ToString(dt.Rows[0][2]).Trim();
                    InicializarGridComponentes(sCodigoPromocion, Convert.ToInt32(objZalvovexNumericEditorCodigoTerminacion.Value));
                }
            }
            catch (BrariTorException gex)
            {
                Log.LogException(gex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(gex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion

        #region Leaves & ValueChanges

        private void objZalvovexTextEditorPostal_Leave(object sender, EventArgs e)
        {
            // An empty code clears the description, province and country. A code not found by
            // ExistePoblacion clears them too, but keeps the text the user typed.
            string sCodPostal = objZalvovexTextEditorPostal.Text;
            if (!sCodPostal.ToString().Equals(""))
            {
                if (SQLOrathor.Tablas.CPostale.ExistePoblacion(sCodPostal, BBDDOrathor.GetConexionPrincipal()))
                {
                    // When the code matches more than one record, a search filtered by that code
                    // lets the user choose one. Columns 3 and 4 of the chosen row are looked up to
                    // get the province name and the country description. A single match is filled
                    // in by DatosPostal.
                    if (SQLOrathor.Tablas.CPostale.VerificaRegistros(sCodPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        DataTable dt = Busquedas.CodigosPostales(sCodPostal);
                        if (dt.Rows.Count > 0)
                        {
                            objZalvovexTextEditorPostal.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                            objZalvovexTextEditorDescripcionPostal.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                            objZalvovexNumericEditorPostal.Text = Convert.ToString(dt.Rows[0][2]).Trim();
                            objZalvovexTextEditorProvincia.Text = SQLOrathor.Tablas.Provinci.Nombre(Convert.ToInt64(dt.Rows[0][3]), BBDDOrathor.GetConexionPrincipal());
                            objshmTextEditorPais.Text = SQLOrathor.Tablas.Pais.GetDescripcion(Convert.ToString(dt.Rows[0][4]), BBDDOrathor.GetConexionPrincipal());
                        }
                    }
                    else
                    {
                        DatosPostal();
                    }
                }
                else
                {
                    objZalvovexTextEditorDescripcionPostal.Text = string.Empty;
                    objZalvovexTextEditorProvincia.Text = string.Empty;
                    objshmTextEditorPais.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexTextEditorDescripcionPostal.Text = string.Empty;
                objZalvovexTextEditorProvincia.Text = string.Empty;
                objshmTextEditorPais.Text = string.Empty;
            }
        }

        private void objZalvovexCurrencyEditorImporteEntrada_Leave(object sender, EventArgs e)
        {
            // The minimum entry is the sale price times dPorcMinEntrada percent, rounded to 2
            // decimals. For example, a price of 150000 at 10 gives 15000.00. A lower entry marks
            // the error and returns focus to the editor, and the return skips every recalculation
            // below.
            decimal dImporte = Math.Round(objZalvovexCurrencyEditorPrecioVenta.Value * (dPorcMinEntrada / 100), 2);

            if (objZalvovexCurrencyEditorImporteEntrada.Value < dImporte)
            {
                objErrorProviderImporteEntrada.SetError(objZalvovexCurrencyEditorImporteEntrada, "La entrega mínima definida es " + dImporte);
                objZalvovexCurrencyEditorImporteEntrada.Focus();
                return;
            }

            // The amount still to bring is the entry minus the active deposit row only, not the
            // sum of all deposits; the tab change handler recomputes it from every row. An empty
            // RESIMP or no active row counts as zero.
            objZalvovexCurrencyEditorImporteTraer.Value = objZalvovexCurrencyEditorImporteEntrada.Value - (objZalvovexWinGridSeñales.ActiveRow == null || Convert.ToString(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value) == string.Empty ? 0 : (decimal)objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value);

            // The remainder goes to FII when bFacturaAlFinal is false and to FIV otherwise, with
            // the other set to 0. For example, a price of 150000 with an entry of 20000 and a
            // mortgage of 100000 puts 30000 in one phase. The tab change handler repeats this same
            // split.
            if (bFacturaAlFinal == false)
            {
                objZalvovexCurrencyEditorImporteFII.Value = objZalvovexCurrencyEditorPrecioVenta.Value - objZalvovexCurrencyEditorImporteEntrada.Value - objZalvovexCurrencyEditorImporteHipoteca.Value;
                objZalvovexCurrencyEditorImporteFIV.Value = 0;
            }
            else
            {
                objZalvovexCurrencyEditorImporteFII.Value = 0;
                objZalvovexCurrencyEditorImporteFIV.Value = objZalvovexCurrencyEditorPrecioVenta.Value - objZalvovexCurrencyEditorImporteEntrada.Value - objZalvovexCurrencyEditorImporteHipoteca.Value;
            }
        }

        private void objZalvovexTabControlReservas_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Amounts are recomputed only when the payments tab keyed "Fpago" is selected and a
            // deposit row is active; otherwise nothing changes.
            if (objZalvovexTabControlReservas.SelectedTab.Key.Equals("Fpago"))
            {
                if (objZalvovexWinGridSeñales.ActiveRow != null)
                {
                    // Only the active row is checked for a null RESIMP; when it is null the error
                    // is marked and the first tab is reselected, which blocks entry to the
                    // payments tab.
                    if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value == DBNull.Value)
                    {
                        objErrorProviderGridSeñales.SetError(objZalvovexWinGridSeñales, "La señal mínima definida es  " + dImporteSeñal);
                        objZalvovexTabControlReservas.Tabs[0].Selected = true;
                        return;
                    }
                    // Every deposit row is summed, and rows whose RESIMP prints empty count as 0.
                    // For example, deposits of 3000 and 2000 against an entry of 20000 give a
                    // deposit total of 5000 and 15000 still to bring.
                    decimal dImporteSenal = 0;
                    foreach (UltraGridRow ugrRow in objZalvovexWinGridSeñales.Rows)
                    {
                        dImporteSenal += ugrRow.Cells["RESIMP"].Value.ToString() == string.Empty ? 0 : (decimal)ugrRow.Cells["RESIMP"].Value;
                    }
                    objZalvovexCurrencyEditorImporteSeñales.Value = dImporteSenal;
                    objZalvovexCurrencyEditorImporteTraer.Value = objZalvovexCurrencyEditorImporteEntrada.Value - dImporteSenal;

                    if (bFacturaAlFinal == false)
                    {
                        objZalvovexCurrencyEditorImporteFII.Value = objZalvovexCurrencyEditorPrecioVenta.Value - objZalvovexCurrencyEditorImporteEntrada.Value - objZalvovexCurrencyEditorImporteHipoteca.Value;
                        objZalvovexCurrencyEditorImporteFIV.Value = 0;
                    }
                    else
                    {
                        objZalvovexCurrencyEditorImporteFII.Value = 0;
                        objZalvovexCurrencyEditorImporteFIV.Value = objZalvovexCurrencyEditorPrecioVenta.Value - objZalvovexCurrencyEditorImporteEntrada.Value - objZalvovexCurrencyEditorImporteHipoteca.Value;
                    }
                }
            }
        }
        private void objZalvovexNumericEditorCodigoTerminacion_Leave(object sender, EventArgs e)
        {
            // A null code clears the description and reloads the components grid with 0. A code
            // not found in Net08Terminaciones also clears the description, but the grid is still
            // reloaded with that code, so every path refreshes the components.
            if (objZalvovexNumericEditorCodigoTerminacion.Value != DBNull.Value)
            {
                if (Tablas.Net08Terminaciones.Existe(sCodigoPromocion, Convert.ToInt32(objZalvovexNumericEditorCodigoTerminacion.Value), BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorDescripcionTerminacion.Text = Tablas.Net08Terminaciones.Descripcion(sCodigoPromocion, Convert.ToInt32(objZalvovexNumericEditorCodigoTerminacion.Value), BBDDOrathor.GetConexionPrincipal());
                    InicializarGridComponentes(sCodigoPromocion, Convert.ToInt32(objZalvovexNumericEditorCodigoTerminacion.Value));
                }
                else
                {
                    objZalvovexTextEditorDescripcionTerminacion.Text = "";
                    InicializarGridComponentes(sCodigoPromocion, Convert.ToInt32(objZalvovexNumericEditorCodigoTerminacion.Value));
                }
            }
            else
            {
                objZalvovexTextEditorDescripcionTerminacion.Text = "";
                InicializarGridComponentes(sCodigoPromocion, 0);
            }

        }
        private void objZalvovexNumericEditorCodigoTerminacion_ValueChanged(object sender, EventArgs e)
        {
            // Editing the finish code removes both its own mark and the finishes tab's mark on
            // objLabel_Posicion, so earlier validation errors vanish once the user changes the
            // value.
            objErrorProviderTerminacion.SetError(objZalvovexNumericEditorCodigoTerminacion, "");
            objErrorProviderTabTerminaciones.SetError(objLabel_Posicion, "");
        }

        private void objZalvovexTextEditorPostal_ValueChanged(object sender, EventArgs e)
        {
            // Clears the postal code mark and the reservations tab mark as soon as the code
            // changes.
            objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
            objErrorProviderTabReservas.SetError(objLabel_Posicion, "");
        }

        private void objZalvovexDateTimeEditorFechaFin_ValueChanged(object sender, EventArgs e)
        {
            // Clears the end date mark and the reservations tab mark when the end date changes.
            objErrorProviderFechaFin.SetError(objZalvovexDateTimeEditorFechaFin, "");
            objErrorProviderTabReservas.SetError(objLabel_Posicion, "");
        }

        private void objZalvovexDateTimeEditorFecha_ValueChanged(object sender, EventArgs e)
        {
            // Clears the date mark and the payments tab mark when the date changes.
            objErrorProviderFecha.SetError(objZalvovexDateTimeEditorFecha, "");
            objErrorProviderTabFPagos.SetError(objLabel_Posicion, "");
        }

        private void objZalvovexCurrencyEditorImporteEntrada_ValueChanged(object sender, EventArgs e)
        {
            // Removes the minimum-entry error that Leave sets; Leave marks it again if the entry
            // is still below the minimum.
            objErrorProviderImporteEntrada.SetError(objZalvovexCurrencyEditorImporteEntrada, "");
            objErrorProviderTabFPagos.SetError(objLabel_Posicion, "");
        }

        #endregion
    }
}
