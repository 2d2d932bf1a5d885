/*
 * Event handlers for three grids on the reservation form, plus the invoicing button. The holders
 * grid fills new rows with the company and reservation keys and looks up client names by code,
 * either by search or by a dialog. The payment grid opens a bank-data dialog for cheque or
 * promissory-note rows and clears those fields for other payment types. It also recomputes IVA and
 * total from the amount and the IVA percentage editor, and checks the amount against
 * dImporteSeñal. The extras grid looks up description, unit and price for a code, derives IMPORTE
 * from quantity times price, and calls CalcularTotalesExtras after changes and deletions.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using ORATHOR.Comunicacion;


using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using WelriTor;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    public partial class FormReservas : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region Eventos del grid para Titulares

        /// <summary>
        /// Runs on every cell edit in the payment grid, so each branch depends on which cell of the
        /// active row is currently activated, not on the cell in e.
        /// </summary>
        private void objZalvovexWinGridSeñales_CellChange(object sender, CellEventArgs e)
        {
            // Any error marks left on the payment grid or the position label are removed as soon
            // as the user edits again, including the minimum-amount message set in
            // BeforeCellDeactivate.
            objErrorProviderGridSeñales.SetError(objZalvovexWinGridSeñales, "");
            objErrorProviderTabReservas.SetError(objLabel_Posicion, "");

            if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESTIP"].Activated == true)
            {
                // The comparison is against the cell's display text, so only the exact captions
                // "Cheque" and "Pagaré" open the bank-data dialog; any other payment type goes to
                // the clearing branch.
                if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESTIP"].Text.ToString().Equals("Cheque") ||
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESTIP"].Text.ToString().Equals("Pagaré"))
                {
                    // The current bank fields are trimmed and passed to the dialog so it opens
                    // pre-filled with whatever the row already holds.
                    string strIbanPais = objZalvovexWinGridSeñales.ActiveRow.Cells["RESIBPA"].Text.Trim();
                    string strIbanDc = objZalvovexWinGridSeñales.ActiveRow.Cells["RESIBDC"].Text.Trim();
                    string strBic = objZalvovexWinGridSeñales.ActiveRow.Cells["RESBIC"].Text.Trim();
                    string strBanco = objZalvovexWinGridSeñales.ActiveRow.Cells["RESBAN"].Text.Trim();
                    string strAgencia = objZalvovexWinGridSeñales.ActiveRow.Cells["RESAGE"].Text.Trim();
                    string strDc = objZalvovexWinGridSeñales.ActiveRow.Cells["RESDC"].Text.Trim();
                    string strCuenta = objZalvovexWinGridSeñales.ActiveRow.Cells["RESCTA"].Text.Trim();
                    string strTalon = objZalvovexWinGridSeñales.ActiveRow.Cells["RESNRTA"].Text.Trim();
                    // Convert.ToDateTime turns a null reference into DateTime.MinValue, which is
                    // the same value the else branch writes for non-cheque rows.
                    DateTime dFechaVenc = System.Convert.ToDateTime(objZalvovexWinGridSeñales.ActiveRow.Cells["RESFEVTO"].Value);

                    // ShowDialog blocks until the dialog closes; the values written back below are
                    // read only after that.
                    Comunicacion.ModuloPromotora.Reservas.getFormSeñalPagoChequePagare(sCodigoEmpresa, strIbanPais, strIbanDc, strBic, strBanco, strAgencia, strDc, strCuenta,
                        strTalon, dFechaVenc).ShowDialog();

                    // The edited values are read back through static getters on
                    // FormSeñalPagoChequePagare rather than from the dialog instance, and each one
                    // overwrites its cell.
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESIBPA"].Value = FormSeñalPagoChequePagare.getIbanPais();
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESIBDC"].Value = FormSeñalPagoChequePagare.getIbanDc();
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESBIC"].Value = FormSeñalPagoChequePagare.getBic();
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESBAN"].Value = FormSeñalPagoChequePagare.getBanco();
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESAGE"].Value = FormSeñalPagoChequePagare.getAgencia();
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESDC"].Value = FormSeñalPagoChequePagare.getDC();
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESCTA"].Value = FormSeñalPagoChequePagare.getCuenta();
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESNRTA"].Value = FormSeñalPagoChequePagare.getTalon();
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESFEVTO"].Value = FormSeñalPagoChequePagare.getFechaVenc();
                }
                else
                {
                    // For payment types without bank data, every bank field is emptied so stale
                    // cheque details do not stay on the row.
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESIBPA"].Value = "";
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESIBDC"].Value = "";
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESBIC"].Value = "";
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESBAN"].Value = "";
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESAGE"].Value = "";
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESDC"].Value = "";
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESCTA"].Value = "";
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESNRTA"].Value = "";
                    // "01/01/0001" parses to DateTime.MinValue whether the culture reads it
                    // day-first or month-first, and it marks the row as having no due date.
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESFEVTO"].Value = DateTime.Parse("01/01/0001");
                }
            }


            //Para calcular la facturación
            if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESFASN"].Activated == true)
            {
                // "No" disables the deposit and invoicing buttons and zeroes IVA, so the total
                // equals the bare amount. For example, RESIMP 500 gives RESIVA 0 and RESTOT 500.
                if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESFASN"].Text.ToString().Equals("No"))
                {
                    objZalvovexButtonBISeñal.Enabled = false;
                    objZalvovexButtonFacturacion.Enabled = false;
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value = 0;
                    // An empty amount cell holds DBNull, and it is set to 0 before the total is
                    // computed.
                    if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value == DBNull.Value)
                    {
                        objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value = 0;
                    }
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESTOT"].Value = System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value) + System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value);
                }
                else
                {
                    // Any value other than "No" is treated as invoiced. The contract print button
                    // is enabled here but is not disabled in the "No" branch.
                    objZalvovexButtonBISeñal.Enabled = true;
                    objZalvovexButtonImprimirContrato.Enabled = true;
                    // The invoicing button is enabled only when the reservation is confirmed and
                    // invoicing is not deferred to the end.
                    if (!bFacturaAlFinal && bConfirmar)
                    {
                        objZalvovexButtonFacturacion.Enabled = true;
                    }

                    if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value == DBNull.Value)
                    {
                        objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value = 0;
                    }
                    // IVA is the amount times the percentage editor's value divided by 100,
                    // rounded to 2 decimals. For example, RESIMP 1000 and percentage 21 give
                    // RESIVA 210.00 and RESTOT 1210.00. Text in the editor that is not numeric
                    // makes Convert.ToDecimal throw.
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value = Math.Round(System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value) * (System.Convert.ToDecimal(objZalvovexTextEditorIvaPorcentaje.Text) / 100), 2);
                    objZalvovexWinGridSeñales.ActiveRow.Cells["RESTOT"].Value = System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value) + System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value);
                }
            }
        }
        
        /// <summary>
        /// Every new holder row gets the company code, the reservation number, REREN 1 and RETPPRI
        /// 0. These are the same key values the dialog path below writes row by row.
        /// </summary>
        private void objZalvovexWinGridTitulares_AfterRowInsert(object sender, RowEventArgs e)
        {
            objZalvovexWinGridTitulares.ActiveRow.Cells["EMIBCOD"].Value = sCodigoEmpresa.Trim();
            objZalvovexWinGridTitulares.ActiveRow.Cells["RENRO"].Value = iCodigoReserva;
            objZalvovexWinGridTitulares.ActiveRow.Cells["REREN"].Value = 1;
            objZalvovexWinGridTitulares.ActiveRow.Cells["RETPPRI"].Value = 0;
        }

        private void objZalvovexWinGridTitulares_ClickCellButton(object sender, CellEventArgs e)
        {
            // Only the button in the client-code column is handled; the column key is compared in
            // upper case.
            if (e.Cell.Column.Key.ToUpper().Equals("RETCOD"))
            {
                // bExterna selects the source of holders: a client search returning a single pick,
                // or the passbook dialog that can return several clients.
                if (bExterna == false)
                {
                    DataTable dtDatos = Busquedas.ClientesReserva();

                    // An empty search result, such as a cancelled search, leaves the row
                    // unchanged. Otherwise the first column of the first row is taken as the
                    // client code, and the full name is looked up with it.
                    if (dtDatos.Rows.Count > 0)
                    {
                        objZalvovexWinGridTitulares.Rows[e.Cell.Row.Index].Cells["RETCOD"].Value = System.Convert.ToString(dtDatos.Rows[0][0]).Trim();
                        objZalvovexWinGridTitulares.Rows[e.Cell.Row.Index].Cells["NOMBRE"].Value = VelvoRia.SQLOrathor.Tablas.Clientes.NombreCompleto(System.Convert.ToString(dtDatos.Rows[0][0]).Trim(), BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else
                {
                    // Any exception from the dialog, the lookups or the row inserts is caught and
                    // discarded. Rows added before the failure stay in the grid.
                    try
                    {
                        Comunicacion.ModuloPromotora.Reservas.getFormIngresarLibreta().ShowDialog();
                        // The flag is raised after the dialog returns and before the holder rows
                        // are inserted.
                        bNoRefresca = true;
                        DataTable dtDatos = FormSeleccionTitulares.getDatosCliente();
                        // Each DataRow returned by the selection form becomes one grid row, taking
                        // its "Cedula" and "Tipo" columns as code and type.
                        foreach (DataRow rowActual in dtDatos.Rows)           //INSERTANDO EN EL GRID
                        {
                            // The writes that follow target ActiveRow, so they fill whichever row
                            // is active after CrearFilaVacia creates the empty row.
                            objZalvovexGridClassTitulares.CrearFilaVacia();
                            objZalvovexWinGridTitulares.ActiveRow.Cells["EMIBCOD"].Value = sCodigoEmpresa.Trim();
                            objZalvovexWinGridTitulares.ActiveRow.Cells["RENRO"].Value = iCodigoReserva;
                            objZalvovexWinGridTitulares.ActiveRow.Cells["REREN"].Value = 1;
                            objZalvovexWinGridTitulares.ActiveRow.Cells["RETCOD"].Value = rowActual["Cedula"];
                            objZalvovexWinGridTitulares.ActiveRow.Cells["RETTIP"].Value = rowActual["Tipo"];
                            objZalvovexWinGridTitulares.ActiveRow.Cells["RETPUSU"].Value = 0;
                            objZalvovexWinGridTitulares.ActiveRow.Cells["RETPPRI"].Value = 0;
                            objZalvovexWinGridTitulares.ActiveRow.Cells["RETPCOM"].Value = 0;
                            // The name comes from the client table by code, not from the dialog's
                            // data.
                            objZalvovexWinGridTitulares.ActiveRow.Cells["NOMBRE"].Value = VelvoRia.SQLOrathor.Tablas.Clientes.NombreCompleto(rowActual["Cedula"].ToString(), BBDDOrathor.GetConexionPrincipal());
                        }
                    }
                    catch
                    { }
                }
            }
        }

        private void objZalvovexWinGridTitulares_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // Runs only when leaving the client-code cell. Other cells of the holders grid are not
            // checked here.
            if (objZalvovexWinGridTitulares.ActiveRow.Cells["RETCOD"].Activated == true)
            {
                Zalvovex.BasesDatos.BBDD conn = BBDDOrathor.GetConexionPrincipal();
                // An empty code short-circuits before the database lookup. An empty code and a
                // code not found in the client table both end in the else branch.
                if (objZalvovexWinGridTitulares.ActiveRow.Cells["RETCOD"].Text != "" && VelvoRia.SQLOrathor.Tablas.Clientes.Existe(objZalvovexWinGridTitulares.ActiveRow.Cells["RETCOD"].Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexWinGridTitulares.ActiveRow.Cells["NOMBRE"].Value = VelvoRia.SQLOrathor.Tablas.Clientes.NombreCompleto(objZalvovexWinGridTitulares.ActiveRow.Cells["RETCOD"].Text.Trim(), BBDDOrathor.GetConexionPrincipal());
                }
                else
                {
                    // Ponemos el nombre a vacío por si tenía puesto alguno anteriormente
                    objZalvovexWinGridTitulares.ActiveRow.Cells["NOMBRE"].Value = "";
                }
            }            
           
        }
        /// <summary>
        /// Entering edit mode clears the validation marks on the holders grid and the position
        /// label.
        /// </summary>
        private void objZalvovexWinGridTitulares_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderGridTitulares.SetError(objZalvovexWinGridTitulares, "");
            objErrorProviderTabReservas.SetError(objLabel_Posicion, "");
        }
       
        #endregion Eventos del grid para Titulares
        
        #region Eventos del grid para Señales

        

        /// <summary>
        /// Runs when the amount cell loses focus. An amount below the configured minimum
        /// dImporteSeñal only sets an error mark: the cell is not reverted, the move is not
        /// cancelled, and IVA and total keep their old values.
        /// </summary>
        private void objZalvovexWinGridSeñales_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {

            if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Activated == true)
            {
                // The IVA flag is tested here against "Si" after trimming, while CellChange tests
                // for "No". A value that is neither counts as invoiced in CellChange but as not
                // invoiced here.
                if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESFASN"].Text.Trim().Equals("Si") == true)
                {
                    if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value == DBNull.Value)
                    {
                        objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value = 0;
                    }

                    // The minimum applies in both branches. For example, with dImporteSeñal 300 an
                    // amount of 250 shows the message and leaves totals untouched, while 300
                    // passes.
                    if ((decimal)objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value < dImporteSeñal)
                    {
                        objErrorProviderGridSeñales.SetError(objZalvovexWinGridSeñales, "La señal mínima definida es  " + dImporteSeñal);
                    }
                    else
                    {
                        // Same IVA formula as in CellChange, so the total stays consistent
                        // whichever event updates it last.
                        objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value = Math.Round(System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value) * (System.Convert.ToDecimal(objZalvovexTextEditorIvaPorcentaje.Text) / 100), 2);
                        objZalvovexWinGridSeñales.ActiveRow.Cells["RESTOT"].Value = System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value) + System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value);
                    }
                }
                else
                {
                    if (objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value == DBNull.Value)
                    {
                        objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value = 0;
                    }

                    if ((decimal)objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value < dImporteSeñal)
                    {
                        objErrorProviderGridSeñales.SetError(objZalvovexWinGridSeñales, "La señal mínima definida es  " + dImporteSeñal);
                    }
                    else
                    {
                        // Amounts without IVA keep a zero IVA, so the total equals the amount.
                        objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value = 0;
                        objZalvovexWinGridSeñales.ActiveRow.Cells["RESTOT"].Value = System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIMP"].Value) + System.Convert.ToDecimal(objZalvovexWinGridSeñales.ActiveRow.Cells["RESIVA"].Value);
                    }
                }
            }
        }

        #endregion Eventos del grid para Señales

        #region Eventos del grid para Extras

        /// <summary>
        /// The search filters extras by the current promotion code. From the first row of the
        /// result, columns 1 to 4 fill code, description, unit and price; column 0 is not used. A
        /// result with no rows changes nothing.
        /// </summary>
        private void objZalvovexWinGridExtras_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("CODIGOEXTRA"))
            {
                DataTable dtDatos = Busquedas.Extras(sCodigoPromocion.Trim());

                if (dtDatos.Rows.Count > 0)
                {
                    objZalvovexWinGridExtras.Rows[e.Cell.Row.Index].Cells["CODIGOEXTRA"].Value = System.Convert.ToString(dtDatos.Rows[0][1]).Trim();
                    objZalvovexWinGridExtras.Rows[e.Cell.Row.Index].Cells["DESCRIPCION"].Value = System.Convert.ToString(dtDatos.Rows[0][2]).Trim();
                    objZalvovexWinGridExtras.Rows[e.Cell.Row.Index].Cells["UMEDIDA"].Value = System.Convert.ToString(dtDatos.Rows[0][3]).Trim();
                    objZalvovexWinGridExtras.Rows[e.Cell.Row.Index].Cells["PRECIO"].Value = System.Convert.ToString(dtDatos.Rows[0][4]).Trim();
                }
            }
        }

        /// <summary>
        /// New extra rows get the reservation keys, and ENESCRITURA starts as "S".
        /// </summary>
        private void objZalvovexWinGridExtras_AfterRowInsert(object sender, RowEventArgs e)
        {
            objZalvovexWinGridExtras.ActiveRow.Cells["EMIBCOD"].Value = sCodigoEmpresa.Trim();
            objZalvovexWinGridExtras.ActiveRow.Cells["RENRO"].Value = iCodigoReserva;
            objZalvovexWinGridExtras.ActiveRow.Cells["REREN"].Value = 1;
            objZalvovexWinGridExtras.ActiveRow.Cells["ENESCRITURA"].Value = "S";
            
        }

        private void objZalvovexWinGridExtras_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // The connection is fetched on every cell exit and reused for all the extras lookups
            // below.
            Zalvovex.BasesDatos.BBDD conn = BBDDOrathor.GetConexionPrincipal();
            // Leaving the code cell either loads the extra's description, unit and price or, for
            // an empty or unknown code, blanks them. Both paths reset quantity and amount so no
            // amount from a previous code survives.
            if (objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Activated  == true)
            {
                
                    
                // The code value is converted with Convert.ToInt32 before the existence check, so
                // the lookup uses the numeric code.
                if (objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Text != "" && VelvoRia.SQLOrathor.Tablas.Net08Extras.Existe(sCodigoPromocion, Convert.ToInt32(objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value), conn))
                {
                    objZalvovexWinGridExtras.ActiveRow.Cells["DESCRIPCION"].Value = VelvoRia.SQLOrathor.Tablas.Net08Extras.Descripcion(sCodigoPromocion, Convert.ToInt32(objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value), conn);
                    objZalvovexWinGridExtras.ActiveRow.Cells["UMEDIDA"].Value = VelvoRia.SQLOrathor.Tablas.Net08Extras.Unidad(sCodigoPromocion, Convert.ToInt32(objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value), conn);
                    objZalvovexWinGridExtras.ActiveRow.Cells["PRECIO"].Value = VelvoRia.SQLOrathor.Tablas.Net08Extras.Precio(sCodigoPromocion, Convert.ToInt32(objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value), conn);
                    objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Value = DBNull.Value;
                    objZalvovexWinGridExtras.ActiveRow.Cells["IMPORTE"].Value = DBNull.Value;
                }
                else
                {
                    objZalvovexWinGridExtras.ActiveRow.Cells["DESCRIPCION"].Value = "";
                    objZalvovexWinGridExtras.ActiveRow.Cells["UMEDIDA"].Value = DBNull.Value;
                    objZalvovexWinGridExtras.ActiveRow.Cells["PRECIO"].Value = DBNull.Value;
                    objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Value = DBNull.Value;
                    objZalvovexWinGridExtras.ActiveRow.Cells["IMPORTE"].Value = DBNull.Value;
                }
            }

            // Leaving the quantity cell recomputes IMPORTE and the extras totals, but only for a
            // known code and only while IsDatosGuardadosEnBaseDatos is false.
            if (objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Activated == true )
            {
                
                     if ( objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value != DBNull.Value && VelvoRia.SQLOrathor.Tablas.Net08Extras.Existe(sCodigoPromocion, Convert.ToInt32(objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value), conn)
                         && objZalvovexGridSoloClassExtras.IsDatosGuardadosEnBaseDatos() == false)
                     {
                              if (objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Value != DBNull.Value)
                              {
                                   // IMPORTE is quantity times price, rounded to 2 decimals. For
                                   // example, 3 × 12.50 gives 37.50.
                                   objZalvovexWinGridExtras.ActiveRow.Cells["IMPORTE"].Value = Math.Round(Convert.ToDecimal(objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Value) * Convert.ToDecimal(objZalvovexWinGridExtras.ActiveRow.Cells["PRECIO"].Value), 2);
                                   CalcularTotalesExtras();
                              }
                              else
                              {
                                   // Clearing the quantity also clears the amount, and totals are
                                   // recomputed so the removed amount drops out.
                                   objZalvovexWinGridExtras.ActiveRow.Cells["IMPORTE"].Value = DBNull.Value;    
                                   CalcularTotalesExtras();             
                              }
                     }
            }

        }

        /// <summary>
        /// Entering edit mode clears the validation marks on the extras grid and the extras tab
        /// label.
        /// </summary>
        private void objZalvovexWinGridExtras_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderGridExtras.SetError(objZalvovexWinGridExtras, "");
            objErrorProviderTabExtras.SetError(objLabel_Posicion, "");
        }

        private void objZalvovexWinGridExtras_CellChange(object sender, CellEventArgs e)
        {
           

           // Editing ENESCRITURA recalculates totals only for rows with a known extra and an
           // amount already set.
           if (objZalvovexWinGridExtras.ActiveRow.Cells["ENESCRITURA"].Activated == true)
            {
                
                if (objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value != DBNull.Value && VelvoRia.SQLOrathor.Tablas.Net08Extras.Existe(sCodigoPromocion, Convert.ToInt32(objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value), BBDDOrathor.GetConexionPrincipal())
                    && objZalvovexWinGridExtras.ActiveRow.Cells["IMPORTE"].Value != DBNull.Value )
                {
                    CalcularTotalesExtras();
                }

            }

            // While the quantity is typed, IMPORTE is updated live under the same conditions as on
            // cell exit. Totals are not recomputed here; CalcularTotalesExtras runs when the cell
            // is left.
            if (objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Activated == true)
            {
                
                    if (objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value != DBNull.Value
                        && VelvoRia.SQLOrathor.Tablas.Net08Extras.Existe(sCodigoPromocion, Convert.ToInt32(objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value), BBDDOrathor.GetConexionPrincipal())
                        && objZalvovexGridSoloClassExtras.IsDatosGuardadosEnBaseDatos() == false)
                    {

                          if (objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Value != DBNull.Value )
                          {
                                objZalvovexWinGridExtras.ActiveRow.Cells["IMPORTE"].Value = Math.Round(Convert.ToDecimal(objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Value) * Convert.ToDecimal(objZalvovexWinGridExtras.ActiveRow.Cells["PRECIO"].Value), 2);
                          }
                          else
                          {
                                objZalvovexWinGridExtras.ActiveRow.Cells["IMPORTE"].Value = DBNull.Value;
                          } 

                    }
            }


        }

        /// <summary>
        /// Totals are recomputed after rows are deleted so removed amounts drop out.
        /// </summary>
        private void objZalvovexWinGridExtras_AfterRowsDeleted(object sender, EventArgs e)
        {
            CalcularTotalesExtras();
        }

        #endregion Eventos del grid para Extras

        /// <summary>
        /// Opens the Word template selection for sales invoices, passing the company, reservation,
        /// renewal number from the editor, promotion and a payment number.
        /// </summary>
        private void objZalvovexButtonFacturacion_Click(object sender, EventArgs e)
        {
            long iNumExpe = 0;
            long iRenovacion = Convert.ToInt64(objZalvovexTextEditorNumRenovacion.Text);
            
            // Each row overwrites iNumExpe, so the value passed on is RESNRO of the last payment
            // row, or 0 when the grid has no rows.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow rowCambExpe in objZalvovexWinGridSeñales.Rows)
            {
                iNumExpe = System.Convert.ToInt64(rowCambExpe.Cells["RESNRO"].Value);
            }
           
            // The form is built with the invoice template type and shown modally; nothing is read
            // back from it afterwards.
            FormSeleccionPlantillaWord pepito = Comunicacion.ModuloPromotora.Reservas.getFormSeleccionPlantillaWord(sCodigoEmpresa, iCodigoReserva, iRenovacion, sCodigoPromocion, iNumExpe, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.FacturasDeVentaFacturas);
            pepito.ShowDialog();


        }


    }
}
