/*
 * Validates and edits the account, financial, payment and bank direct-debit data of the client
 * form. Each of the three comprobaciones methods follows the same path: it checks non-blank header
 * codes against the database, walks a grid and builds one message string for missing or unknown
 * row codes, and then scans for repeated company codes. At the end it attaches that string to the
 * grid's ErrorProvider and returns false if anything failed. The search buttons and cell buttons
 * copy the first row of a Busquedas table into an editor or cell and clear any stale error marker.
 * The add-line buttons create an empty row only when the client's IVA type or payment method is
 * non-blank and found, and the row-insert handlers write the client code into CltCod.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using WelriTor;

using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using GarlaVan;
using BrariTor;
using ORATHOR.Comunicacion;

using ORATHOR.LogicaDeNegocio;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;


using BrariTor;
using IxraRex;


namespace ORATHOR.ModuloTerceros.Terceros
{
    public partial class FormClientesTerceros : Form
    {
        /// <summary>
        /// Comprueba si el TipoIva y la RETENCION han sido introducidos correctamente y realiza comprobaciones
        /// de la tabla de CUENTAS 
        /// </summary>
        /// <returns>bool</returns>
        private bool comprobacionesErrorProviderCuentas()
        {
            // Collects every row problem for the accounts grid. A non-empty string at the end is
            // enough to mark the grid as failed, whatever OK holds by then.
            string stMensajeError = "";
            // A 1-based row counter used only in messages. It is advanced before any check, so the
            // first row is reported as "Error en Fila 1".
            int intFilaError = 0;
            string stCodigo = string.Empty;
            // Both counters serve the duplicate scan and are reset after each outer row.
            // intFilaErrorRepe is the 1-based position in the inner pass, and intPrimerErrorRepe
            // counts matches of the current company code.
            int intFilaErrorRepe = 0;
            int intPrimerErrorRepe = 0;
            // Set false by header failures and by duplicates. While it is false, the duplicate
            // scan below is skipped.
            bool OK = true;

            // TIPO IVA
            // ----------
            string stTipoIva = objZalvovexTextEditor_TipoIva.Text;
            // A blank IVA type passes this check untouched. Only a non-blank code is looked up.
            // The add-line button is what refuses a blank type.
            if (!stTipoIva.Equals(""))
            {
                if (!stTipoIva.Equals("") && Ivas.Existe(Convert.ToString(stTipoIva), (BBDDOrathor.GetConexionPrincipal())))
                {
                    // The marker is set on the description editor, so the icon appears next to the
                    // description rather than the code.
                    this.objErrorProviderTipoIva.SetError(this.objZalvovexTextEditor_DescripcionIva, "");
                }
                else
                {
                    this.objErrorProviderTipoIva.SetError(this.objZalvovexTextEditor_DescripcionIva, "Tipo Iva no existe o no se ha ingresado correctamente");
                    OK = false;
                }
            }

            // The province comes from a numeric editor read as text. Both blank and "0" mean no
            // province, and neither is looked up.
            string stProvincia = objZalvovexNumericEditor_ProvinciaRetencion.Text.Trim();
            if (stProvincia != "" && stProvincia!="0")
            {
                // Convert.ToInt64 throws on text that is not a whole number. This method has no
                // try/catch, so such an exception goes to its caller.
                if (!stProvincia.Equals("") && VelvoRia.SQLOrathor.Tablas.Provinci.ExisteProvincia(Convert.ToInt64(stProvincia), (BBDDOrathor.GetConexionPrincipal())))
                {
                    this.objErrorProviderRetProvincia.SetError(this.objZalvovexTextEditor_DescripcionProvincia, "");
                }
                else
                {
                    this.objErrorProviderRetProvincia.SetError(this.objZalvovexTextEditor_DescripcionProvincia, "Código de provincia no existe o no se ha ingresado correctamente");
                    OK = false;
                }
            }

            // The retention code is trimmed first, so surrounding spaces don't make a stored code
            // look missing.
            string stCodigoRetencion = objZalvovexTextEditor_CodigoRetencion.Text.Trim();
            if (!stCodigoRetencion.Equals(""))
            {
                if (!stCodigoRetencion.Equals("") && VelvoRia.SQLOrathor.Tablas.Retencio.ExisteRetencion(Convert.ToString(stCodigoRetencion), (BBDDOrathor.GetConexionPrincipal())))
                {
                    this.objErrorProviderRetencion.SetError(this.objZalvovexTextEditor_DescripcionRetencion, "");
                }
                else
                {
                    // This message is set whenever a non-blank retention code is not found by
                    // ExisteRetencion.
                    this.objErrorProviderRetencion.SetError(this.objZalvovexTextEditor_DescripcionRetencion, "No puede crear una cuenta sin retencion");
                    OK = false;
                }
            }

            // COMPROBACIONES GRID CUENTAS
            // -------
            foreach (UltraGridRow gridRow in objZalvovexWinGridCuentas.Rows)
            {
                // The counter is advanced first, so the numbering stays 1-based for every message
                // in this row.
                intFilaError++;
                int ErrorEnFila = 0;
                // The company cell is the one required field of an account row. ErrorEnFila
                // records that the "Error en Fila" header line is already written for this row.
                if (gridRow.Cells["ClRCIEm"].Value == DBNull.Value)
                {
                    ErrorEnFila++;
                    stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                    if (gridRow.Cells["ClRCIEm"].Value == DBNull.Value)
                    {
                        stMensajeError += "   Error : Debe introducir código de empresa\n";
                    }
                }

                // comprobaciones de codigos
                //cuenta.empresa
                if (gridRow.Cells["CLRCIEM"].Value != DBNull.Value)
                {
                    // The lookup uses the cell's displayed Text, not its Value.
                    stCodigo = gridRow.Cells["CLRCIEM"].Text;
                    if (!Empresa.Existe(Convert.ToString(stCodigo), (BBDDOrathor.GetConexionPrincipal())))
                    {
                        // The row header is added only when the required-field check has not
                        // already added one for this row.
                        if (ErrorEnFila == 0)
                        {
                            stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                        }
                        stMensajeError += "   Error : Código no existe \n";
                    }
                }

                //cuenta.tipoIvaCuenta
                if (gridRow.Cells["ClRCIIVAC"].Value != DBNull.Value)
                {
                    // The per-row IVA type is optional. Only a non-null cell is checked against
                    // Ivas.
                    stCodigo = gridRow.Cells["ClRCIIVAC"].Text;
                    if (!Ivas.Existe(Convert.ToString(stCodigo), (BBDDOrathor.GetConexionPrincipal())))
                    {
                        if (ErrorEnFila == 0)
                        {
                            stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                        }
                        stMensajeError += "   Error : Código no existe \n";
                    }
                }
            }

            // COMPROBACIONES
            // COMPROBACION DE REGISTROS DUPLICADOS
            // comprobar el campo [codigo empresa] frente a duplicidades
            // -------
            foreach (UltraGridRow clRCIGridLine in objZalvovexWinGridCuentas.Rows) 
            {
                string intCuentaEmpresa = string.Empty;
                //comprobar si algun registro está duplicado
                if (clRCIGridLine.Cells["ClRCIEm"].Value != DBNull.Value)
                {
                    intCuentaEmpresa = clRCIGridLine.Cells["ClRCIEm"].Text;
                    // The duplicate search runs only while OK is still true. After a header
                    // failure or a first duplicate, no more rows are searched.
                    if (OK)
                    {
                        // Every row is compared with the current company text, trimmed and
                        // upper-cased, and that includes the row itself. The first match is
                        // normally the row itself, and each later match is reported by its
                        // position. Example: companies A, B, A. Outer row 1 matches at positions 1
                        // and 3, so "Fila número3" is added and OK becomes false. Rows 2 and 3 are
                        // then not searched, so the pair gives one message.
                        foreach (UltraGridRow clRCIGridSubLine in objZalvovexWinGridCuentas.Rows)
                        {
                            intFilaErrorRepe++;
                            if (clRCIGridSubLine.Cells["ClRCIEm"].Text.ToUpper().Trim() == intCuentaEmpresa.ToUpper().Trim()) // si es el mismo comprobar cuantos hay
                            {
                                intPrimerErrorRepe++;
                                if (intPrimerErrorRepe > 1) // si esta mas de 1 vez error
                                {
                                    stMensajeError += "   Fila número" + intFilaErrorRepe + ":\n";
                                    stMensajeError += "   Error : Registro Duplicado \n";
                                    OK = false;
                                }
                            }
                        }
                    }
                    // Reset per outer row, so match counts and positions start again from zero for
                    // the next company.
                    intPrimerErrorRepe = 0;
                    intFilaErrorRepe = 0;
                }
            }
            // Row messages about missing or unknown codes never touch OK, so this is where they
            // turn the result false.
            if (!stMensajeError.Equals(""))
            {
                this.objErrorProviderGridCuentas.SetError(objZalvovexWinGridCuentas, stMensajeError);
                OK = false;
            }
            else
            {
                // Setting an empty string removes the icon left by an earlier failed validation.
                this.objErrorProviderGridCuentas.SetError(objZalvovexWinGridCuentas, "");
            }
            return OK;
        }

        /// <summary>
        /// Busca una entrada en la tabla de iva
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButton_BuscaTipoIva_Click(object sender, EventArgs e)
        {
            try
            {
                // The search returns a table. Only its first row is used: column 0 is the code and
                // column 1 the description. With no rows, the editors and the marker stay as they
                // were.
                DataTable dt = Busquedas.Ivas();
                if (dt.Rows.Count > 0)
                { 
                    objZalvovexTextEditor_TipoIva.Text = Convert.ToString(dt.Rows[0][0]).Trim(); 
                    objZalvovexTextEditor_DescripcionIva.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                    // The value came straight from the lookup table, so the old error marker is
                    // cleared without checking again.
                    this.objErrorProviderTipoIva.SetError(this.objZalvovexTextEditor_DescripcionIva, "");                    
                }
            }
            catch (BrariTorException BrariTorEx)
            {
                // The library's own exception type is caught first, then any other exception. Both
                // paths log first and then show the standard error message, so a failed search
                // never leaves this handler.
                Log.LogException(BrariTorEx);
                LogicaNegocio.MensajeErrorEstandar(BrariTorEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Busca una entrada en la tabla de províncias
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButton_BuscaProvincia_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the IVA search: the first row fills the code and the
                // description, and no rows changes nothing.
                DataTable dt = Busquedas.Provincia();
                if (dt.Rows.Count > 0)
                {
                    // The code is converted to Int64 for the numeric editor. A non-numeric first
                    // column throws and is handled by the general catch below.
                    objZalvovexNumericEditor_ProvinciaRetencion.Value = Convert.ToInt64(dt.Rows[0][0]);
                    objZalvovexTextEditor_DescripcionProvincia.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                    this.objErrorProviderRetProvincia.SetError(this.objZalvovexTextEditor_DescripcionProvincia, "");
                }
            }
            catch (BrariTorException BrariTorEx)
            {
                Log.LogException(BrariTorEx);
                LogicaNegocio.MensajeErrorEstandar(BrariTorEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        /// <summary>
        /// Busca una entrada en la tabla de retenciones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButton_BuscaRetencion_Click(object sender, EventArgs e)
        {
            try
            {
                // Same first-row rule for retentions: column 0 goes to the code editor and column
                // 1 to the description.
                DataTable dt = Busquedas.Retenciones();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexTextEditor_CodigoRetencion.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditor_DescripcionRetencion.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                    this.objErrorProviderRetencion.SetError(this.objZalvovexTextEditor_DescripcionRetencion, "");
                }
            }
            catch (BrariTorException BrariTorEx)
            {
                Log.LogException(BrariTorEx);
                LogicaNegocio.MensajeErrorEstandar(BrariTorEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }


        /// <summary>
        /// metodo crear fila vacia en cuentas
        /// </summary>
        private void crearFilaVaciaCuenta()
        {
            // Row creation is handed to the grid helper. It is called only after the IVA check in
            // the add-line button.
            objZalvovexGridClassCuenta.CrearFilaVacia();
        }

        /// <summary>
        /// Añade una nueva entrada en el grid DATOS DE CUENTA
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonLineaCuenta_Click(object sender, EventArgs e)
        {
            // para empezar habrá un tipoIva obligatoriamente en cliente
            string stTipoIvaClien = objZalvovexTextEditor_TipoIva.Text.TrimEnd();
            // inicializar proveedor de errores
            objErrorProviderGridCuentas.SetError(objZalvovexWinGridCuentas, "");
            // A blank IVA type stops the new account line with a message. The grid error marker
            // has already been cleared above.
            if (stTipoIvaClien.Equals(""))
            {
                ZalvovexMessageBox.Show("Para anotar cuentas debe tener un tipo de iva seleccionado");
                return;
            }
            // If a non-blank IVA code is not found, no row is created and no message is shown.
            if (Ivas.Existe(Convert.ToString(stTipoIvaClien), (BBDDOrathor.GetConexionPrincipal())))
            {
                crearFilaVaciaCuenta();
            }
        }

        /// <summary>
        /// metodo para controlar click con boton buscador del grid CUENTAS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridCuentas_ClickCellButton(object sender, CellEventArgs e)
        {
            // Column keys are compared upper-cased, so the clicked cell's key casing does not
            // matter. Each branch writes the lookup code into the clicked row's own cell.
            if (e.Cell.Column.Key.ToUpper().Equals("CLRCIEM"))
            {
                DataTable dt = Busquedas.Empresas();

                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridCuentas.Rows[e.Cell.Row.Index].Cells["ClRCIEm"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
                }
                // The refresh runs even when the search returned no rows, so the dependent columns
                // follow whatever the cell now holds.
                objZalvovexGridClassCuenta.RefrescarColumnasExternas();
            }

            // A separate if rather than else. Only one of the two keys can match a given cell.
            if (e.Cell.Column.Key.ToUpper().Equals("CLRCIIVAC"))
            {
                DataTable dt = Busquedas.Ivas();

                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridCuentas.Rows[e.Cell.Row.Index].Cells["ClRCIIVAC"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
                }
                objZalvovexGridClassCuenta.RefrescarColumnasExternas();
            }
        }

        private void objZalvovexWinGridCuentas_AfterRowInsert(object sender, RowEventArgs e)
        {
            // The grid helper handles the insert first. Then the current client code goes into
            // CltCod of the active row, which is taken to be the row just inserted, so the account
            // belongs to this client.
            objZalvovexGridClassCuenta.AfterRowInsert(e);
            objZalvovexWinGridCuentas.ActiveRow.Cells["CltCod"].Value = objZalvovexTextEditorCodigoCliente.Text;
        }

        private void objZalvovexTextEditor_TipoIva_Leave(object sender, EventArgs e)
        {
            string stNifCif = objZalvovexTextEditor_TipoIva.Text;
            // A non-empty IVA type refreshes the displayed descriptions through
            // ActualizarCamposExternosCuentas. An empty one only clears the IVA description.
            if (!stNifCif.Equals(""))
            {
                ActualizarCamposExternosCuentas();
            }
            else
            {
                objZalvovexTextEditor_DescripcionIva.Text = "";
            }
        }
        private void objZalvovexTextEditor_CodigoRetencion_Leave(object sender, EventArgs e)
        {
            string stNifCif = objZalvovexTextEditor_CodigoRetencion.Text;
            if (!stNifCif.Equals(""))
            {
                // Uses the same refresh as leaving the IVA editor, so one call updates the
                // dependent descriptions together.
                ActualizarCamposExternosCuentas();
            }
            else
            {
                objZalvovexTextEditor_DescripcionRetencion.Text = "";
            }
        }

        /// <summary>
        /// Metodo que se ejecuta después de salir de modo edición de fila y sirve
        /// para comprobar lo introducido en dicha fila.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridCuentas_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                // Only a non-null retention cell in the active row is examined. The inner
                // condition also repeats the null test before converting.
                if (objZalvovexWinGridCuentas.ActiveRow.Cells["CLRCIRET"].Value != DBNull.Value)
                {
                    string stRetencion = string.Empty;
                // The integer value, scaled by 0.01, must exceed 999, which means a raw value
                // above 99900. Example: 150000 gives 1500.00 and is passed to DecimalesCuentas as
                // "150000", while 99900 gives 999.00 and is skipped. A value that Convert.ToInt32
                // can't read throws and is caught below.
                if (objZalvovexWinGridCuentas.ActiveRow.Cells["CLRCIRET"].Value != DBNull.Value 
                    && Convert.ToInt32(objZalvovexWinGridCuentas.ActiveRow.Cells["CLRCIRET"].Value) * 0.01M > 999M)
                {
                        stRetencion = objZalvovexWinGridCuentas.ActiveRow.Cells["CLRCIRET"].Value.ToString();
                        DecimalesCuentas(stRetencion);
                    }
                }
            }
            catch (BrariTorException BrariTorEx)
            {
                Log.LogException(BrariTorEx);
                LogicaNegocio.MensajeErrorEstandar(BrariTorEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
        /// <summary>
        /// Refreshes the dependent columns each time a cell is about to lose focus, so descriptions
        /// follow every edited code.
        /// </summary>
        private void objZalvovexWinGridCuentas_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // comprobaciones codigos externos
            objZalvovexGridClassCuenta.RefrescarColumnasExternas();
        }


        private void objZalvovexTextEditor_CodigoRetencion_ValueChanged(object sender, EventArgs e)
        {
            // The marker is cleared as soon as the code changes. The new value is checked again
            // only by comprobacionesErrorProviderCuentas.
            this.objErrorProviderRetencion.SetError(this.objZalvovexTextEditor_DescripcionRetencion, "");
        }
        private void objZalvovexTextEditor_TipoIva_ValueChanged(object sender, EventArgs e)
        {
            this.objErrorProviderTipoIva.SetError(this.objZalvovexTextEditor_DescripcionIva, "");
        }


        #region DATOS FINANCIEROS

        /// <summary>
        /// actualiza columnas de datos externos
        /// </summary>
        private void ActualizarCamposExternosFinanciero()
        {
            // Looks up the description from the payment-method text. This runs when the editor is
            // left with a non-empty value.
            objZalvovexTextEditorDescripcionPago.Text = FPago.Descripcion(Convert.ToString(objZalvovexTextEditor_FormaPago.Text), (BBDDOrathor.GetConexionPrincipal()));
        }

        /// <summary>
        /// poner los campos externos que se muestran a ""
        /// </summary>
        private void limpiarCamposExternosFinanciero()
        {
            // Blanks only the displayed payment description. The code editor is left unchanged.
            objZalvovexTextEditorDescripcionPago.Text = "";
        }

        /// <summary>
        /// Aqui se realizan comprobaciones de campos tipo Zalvovex 
        /// </summary>
        /// <returns>bool</returns>
        private bool comprobacionesErrorProviderFinanciero()
        {
            // Same shape as the account validation: a header payment-method check, per-row
            // messages for the financial and payment grids, and a duplicate scan of the financial
            // grid's company codes.
            string stMensajeError = "";
            int intFilaError = 0;
            string stCodigo = string.Empty;
            int intFilaErrorRepe = 0;
            int intPrimerErrorRepe = 0;
            bool OK = true;
            // CODIGO FORMA DE PAGO
            // ----------
            string stCodigoFormaPago = objZalvovexTextEditor_FormaPago.Text;
            // A blank payment method is accepted here. Only a non-blank code must exist in FPago.
            if (!stCodigoFormaPago.Equals(""))
            {
                if (FPago.Existe(Convert.ToString(stCodigoFormaPago), (BBDDOrathor.GetConexionPrincipal())))
                {
                    this.objErrorProviderFormaPago.SetError(this.objZalvovexTextEditorDescripcionPago, "");
                }
                else
                {
                    this.objErrorProviderFormaPago.SetError(this.objZalvovexTextEditorDescripcionPago, "Forma de pago no existe o no se ha ingresado correctamente");
                    OK = false;
                }
            }

            // COMPROBACIONES GRID Financieros
            // -------
            foreach (UltraGridRow gridRow in objZalvovexWinGridFinancieros.Rows)
            {
                intFilaError++;
                int ErrorEnFila = 0;
                // A company is required in each financial row. ErrorEnFila prevents a second row
                // header later in this row.
                if (gridRow.Cells["CLRCFEM"].Value == DBNull.Value)
                {
                    ErrorEnFila++;
                    stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                    if (gridRow.Cells["CLRCFEM"].Value == DBNull.Value)
                    {
                        stMensajeError += "   Error : Debe introducir empresa\n";
                    }
                }
                
                // comprobaciones de codigos

                //financiero.empresa
                if (gridRow.Cells["CLRCFEM"].Value != DBNull.Value)
                {
                    // An unknown company adds its message under the same row header.
                    stCodigo = gridRow.Cells["CLRCFEM"].Text;
                    if (!Empresa.Existe(Convert.ToString(stCodigo), (BBDDOrathor.GetConexionPrincipal())))
                    {
                        if (ErrorEnFila == 0)
                        {
                            stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                        }
                        stMensajeError += "  Error : Código no existe \n";
                    }
                }

                //financiero.formaPago
                if (gridRow.Cells["CLRCIFPC"].Value != DBNull.Value)
                {
                    // The per-row payment method is optional and is checked only when the cell is
                    // non-null.
                    stCodigo = gridRow.Cells["CLRCIFPC"].Text;
                    if (!FPago.Existe(Convert.ToString(stCodigo), (BBDDOrathor.GetConexionPrincipal())))
                    {
                        if (ErrorEnFila == 0)
                        {
                            stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                        }
                        stMensajeError += "   Error : Código no existe \n";
                    }
                }
            }

            // COMPROBACIONES GRID Pagos
            // -------
            foreach (UltraGridRow gridRow in objZalvovexWinGridPagos.Rows)
            {
                // intFilaError is not reset after the financial grid, so payment rows continue its
                // numbering. With 3 financial rows, the first payment row is reported as "Error en
                // Fila 4".
                intFilaError++;
                // Days of payment are required in each payment row. This grid gets no lookup and
                // takes no part in the duplicate scan.
                if (gridRow.Cells["CLRDPAG"].Value == DBNull.Value)
                {
                    stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                    if (gridRow.Cells["CLRDPAG"].Value == DBNull.Value)
                    {
                        stMensajeError += "   Error : Debe introducir días de pago\n";
                    }
                }
            }
            // COMPROBACIONES
            // COMPROBACION DE REGISTROS DUPLICADOS
            // comprobar el campo [codigo empresa] frente a duplicidades
            // -------
            foreach (UltraGridRow clRCIGridLine in objZalvovexWinGridFinancieros.Rows)
            {
                string intCuentaEmpresa = string.Empty;

                // comprobar si algun registro está duplicado
                if (clRCIGridLine.Cells["CLRCFEM"].Value != DBNull.Value)
                {
                    intCuentaEmpresa = clRCIGridLine.Cells["CLRCFEM"].Text;

                    // As in the accounts grid, a header payment-method failure or a first
                    // duplicate stops the search for more duplicates.
                    if (OK)
                    {
                        foreach (UltraGridRow clRCIGridSubLine in objZalvovexWinGridFinancieros.Rows)
                        {
                            intFilaErrorRepe++;
                            // Companies are compared trimmed and upper-cased, so " a" and "A"
                            // count as the same company.
                            if (clRCIGridSubLine.Cells["CLRCFEM"].Text.ToUpper().Trim() == intCuentaEmpresa.ToUpper().Trim()) // si es el mismo comprobar cuantos hay
                            {
                                intPrimerErrorRepe++;
                                if (intPrimerErrorRepe > 1) // si esta mas de 1 vez error
                                {
                                    stMensajeError += "   Fila número" + intFilaErrorRepe + ":\n";
                                    stMensajeError += "   Error : Registro Duplicado \n";
                                    OK = false;
                                }
                            }
                        }
                    }
                    intPrimerErrorRepe = 0;
                    intFilaErrorRepe = 0;
                }
            }
            // Missing or unknown row codes fail the result here, because they were only added to
            // the message.
            if (!stMensajeError.Equals(""))
            {
                this.objErrorProviderGridFinanciero.SetError(objZalvovexWinGridFinancieros, stMensajeError);
                OK = false;
            }
            else
            {
                this.objErrorProviderGridFinanciero.SetError(objZalvovexWinGridFinancieros, "");
            }

            return OK;
        }

        /// <summary>
        /// Metodo que controla el boton buscador del grid datos financieros
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridFinancieros_ClickCellButton(object sender, CellEventArgs e)
        {
            // The company search fills only the clicked row's company cell, from column 0 of the
            // first result row.
            if (e.Cell.Column.Key.ToUpper().Equals("CLRCFEM"))
            {

                DataTable dt = Busquedas.Empresas();

                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridFinancieros.Rows[e.Cell.Row.Index].Cells["CLRCFEM"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
                }
                objZalvovexGridClassFinanciero.RefrescarColumnasExternas();
            }

            if (e.Cell.Column.Key.ToUpper().Equals("CLRCIFPC"))
            {
                // The payment-method search fills the clicked row's CLRCIFPC cell the same way.
                // The refresh below then updates the dependent columns.
                DataTable dt = Busquedas.FormasDePago();

                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridFinancieros.Rows[e.Cell.Row.Index].Cells["CLRCIFPC"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
                }
                objZalvovexGridClassFinanciero.RefrescarColumnasExternas();
            }
        }

        /// <summary>
        /// Busca una entrada en la tabla de Formas de Pago
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButton_BuscaFormaPago_Click(object sender, EventArgs e)
        {
            try
            {
                // The header payment method and its description are taken from the first row of
                // the search. An empty result changes nothing.
                DataTable dt = Busquedas.FormasDePago();
                if (dt.Rows.Count > 0)
                {                    
                    objZalvovexTextEditor_FormaPago.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionPago.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                    this.objErrorProviderFormaPago.SetError(this.objZalvovexTextEditorDescripcionPago, "");
                }
            }
            catch (BrariTorException BrariTorEx)
            {
                Log.LogException(BrariTorEx);
                LogicaNegocio.MensajeErrorEstandar(BrariTorEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Añade una nueva entrada en el grid de [Datos Financieros]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonLineaDatosFinancieros_Click(object sender, EventArgs e)
        {
            // para empezar habrá una formaPago obligatoriamente en cliente
            string stCodigoFormaPagoCliente = objZalvovexTextEditor_FormaPago.Text.TrimEnd();
                // inicializar proveedor de errores
                objErrorProviderGridFinanciero.SetError(objZalvovexWinGridFinancieros, "");
                // A blank payment method stops a new financial line with a message. The grid
                // marker has already been cleared.
                if (stCodigoFormaPagoCliente.Equals(""))
                {
                    ZalvovexMessageBox.Show("Para anotar inicios debe tener una forma de pago seleccionada");
                    return;
                }
                // Existence is checked with isFormaPagoEnBBDD rather than the FPago.Existe used in
                // validation. An unknown code adds no row and shows no message.
                if (FPago.isFormaPagoEnBBDD(Convert.ToString(stCodigoFormaPagoCliente), (BBDDOrathor.GetConexionPrincipal())))
                {
                    crearFilaVaciaDatosFinancieros();
                }
        }
        /// <summary>
        /// metodo crear fila vacia en datos financieros
        /// </summary>
        private void crearFilaVaciaDatosFinancieros()
        {
            objZalvovexGridClassFinanciero.CrearFilaVacia();
        }

        /// <summary>
        /// Añade una nueva entrada en el grid pagos de financiero
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonLineaPagos_Click(object sender, EventArgs e)
        {
            // para empezar habrá una formaPago obligatoriamente en cliente
            string stCodigoFormaPagoCliente = objZalvovexTextEditor_FormaPago.Text.TrimEnd();
            // Same rule as the financial button, but the payments grid's error marker is not
            // cleared first.
            if (stCodigoFormaPagoCliente.Equals(""))
            {
                ZalvovexMessageBox.Show("Para anotar inicios debe tener una forma de pago seleccionada");
                return;
            }
            if (FPago.isFormaPagoEnBBDD(Convert.ToString(stCodigoFormaPagoCliente), (BBDDOrathor.GetConexionPrincipal())))
            {
                // Payment rows are created through their own helper,
                // objZalvovexGridSoloClassPagos.
                objZalvovexGridSoloClassPagos.CrearFilaVacia();
            }
        }

        private void objZalvovexWinGridFinancieros_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Only the client code is written into the new financial row. No grid helper insert
            // call is made here.
            objZalvovexWinGridFinancieros.ActiveRow.Cells["CltCod"].Value = objZalvovexTextEditorCodigoCliente.Text;
        }
        private void objZalvovexWinGridPagos_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Links the new payment row to the current client through CltCod, taken from the
            // active row.
            objZalvovexWinGridPagos.ActiveRow.Cells["CltCod"].Value = objZalvovexTextEditorCodigoCliente.Text;
        }

        private void objZalvovexTextEditor_FormaPago_Leave(object sender, EventArgs e)
        {
            string stNifCif = objZalvovexTextEditor_FormaPago.Text;
            // A non-empty payment method refreshes its description from the database. An empty one
            // clears it.
            if (!stNifCif.Equals(""))
            {
                ActualizarCamposExternosFinanciero();
            }
            else
            {
                objZalvovexTextEditorDescripcionPago.Text = "";
            }
        }

        private void objZalvovexTextEditor_FormaPago_ValueChanged(object sender, EventArgs e)
        {

            // Clears the stale marker while the code is edited.
            // comprobacionesErrorProviderFinanciero checks the new value again.
            this.objErrorProviderFormaPago.SetError(this.objZalvovexTextEditorDescripcionPago, "");
        }
        /// <summary>
        /// Metodo que salta antes de desactivar la celda y refresca los campos externos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void objZalvovexWinGridFinancieros_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // comprobaciones codigos externos
            objZalvovexGridClassFinanciero.RefrescarColumnasExternas();

        }

        #endregion DATOS FINANCIEROS

        #region DOMICILIACIONES BANCARIAS

        /// <summary>
        /// Aqui se realizan comprobaciones de campos tipo Zalvovex 
        /// </summary>
        /// <returns>bool</returns>
        private bool comprobacionesErrorProviderDomiciliacionBancaria()
        {
          // Checks the bank direct-debit grid: a required and known company, an optional bank, and
          // an optional bank-agency pair, then a duplicate company scan. This validation has no
          // header fields, so OK stays true until a duplicate is found.
          string stMensajeError = "";
            int intFilaError = 0;
            string stCodigo = string.Empty;
            string stCodigo2 = string.Empty;
            string stCodigo3 = string.Empty;
            int intFilaErrorRepe = 0;
            int intPrimerErrorRepe = 0;
            bool OK = true;

            // COMPROBACIONES GRID BANCO
            // -------
            foreach (UltraGridRow gridRow in objZalvovexWinGridDomiciliacionBancaria.Rows)
            {
                intFilaError++;
                int ErrorEnFila = 0;
                // A missing company adds the row header and the required-field message, and
                // ErrorEnFila notes that the header is written.
                if (gridRow.Cells["ClRCIEm"].Value == DBNull.Value)
                {
                    ErrorEnFila++;
                    stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                    if (gridRow.Cells["ClRCIEm"].Value == DBNull.Value)
                    {
                        stMensajeError += "   Error : Debe introducir empresa \n";
                    }
                }

                // comprobaciones de codigos

                //banco.empresa
                if (gridRow.Cells["CLRCIEM"].Value != DBNull.Value)
                {
                    stCodigo = gridRow.Cells["CLRCIEM"].Text;
                    // An unknown company adds its message under the row header, which is written
                    // now if not yet present.
                    if (!Empresa.Existe(Convert.ToString(stCodigo), (BBDDOrathor.GetConexionPrincipal())))
                    {
                        if (ErrorEnFila == 0)
                        {
                            stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                        }
                        stMensajeError += "  Error : Código no existe \n";
                    }
                }

                //banco.banco
                stCodigo = string.Empty;
                if (gridRow.Cells["CLRCBANC"].Value != DBNull.Value)
                {
                    stCodigo = gridRow.Cells["CLRCBANC"].Text;
                    // The bank is checked only when its trimmed text is non-blank, so a null or
                    // blank bank passes.
                    if (!stCodigo.Trim().Equals("") && !Bancos.ExisteBanco(Convert.ToString(stCodigo), (BBDDOrathor.GetConexionPrincipal())))
                    {
                        if (ErrorEnFila == 0)
                        {
                            stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                        }
                        stMensajeError += "   Error : Código no existe \n";
                    }
                }

                //banco.agencia
                if (gridRow.Cells["CLRCBANC"].Value != DBNull.Value && gridRow.Cells["CLRCAGEC"].Value != DBNull.Value)
                {
                    stCodigo2 = gridRow.Cells["CLRCBANC"].Text;
                    stCodigo3 = gridRow.Cells["CLRCAGEC"].Text;
                    // The agency is validated together with its bank through ExisteAgencia, and
                    // only when both trimmed values are non-blank. An agency without a bank is not
                    // checked.
                    if (!stCodigo2.Trim().Equals("") && !stCodigo3.Trim().Equals("") && !Agencias.ExisteAgencia(Convert.ToString(stCodigo2), Convert.ToString(stCodigo3), (BBDDOrathor.GetConexionPrincipal())))
                    {
                        if (ErrorEnFila == 0)
                        {
                            stMensajeError += "Error en Fila " + Convert.ToString(intFilaError) + "\n";
                        }
                        stMensajeError += "   Error : Código no existe \n";
                    }
                }
            }

            // COMPROBACIONES
            // COMPROBACION DE REGISTROS DUPLICADOS
            // comprobar el campo [codigo empresa] frente a duplicidades
            // -------
            foreach (UltraGridRow clRCIGridLine in objZalvovexWinGridDomiciliacionBancaria.Rows)
            {
                string intCuentaEmpresa = string.Empty;

                // comprobar si algun registro está duplicado
                if (clRCIGridLine.Cells["CLRCIEM"].Value != DBNull.Value)
                {
                    intCuentaEmpresa = clRCIGridLine.Cells["CLRCIEM"].Text;

                    // The same duplicate rule: the first repeated company sets OK false, and the
                    // remaining rows are not searched.
                    if (OK)
                    {
                        foreach (UltraGridRow clRCIGridSubLine in objZalvovexWinGridDomiciliacionBancaria.Rows)
                        {
                            intFilaErrorRepe++;
                            if (clRCIGridSubLine.Cells["CLRCIEM"].Text.ToUpper().Trim() == intCuentaEmpresa.ToUpper().Trim()) // si es el mismo comprobar cuantos hay
                            {
                                intPrimerErrorRepe++;
                                if (intPrimerErrorRepe > 1) // si esta mas de 1 vez error
                                {
                                    // Unlike the other two grids, this message line has no leading
                                    // indent.
                                    stMensajeError += "Fila número" + intFilaErrorRepe + ":\n";
                                    stMensajeError += "   Error : Registro Duplicado \n";
                                    OK = false;
                                }
                            }
                        }
                    }
                    intPrimerErrorRepe = 0;
                    intFilaErrorRepe = 0;
                }
            }
            // Any collected row message fails the validation and is shown on the direct-debit
            // grid. Otherwise the earlier marker is cleared.
            if (!stMensajeError.Equals(""))
            {
                this.objErrorProviderGridDomiciliacionBancaria.SetError(objZalvovexWinGridDomiciliacionBancaria, stMensajeError);
                OK = false;
            }
            else
            {
                this.objErrorProviderGridDomiciliacionBancaria.SetError(objZalvovexWinGridDomiciliacionBancaria, "");
            }

            return OK;
        }

        #endregion DOMICILIACIONES BANCARIAS
    }
}
