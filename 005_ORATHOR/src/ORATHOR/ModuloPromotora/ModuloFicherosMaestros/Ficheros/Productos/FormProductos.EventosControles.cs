/*
 * Handles the events of the product maintenance form. These events enable the garage size fields,
 * copy general characteristics from a source grid (grid 1) into the product's grid (grid 2), and
 * clear validation errors as fields change. They also resolve a typed postal code into town
 * fields, reserve the product inside a database transaction, and open the promotion, free amounts,
 * rent price and quotation dialogs. Each characteristic grid has a helper object (the
 * ...Caracateristicas1 and ...Caracateristicas2 fields) that creates, confirms, refreshes or
 * empties its rows. The copy handlers write new grid 2 values through that grid's active row. Most
 * database calls here use the main connection from GetConexionPrincipal, and getCore lazily
 * creates one core kept in objCore.
 */
#region Using
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using WelriTor;
using BrariTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Promotora.Ficheros.Productos;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using static VelvoRia.LogicaNegocio.Enumerados;
using ORATHOR.ModuloPromotora.ModuloReservas.Reservas;


#endregion


namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    public partial class FormProductos : Form,IScreenId
    {

        #region métodos auxiliares
        #region "Métodos Auxiliares del GARAGE"

        /// <summary>
        /// Switches the length, width and garage surface editors together, so all three are either
        /// editable or locked at once; no other control is touched.
        /// </summary>
        private void HabilitarCamposGarage(bool bHabilitados)
        {
            if (bHabilitados)
            {
                this.objZalvovexNumericEditorLargo.Enabled = true;
                this.objZalvovexNumericEditorAncho.Enabled = true;
                this.objZalvovexNumericEditorSuperficieGarajeM2.Enabled = true;
            
            }
            else
            {
                this.objZalvovexNumericEditorLargo.Enabled = false;
                this.objZalvovexNumericEditorAncho.Enabled = false;
                this.objZalvovexNumericEditorSuperficieGarajeM2.Enabled = false;

            }
        }


        #endregion
        #endregion

        #region "Controles"
        #region zalvovexButtonVerPromocion_Click
        /// <summary>
        /// Handles the Click event of the objZalvovexButtonVerPromocion control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void objZalvovexButtonVerPromocion_Click(object sender, EventArgs e)
        {
            // Opens the promotion form for the code currently shown in the promotion editor with
            // Show rather than ShowDialog, so this form stays usable while it is open.
            ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormPromocionesM(true, true, objZalvovexTextEditorCodigoPromocion.Text).Show();
        }
        #endregion

        #region objZalvovexButtonNuevaCaracteristica_Click
        /// <summary>
        /// Handles the Click event of the objZalvovexButtonNuevaCaracteristica control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void objZalvovexButtonNuevaCaracteristica_Click(object sender, EventArgs e)
        {
            // Adds a blank row to the source characteristics grid through its helper, ready for
            // the user to type a new characteristic.
            objZalvovexGridSoloClassCaracateristicas1.CrearFilaVacia();
        }
        #endregion

        #region zalvovexButtonBajarTodos_Click
        /// <summary>
        /// Handles the Click event of the zalvovexButtonBajarTodos control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void zalvovexButtonBajarTodos_Click(object sender, EventArgs e)
        {
            // Copies every row of grid 1 into grid 2, skipping codes grid 2 already holds. For
            // example, with source codes 3 and 5 and grid 2 already holding 5, only one row is
            // added, carrying the product code, 3 and its description.
            Int64 codigo = 0;
            string Descripcion;
            int contador = 0;

            // Checks for pending characteristic edits first. A Yes, No or None result carries on
            // with the copy; any other result, such as Cancel, leaves both grids untouched.
            DialogResult result = VerificarSiHayCambiosCaracteristicas(new System.ComponentModel.CancelEventArgs());

            if (result == DialogResult.Yes)
            {
                // Commits grid 1's pending edits so the cells read below hold confirmed values.
                objZalvovexGridSoloClassCaracateristicas1.Confirmar();

                foreach (UltraGridRow row in objZalvovexWinGridCaracterísticasGenerales1.Rows)
                {


                    // An empty code cell becomes 0, so a row without a code is copied with code 0
                    // and is matched against grid 2 rows whose code converts to 0.
                    codigo = row.Cells["ProductoCaracteristicasGenCod"].Value.ToString() == string.Empty ? 0 : System.Convert.ToInt64(row.Cells["ProductoCaracteristicasGenCod"].Value);
                    Descripcion = System.Convert.ToString(row.Cells["Descripcion"].Value.ToString());
                    // With grid 2 empty there is nothing to compare against, so the else branch
                    // adds the row directly.
                    if (this.objZalvovexWinGridCaracterísticasGenerales2.Rows.Count > 0)
                    {
                        foreach (UltraGridRow row2 in this.objZalvovexWinGridCaracterísticasGenerales2.Rows)
                        {
                            // contador counts how many grid 2 rows already carry the current
                            // source code; any count above zero blocks the copy.
                            if (System.Convert.ToInt64(row2.Cells["ProductoCaracteristicasGenCod"].Value) == codigo)
                            {
                                contador++;
                            }
                        }

                        if (contador == 0)
                        {
                            // The values are written through ActiveRow, which relies on
                            // CrearFilaVacia leaving the new row active. ProdCod takes the trimmed
                            // product code from the editor.
                            this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = codigo;
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = Descripcion;
                        }
                        // Reset so the next source row starts its count from zero.
                        contador = 0;
                    }
                    else
                    {
                        this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = codigo;
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = Descripcion;
                    }

                }
            }
            else if (result == DialogResult.No || result == DialogResult.None)
            {
                // Same copy as the Yes branch, and grid 1 is confirmed here as well before its
                // rows are read.
                objZalvovexGridSoloClassCaracateristicas1.Confirmar();

                foreach (UltraGridRow row in objZalvovexWinGridCaracterísticasGenerales1.Rows)
                {


                    codigo = row.Cells["ProductoCaracteristicasGenCod"].Value.ToString() == string.Empty ? 0 : System.Convert.ToInt64(row.Cells["ProductoCaracteristicasGenCod"].Value);
                    Descripcion = System.Convert.ToString(row.Cells["Descripcion"].Value.ToString());
                    if (this.objZalvovexWinGridCaracterísticasGenerales2.Rows.Count > 0)
                    {
                        foreach (UltraGridRow row2 in this.objZalvovexWinGridCaracterísticasGenerales2.Rows)
                        {
                            if (System.Convert.ToInt64(row2.Cells["ProductoCaracteristicasGenCod"].Value) == codigo)
                            {
                                contador++;
                            }
                        }

                        if (contador == 0)
                        {
                            this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = codigo;
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = Descripcion;
                        }
                        contador = 0;
                    }
                    else
                    {
                        this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = codigo;
                        this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = Descripcion;
                    }


                }

            }

        }
        #endregion



        #region zalvovexButtonBajarUno_Click
        /// <summary>
        /// Handles the Click event of the zalvovexButtonBajarUno control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void zalvovexButtonBajarUno_Click(object sender, EventArgs e)
        {
            // Copies only the selected rows of grid 1 into grid 2, using the same duplicate check
            // by characteristic code as the copy-all handler.
            Int64 codigo = 0;
            string Descripcion;
            int contador = 0;

            DialogResult result = VerificarSiHayCambiosCaracteristicas(new System.ComponentModel.CancelEventArgs());

            if (result == DialogResult.Yes)
            {
                // In the Yes branch the source grid is confirmed before its rows are read.
                objZalvovexGridSoloClassCaracateristicas1.Confirmar();
                foreach (UltraGridRow row in objZalvovexWinGridCaracterísticasGenerales1.Rows)
                {
                    // Unselected rows are skipped entirely.
                    if (row.Selected == true)
                    {
                        codigo = row.Cells["ProductoCaracteristicasGenCod"].Value.ToString() == string.Empty ? 0 : System.Convert.ToInt64(row.Cells["ProductoCaracteristicasGenCod"].Value);
                        Descripcion = System.Convert.ToString(row.Cells["Descripcion"].Value.ToString());

                        if (this.objZalvovexWinGridCaracterísticasGenerales2.Rows.Count > 0)
                        {
                            foreach (UltraGridRow row2 in this.objZalvovexWinGridCaracterísticasGenerales2.Rows)
                            {
                                if (System.Convert.ToInt64(row2.Cells["ProductoCaracteristicasGenCod"].Value) == codigo)
                                {
                                    contador++;
                                }
                            }

                            if (contador == 0)
                            {
                                this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                                this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                                this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = codigo;
                                this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = Descripcion;
                            }
                            contador = 0;
                        }
                        else
                        {
                            this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = codigo;
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = Descripcion;
                        }
                    }
                }
            }
            else if (result == DialogResult.No || result == DialogResult.None)
            {

                // In this branch grid 1 is not confirmed before reading, and the null check below
                // handles a selected row that still has no code.
                foreach (UltraGridRow row in objZalvovexWinGridCaracterísticasGenerales1.Rows)
                {
                    if (row.Selected == true)
                    {
                        // A selected row whose code is null stops the whole copy. Grid 1 is
                        // refreshed and the method returns, so rows copied before it stay in grid
                        // 2 and selected rows after it are not copied.
                        if (row.Cells["ProductoCaracteristicasGenCod"].Value == System.DBNull.Value)
                        {
                            objZalvovexGridSoloClassCaracateristicas1.RefrescarGrid();
                            return;
                        }
                        codigo = row.Cells["ProductoCaracteristicasGenCod"].Value.ToString() == string.Empty ? 0 : System.Convert.ToInt64(row.Cells["ProductoCaracteristicasGenCod"].Value);
                        Descripcion = System.Convert.ToString(row.Cells["Descripcion"].Value.ToString());

                        if (this.objZalvovexWinGridCaracterísticasGenerales2.Rows.Count > 0)
                        {
                            foreach (UltraGridRow row2 in this.objZalvovexWinGridCaracterísticasGenerales2.Rows)
                            {
                                if (System.Convert.ToInt64(row2.Cells["ProductoCaracteristicasGenCod"].Value) == codigo)
                                {
                                    contador++;
                                }
                            }

                            if (contador == 0)
                            {
                                this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                                this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                                this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = codigo;
                                this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = Descripcion;
                            }
                            // Reset per selected row, as in the copy-all handler.
                            contador = 0;
                        }
                        else
                        {
                            this.objZalvovexGridSoloClassCaracateristicas2.CrearFilaVacia();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProdCod"].Value = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["ProductoCaracteristicasGenCod"].Value = codigo;
                            this.objZalvovexWinGridCaracterísticasGenerales2.ActiveRow.Cells["Descripcion"].Value = Descripcion;
                        }
                    }
                }
            }

        }
        #endregion

        #region zalvovexButtonSubirUno_Click
        /// <summary>
        /// Handles the Click event of the zalvovexButtonSubirUno control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void zalvovexButtonSubirUno_Click(object sender, EventArgs e)
        {
            // Removes the selected rows from grid 2. Passing false, together with the
            // BeforeRowsDeleted handler, keeps the grid from asking for confirmation.
            objZalvovexWinGridCaracterísticasGenerales2.DeleteSelectedRows(false);
        }
        #endregion

        #region zalvovexButtonSubirTodos_Click
        /// <summary>
        /// Handles the Click event of the zalvovexButtonSubirTodos control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void zalvovexButtonSubirTodos_Click(object sender, EventArgs e)
        {
            // Removes every row from grid 2 through its helper.
            objZalvovexGridSoloClassCaracateristicas2.VaciarGrid();
        }
        #endregion

        #region objZalvovexButtonImportesLibres_Click
        /// <summary>
        /// Handles the Click event of the objZalvovexButtonImportesLibres control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void objZalvovexButtonImportesLibres_Click(object sender, EventArgs e)
        {
            // The free amounts dialog opens only for a code already stored in the database or for
            // a record being created; otherwise an error message is shown and nothing else
            // happens.
            if (Producto.isCodigoProductoEnBBDD(this.objZalvovexTextEditorCodigoProducto.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) || this.bNuevoRegistro == true)
            {
                // Modal dialog that is also told whether the product is contracted. The sale price
                // is recalculated after it closes, so the form reflects any amounts changed there.
                ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormProductosImportesLibres(this.objZalvovexTextEditorCodigoProducto.Text, 
                                            this.bContratado).ShowDialog();
                CalcularPrecioVenta();
            }
            else
            {

                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Por favor introduzca un código de producto válido"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
            }
        }
        #endregion





        #region objZalvovexWinGridCaracterísticasGenerales2_BeforeRowsDeleted
        private void objZalvovexWinGridCaracterísticasGenerales2_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's own delete prompt for grid 2, so deletions from the remove
            // handlers happen without a dialog.
            e.DisplayPromptMsg = false;
        }
        #endregion


        #region objZalvovexWinGridCaracterísticasGenerales1_AfterEnterEditMode
        private void objZalvovexWinGridCaracterísticasGenerales1_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Clears the characteristic error on grid 1 as soon as a cell enters edit mode;
            // setting an empty string removes an ErrorProvider message.
            this.objErrorProviderCaracteristicaGen.SetError(this.objZalvovexWinGridCaracterísticasGenerales1,
                    "");
        }
        #endregion

        #region objZalvovexTextEditorPostal_Leave
        private void objZalvovexTextEditorPostal_Leave(object sender, EventArgs e)
        {
            // Resolves the typed postal code when the editor loses focus. An empty code, or one
            // with no town in the database, clears the town and sets the numeric postal editor to
            // 0.
            string postal = this.objZalvovexTextEditorPostal.Text;

            if (!postal.ToString().Equals(""))
            {
                if (CPostale.ExistePoblacion(postal, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    // With more than one record for the code, the lookup supplies the values:
                    // column 0 of its first row goes back into the postal editor, column 1 into
                    // the town and column 2 into the numeric postal editor. Otherwise
                    // ActualizarCamposExternosInmovilizado fills the fields.
                    if (CPostale.VerificaRegistros(postal, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        DataTable pobla = Busquedas.CodigosPostales(postal);

                        // An empty lookup result leaves all fields as they were.
                        if (pobla.Rows.Count > 0)
                        {
                            this.objZalvovexTextEditorPostal.Text = System.Convert.ToString(pobla.Rows[0][0]).Trim();

                            this.objZalvovexTextEditorPoblacionProducto.Text = System.Convert.ToString(pobla.Rows[0][1]).Trim();

                            this.objZalvovexNumericEditorCodigoPostalProducto.Text = System.Convert.ToString(pobla.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {

                        ActualizarCamposExternosInmovilizado();

                    }
                }
                else
                {
                    this.objZalvovexTextEditorPoblacionProducto.Text = string.Empty;

                    this.objZalvovexNumericEditorCodigoPostalProducto.Value = 0;
                }
            }
            else
            {

                this.objZalvovexTextEditorPoblacionProducto.Text = string.Empty;

                this.objZalvovexNumericEditorCodigoPostalProducto.Value = 0;

            }
        }
        #endregion

        #region objZalvovexTextEditorPostal_ValueChanged
        private void objZalvovexTextEditorPostal_ValueChanged(object sender, EventArgs e)
        {
            // Clears the postal code error as soon as the user changes the code.
            this.objErrorProviderPostal.SetError(this.objZalvovexTextEditorPostal,
                    "");
        }
        #endregion


        #region objshmButtonReservar_Click
        private void objshmButtonReservar_Click(object sender, EventArgs e)
        {
            // A true result from EstadoReserva lets the reservation go ahead; a false result only
            // shows the message that the product is already reserved.
            if (Producto.EstadoReserva(objZalvovexTextEditorCodigoProducto.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                // The company comes from the promotion code shown on the form. It is used for the
                // reservation itself and passed on to whichever reservation form opens afterwards.
                string CodigoEmpresa = Promocio.Empresa(objZalvovexTextEditorCodigoPromocion.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                BBDD BBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

                try
                {
                    // ReservarProducto runs inside a transaction on the main connection. Any
                    // exception rolls it back and is shown to the user.
                    BBDD.beginTransaction();
                    Producto.ReservarProducto(objZalvovexTextEditorCodigoProducto.Text.Trim(), CodigoEmpresa, BBDD);
                    BBDD.commitTransaction();
                }
                catch (Exception ex)
                {
                    // After the rollback the exception form opens non-modally and the method
                    // returns, so no reservation form is opened.
                    BBDD.rollbackTransaction();
                    FormException f = new FormException(ex);
                    f.Show();
                    return;
                }
                // The sale or rent type and the reservation code are read only after the
                // transaction committed.
                string VentaAlquiler = Producto.VentaAlquiler(objZalvovexTextEditorCodigoProducto.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                long CodReserva = Producto.CodReserva(objZalvovexTextEditorCodigoProducto.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

                // The string decides what follows. "VentaOAlquiler" opens the reservation type
                // chooser, and "Venta" opens the reservation form directly with TipoAccion.A. A
                // value matching none of the three strings opens nothing.
                if (VentaAlquiler == "VentaOAlquiler")
                {
                    // Modal chooser that receives the new reservation code, the product, the
                    // company, and this form's seller and group codes.
                    ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormTipoReserva(CodReserva, objZalvovexTextEditorCodigoProducto.Text.Trim(), CodigoEmpresa, this.sCodigoVendedor, this.sCodigoGrupo).ShowDialog();
                }
                else if (VentaAlquiler == "Venta")
                {
                    FormReservas Reservas = ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormReservas(
                                                                                        CodReserva,
                                                                                        objZalvovexTextEditorCodigoProducto.Text.Trim(),
                                                                                        CodigoEmpresa,
                                                                                        sCodigoVendedor,
                                                                                        sCodigoGrupo,
                                                                                        TipoAccion.A);
                    Reservas.ShowDialog();
                }
                else if (VentaAlquiler == "Alquiler")
                {
                    ZalvovexMessageBox.Show("Opción aún no implementada");
                }
            }
            else
            {
                ZalvovexMessageBox.Show("El producto ya esta reservado");
            }
        }
        #endregion

        #region objZalvovexComboEditorCategoriaProducto_ValueChanged

        private void objZalvovexComboEditorCategoriaProducto_ValueChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region FormProductos_Closed
        private void FormProductos_Closed(object sender, EventArgs e)
        {
            // After the form closes, its Name is passed to liberarReferencia in the Ficheros
            // communication module.
            ORATHOR.Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
        }
        #endregion

        #region objZalvovexTextEditorIva_ValueChanged
        private void objZalvovexTextEditorIva_ValueChanged(object sender, EventArgs e)
        {
            // Clears the VAT field error while the value is being changed.
            this.objErrorProviderIva.SetError(this.objZalvovexTextEditorIva,
                    "");
        }
        #endregion
        #region IScreenId Members

        public void setScreenId()//de Interfac
        {
            // No olvidar cambiar el número de pantalla en la llamada new
            ScreenId sId = new ScreenId("08", "0800010");
            // Appends the text of a ScreenId built from the two fixed codes above to the window
            // title; each call appends it again.
            this.Text = this.Text + sId;
        }

        #endregion
        #region objZalvovexTextEditorZona_ValueChanged
        private void objZalvovexTextEditorZona_ValueChanged(object sender, EventArgs e)
        {
            // Clears the zone error while the value is being changed.
            this.objErrorProviderZona.SetError(this.objZalvovexTextEditorZona,
                    "");
        }
        #endregion 

        #region objZalvovexButtonPrecioAlquiler_Click
        private void objZalvovexButtonPrecioAlquiler_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the four amounts through the rent price dialog. They are copied in,
                // MostarInfo runs once they are set, and all four are copied back after the dialog
                // closes, whatever way it was closed. The using block disposes the dialog.
                using (FormSetPrecioAlquiler FormSetPrecio = new FormSetPrecioAlquiler(objZalvovexTextEditorCodigoProducto.Text.Trim()))
                {
                    FormSetPrecio.PrecioAlquiler = objZalvovexCurrencyEditorPrecioAlquiler.Value;
                    FormSetPrecio.PrecioBase = objZalvovexCurrencyEditorBase.Value;
                    FormSetPrecio.ImporteCompras = objZalvovexCurrencyEditorCompras.Value;
                    FormSetPrecio.ImporteMuebles = objZalvovexCurrencyEditorMuebles.Value;
                    FormSetPrecio.MostarInfo();

                    FormSetPrecio.ShowDialog();

                    objZalvovexCurrencyEditorPrecioAlquiler.Value = FormSetPrecio.PrecioAlquiler;
                    objZalvovexCurrencyEditorBase.Value = FormSetPrecio.PrecioBase;
                    objZalvovexCurrencyEditorCompras.Value = FormSetPrecio.ImporteCompras;
                    objZalvovexCurrencyEditorMuebles.Value = FormSetPrecio.ImporteMuebles;
                }
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.Show();
            }
        }

        /// <summary>
        /// Creates the core through CoreFactory on first use, and returns the instance stored in
        /// objCore on later calls.
        /// </summary>
        private ICore getCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }

            return objCore;
        }

        /// <summary>
        /// Disposes the core only if getCore has created one.
        /// </summary>
        private void releaseCore()
        {
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }
        #endregion 

        #region objZalvovexButtonGenerarCotizacion_Click

        private void objZalvovexButtonCotizacion_Click(object sender, EventArgs e)
        {
            // The seller code is looked up from the current user's name, and the active group is
            // looked up from that seller code. The quotation data dialog then opens modally for
            // the trimmed product code and is disposed when it closes.
            string codProducto = this.objZalvovexTextEditorCodigoProducto.Text.Trim();
            string vendedor = Vendedor.CodigoVendedor(DatosUserGeneral.Nombre.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            string grupo = Vendedor.GrupoActivo(vendedor.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            using (FormDatosCotizacion f = new FormDatosCotizacion(codProducto, vendedor, grupo))
            {
                f.ShowDialog();
            }
        }
        #endregion 
        #endregion
    }
}
