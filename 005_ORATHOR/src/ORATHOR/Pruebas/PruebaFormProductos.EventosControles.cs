/*
 * Event handlers for a product form. They copy selected general characteristics from a source grid
 * into the product's own characteristics grid and remove them again. They also open the
 * free-amounts dialog, fill the town and numeric postal fields from the typed postal code, and
 * reserve the product in a transaction before opening the form that matches the operation type.
 * Most handlers key off the product code text box, and several read form-level flags and codes
 * (bNuevoRegistro, bContratado, sCodigoVendedor, sCodigoGrupo).
 */
using System;

using System.Data;
using Local = ORATHOR;

using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;
using static VelvoRia.LogicaNegocio.Enumerados;
using ORATHOR.Comunicacion;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Zalvovex.Interfaces;




using ORATHOR.ModuloPromotora.ModuloReservas.Reservas;
namespace ORATHOR.Pruebas
{
    /// <summary>
    /// Descripción breve de PruebaFormProductos
    /// </summary>
    public partial class PruebaFormProductos : Zalvovex.Interfaces.ZalvovexFormPersonalizable
    {
        #region Locales

        #region Funciones


        /// <summary>
        /// Copies every selected row of the source grid into the product grid, skipping codes
        /// already present there. First it asks VerificarSiHayCambiosCaracteristicas about pending
        /// changes. On Yes, pending source edits are confirmed before copying. On No or None, rows
        /// are copied as they are. Any other result copies nothing. Example: source rows 5 and 7
        /// selected, product grid already holding 5, adds only 7.
        /// </summary>
        private void zalvovexButtonBajarUno_Click(object sender, System.EventArgs e)
        {
            long lCodigo;
            string stDescrip;
            // Counts how many product-grid rows already carry the current code. It is reset to 0
            // after each selected row, so one row's matches never block the next.
            int cont = 0;

            System.Windows.Forms.DialogResult dlgResult = VerificarSiHayCambiosCaracteristicas(new System.ComponentModel.CancelEventArgs());

            if (dlgResult == System.Windows.Forms.DialogResult.Yes)
            {
                objZalvovexGridSoloClassCaracateristicas1.Confirmar();
            
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in objZalvovexWinGridCaracterísticasGenerales1.Rows)
                {
                    if (row.Selected == true)
                    {
                        lCodigo = Convert.ToInt64(row.Cells["ProductoCaracteristicasGenCod"].Value);
                        stDescrip = Convert.ToString(row.Cells["Descripcion"].Value);

                        // When the product grid is empty there is nothing to compare against, so
                        // the else branch adds the row directly.
                        if (objZalvovexWinGridCaracterísticasGenerales2.Rows.Count > 0)
                        {
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row1 in objZalvovexWinGridCaracterísticasGenerales2.Rows)
                            {
                                if (Convert.ToInt64(row1.Cells["ProductoCaracteristicasGenCod"].Value) == lCodigo)
                                {
                                    cont++;
                                }
                            }

                            if (cont == 0)
                            {
                                // The next three lines write through ActiveRow, so they rely on
                                // CrearFilaVacia leaving the new empty row active. The product
                                // code is trimmed before being stored in ProdCod.
                                objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                                objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = objZalvovexTextEditorCodigoProducto.Text.Trim();
                                objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = lCodigo;
                                objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = stDescrip;
                            }

                            cont = 0;
                        }
                        else
                        {
                            objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                            objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = objZalvovexTextEditorCodigoProducto.Text.Trim();
                            objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = lCodigo;
                            objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = stDescrip;
                        }
                    }
                }
            }
            else if (dlgResult == System.Windows.Forms.DialogResult.No || dlgResult == System.Windows.Forms.DialogResult.None)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in objZalvovexWinGridCaracterísticasGenerales1.Rows)
                {
                    if (row.Selected == true)
                    {
                        // A selected source row with no code refreshes the source grid and leaves
                        // the handler. Selected rows after it are not processed, while rows
                        // handled before it stay copied.
                        if (row.Cells["ProductoCaracteristicasGenCod"].Value == System.DBNull.Value)
                        {
                            objZalvovexGridSoloClassCaracateristicas1.RefrescarGrid();
                            return;
                        }

                        lCodigo = Convert.ToInt64(row.Cells["ProductoCaracteristicasGenCod"].Value);
                        stDescrip = Convert.ToString(row.Cells["Descripcion"].Value);

                        if (objZalvovexWinGridCaracterísticasGenerales2.Rows.Count > 0)
                        {
                            // Same duplicate scan as the Yes branch: the code is added only if no
                            // product-grid row already has it.
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row1 in objZalvovexWinGridCaracterísticasGenerales2.Rows)
                            {
                                if (Convert.ToInt64(row1.Cells["ProductoCaracteristicasGenCod"].Value) == lCodigo)
                                {
                                    cont++;
                                }
                            }

                            if (cont == 0)
                            {
                                objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                                objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = objZalvovexTextEditorCodigoProducto.Text.Trim();
                                objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = lCodigo;
                                objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = stDescrip;
                            }

                            cont = 0;
                        }
                        else
                        {
                            objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                            objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = objZalvovexTextEditorCodigoProducto.Text.Trim();
                            objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = lCodigo;
                            objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = stDescrip;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Deletes the selected characteristics from the product grid. The false argument together
        /// with the BeforeRowsDeleted handler means the user sees no confirmation.
        /// </summary>
        private void zalvovexButtonSubirUno_Click(object sender, System.EventArgs e)
        {
            objZalvovexWinGridCaracterísticasGenerales2.DeleteSelectedRows(false);
        }


        /// <summary>
        /// Removes every characteristic from the product grid in one step, regardless of selection.
        /// </summary>
        private void zalvovexButtonSubirTodos_Click(object sender, System.EventArgs e)
        {
            objZalvovexGridSoloClassCaracateristicas2.VaciarGrid();
        }

        private void objZalvovexButtonImportesLibres_Click(object sender, System.EventArgs e)
        {
            // The free-amounts dialog opens only for a product code that exists in the main
            // database, or for a record still being created. After the modal dialog closes, the
            // sale price is recalculated so it reflects any amounts entered there.
            if (VelvoRia.SQLOrathor.Tablas.Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text, Comunicacion.BBDDOrathor.GetConexionPrincipal()) || bNuevoRegistro)
            {
                Comunicacion.ModuloPromotora.Ficheros.getFormProductosImportesLibres(objZalvovexTextEditorCodigoProducto.Text, bContratado).ShowDialog();
                CalcularPrecioVenta();
            }
            else
            {
                // Both the message and its caption go through Regionalizar.traducirTexto before
                // display.
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Por favor introduzca un código de producto válido"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Error"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.error);
            }
        }

      


        private void objZalvovexWinGridCaracterísticasGenerales2_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own delete prompt, so deletions triggered from the buttons
            // happen silently.
            e.DisplayPromptMsg = false;
        }


        private void objZalvovexWinGridCaracterísticasGenerales1_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            // Clears any characteristic error shown on the source grid as soon as the user starts
            // editing it.
            objErrorProviderCaracteristicaGen.SetError(objZalvovexWinGridCaracterísticasGenerales1, "");
        }



        /// <summary>
        /// Resolves the typed postal code when the field loses focus. An empty code, or one with no
        /// matching town, clears the town text and sets the numeric postal editor to 0. A known
        /// code with more than one record takes the first row of the table from
        /// Busquedas.CodigosPostales: column 0 goes to the postal text, column 1 to the town and
        /// column 2 to the numeric code. Otherwise ActualizarCamposExternosInmovilizado fills the
        /// fields.
        /// </summary>
        private void objZalvovexTextEditorPostal_Leave(object sender, System.EventArgs e)
        {

            string Postal = objZalvovexTextEditorPostal.Text;
            // Only an exactly empty string counts as empty. Text is not trimmed, so spaces alone
            // still go through the database lookup.
            if (!Postal.ToString().Equals(""))// si no es vacio
            {

                if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(Postal ,   Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    if (VelvoRia.SQLOrathor.Tablas.CPostale.VerificaRegistros(Postal,   Comunicacion.BBDDOrathor.GetConexionPrincipal()) > 1)
                    {

                        System.Data.DataTable dt = Local.Busquedas.CodigosPostales(Postal);
                        // If the lookup returns no rows, all three fields keep their current
                        // values.
                        if (dt.Rows.Count > 0)
                        {
                            objZalvovexTextEditorPostal.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                            objZalvovexTextEditorPoblacionProducto.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                            objZalvovexNumericEditorCodigoPostalProducto.Text = Convert.ToString(dt.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {
                        ActualizarCamposExternosInmovilizado();
                    }
                    return;
                }
                else
                {
                    objZalvovexTextEditorPoblacionProducto.Text = string.Empty;
                    objZalvovexNumericEditorCodigoPostalProducto.Value = 0;
                    return;
                }

            }
            else
            {
                objZalvovexTextEditorPoblacionProducto.Text = string.Empty;
                objZalvovexNumericEditorCodigoPostalProducto.Value = 0;
            }
          

        }

        /// <summary>
        /// Any change to the postal text clears its error marker, so a stale validation message
        /// does not stay visible while typing.
        /// </summary>
        private void objZalvovexTextEditorPostal_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
        }

        /// <summary>
        /// Reserves the product only when EstadoReserva returns true for the trimmed code;
        /// otherwise it tells the user the product is already reserved. The promotion's company
        /// code is read before the transaction and is passed both to ReservarProducto and to the
        /// form opened afterwards.
        /// </summary>
        private void objshmButtonReservar_Click(object sender, System.EventArgs e)
        {
            if (VelvoRia.SQLOrathor.Tablas.Producto.EstadoReserva(objZalvovexTextEditorCodigoProducto.Text.Trim(),   Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                string codigoE = VelvoRia.SQLOrathor.Tablas.Promocio.Empresa(objZalvovexTextEditorCodigoPromocion.Text.Trim(), Comunicacion.BBDDOrathor.GetConexionPrincipal());
                try
                {

                   // Reservation runs in its own transaction on the main connection. On any
                   // exception it is rolled back and the error is shown.
                   Comunicacion.BBDDOrathor.GetConexionPrincipal().beginTransaction();
                    VelvoRia.SQLOrathor.Tablas.Producto.ReservarProducto(objZalvovexTextEditorCodigoProducto.Text.Trim(), codigoE,   Comunicacion.BBDDOrathor.GetConexionPrincipal());
                   Comunicacion.BBDDOrathor.GetConexionPrincipal().commitTransaction();


                }
                catch (Exception ex)
                {
                   // After rollback the exception is shown in a FormException window. The return
                   // means no reservation form opens for a failed reservation.
                   Comunicacion.BBDDOrathor.GetConexionPrincipal().rollbackTransaction();
                   new FormException(ex).Show();
                   return;
                }

                // Operation type and reservation code are read only after the reservation
                // committed.
                string operacion = VelvoRia.SQLOrathor.Tablas.Producto.VentaAlquiler(objZalvovexTextEditorCodigoProducto.Text.Trim(),   Comunicacion.BBDDOrathor.GetConexionPrincipal());
                // This reservation code is handed to whichever reservation form opens next,
                // linking that form to the row just reserved.
                long cod = VelvoRia.SQLOrathor.Tablas.Producto.CodReserva(objZalvovexTextEditorCodigoProducto.Text.Trim(),   Comunicacion.BBDDOrathor.GetConexionPrincipal());

                // Any operation string other than the three cases falls through with no form and
                // no message.
                switch (operacion)
                {
                    case "VentaOAlquiler":
                        // When the product allows both sale and rental, a modal
                        // type-of-reservation form opens with the reservation, product, company,
                        // seller and group codes.
                        Comunicacion.ModuloPromotora.Ficheros.getFormTipoReserva(cod, objZalvovexTextEditorCodigoProducto.Text.Trim(), codigoE , sCodigoVendedor , sCodigoGrupo).ShowDialog();
                        break;
                    case "Venta":
                        // A sale opens the reservations form directly in mode TipoAccion.A,
                        // passing the same codes as the both-option case.
                        FormReservas frmReservas = Comunicacion.ModuloPromotora.Reservas.getFormReservas(cod, objZalvovexTextEditorCodigoProducto.Text.Trim(), codigoE, sCodigoVendedor, sCodigoGrupo, TipoAccion.A);
                        frmReservas.ShowDialog();
                        break;
                    case "Alquiler":
                        // For rental the product stays reserved, but only an informational message
                        // is shown.
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Opción aún no implementada");
                        break;
                }
            }
            else
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("El producto ya esta reservado");
            }
        }

        private void objZalvovexComboEditorCategoriaProducto_ValueChanged(object sender, System.EventArgs e)
        {
        
        }

        #endregion

        private void PruebaFormProductos_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {           
            // Passes this form's Name to Ficheros.liberarReferencia on every close. The handler
            // never sets e.Cancel, so closing always proceeds.
            Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
        }
        #endregion
    }
}
