/*
 * Drives the client form's zone and currency fields and its bank, company–representative,
 * representative–branch and tariff grids. Cell buttons and search buttons call lookups that return
 * a DataTable, and the first row's columns are copied into a grid cell or text box. New grid rows
 * get the client code written into them, and row or cell exits ask the matching grid helper object
 * to refresh its external columns. The comprobaciones methods each walk a grid twice. The first
 * pass builds per-row error text for empty cells and for codes the database lookups do not find,
 * and the second pass flags trimmed, case-insensitive duplicate pairs. The text is shown through
 * an ErrorProvider, and any text makes the method return false.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using ORATHOR.MenuPrincipal;
using WelriTor;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;
using System;
using System.Data;
using System.Windows.Forms;

namespace ORATHOR.ModuloTerceros.Terceros
{
    public partial class FormClientesTerceros : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles button clicks in the bank grid's cells. The column key is upper-cased before
        /// comparing, so one handler serves the company, bank and agency columns, and a click
        /// matches at most one block.
        /// </summary>
        private void objZalvovexWinGridDomiciliacionBancaria_ClickCellButton(object sender, CellEventArgs e)
        {

            if (e.Cell.Column.Key.ToUpper().Equals("CLRCIEM"))
            {            
                // Only column 0 of the lookup's first row is used. An empty table leaves the cell
                // as it was.
                DataTable pDataTableTemp = Busquedas.Empresas();
                if (pDataTableTemp.Rows.Count > 0)
                {
                    //Colocamos el campo empresa
                    objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["ClRCIEm"].Value = Convert.ToString(pDataTableTemp.Rows[0][0]).Trim();
                }
                // Runs whether or not a company was picked, so the helper's external columns are
                // refreshed after every click on this column.
                objZalvovexGridSoloClassBancaria.RefrescarColumnasExternas();
            }
            if (e.Cell.Column.Key.ToUpper().Equals("CLRCBANC"))
            {
                // No refresh is called after a bank pick here. BeforeCellDeactivate refreshes the
                // helper when the cell loses focus.
                DataTable pDataTableTemp = Busquedas.Bancos();
                if (pDataTableTemp.Rows.Count > 0)
                {
                    //Colocamos el campo banco
                    objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["CLRCBANC"].Value = Convert.ToString(pDataTableTemp.Rows[0][0]).Trim();
                }
          
            }
            if (e.Cell.Column.Key.ToUpper().Equals("CLRCAGEC"))
            {
                // The agency lookup is filtered by bank, so an empty bank cell stops the click
                // with a message and the agency cell is not touched.
                if (objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["CLRCBANC"].Text == string.Empty)
                {
                    ZalvovexMessageBox.Show("Para adjuntar agencias bancarias debe tener un banco seleccionado", "Información:",ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                    return;
                }
                //Agencias

                DataTable pDataTableTemp = Busquedas.Agencias(Convert.ToString(objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["ClRCBanC"].Value));
                // Unlike the other lookups in this file, the agency value is taken from column 1
                // of the first row, not column 0.
                if (pDataTableTemp.Rows.Count > 0)
                {
                    //Colocamos el campo agencias
                    objZalvovexWinGridDomiciliacionBancaria.Rows[e.Cell.Row.Index].Cells["CLRCAGEC"].Value = Convert.ToString(pDataTableTemp.Rows[0][1]).Trim();
                }

            }

        }

        /// <summary>
        /// Adds a blank row through the grid helper. AfterRowInsert then fills in the client code.
        /// </summary>
        private void objZalvovexButtonNuevaDomiciliacion_Click(object sender, EventArgs e)
        {
            objZalvovexGridSoloClassBancaria.CrearFilaVacia();
        }
  
        /// <summary>
        /// Writes into ActiveRow, not e.Row, so the inserted row is expected to be the active one
        /// when this fires. The client code is copied as text, even when the box is empty.
        /// </summary>
        private void objZalvovexWinGridDomiciliacionBancaria_AfterRowInsert(object sender, RowEventArgs e)
        {
            //A todos los inserts pasamos el campo de cliente
            objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["CltCod"].Value = objZalvovexTextEditorCodigoCliente.Text;
        
        }

        /// <summary>
        /// Fires on every cell exit of the bank grid, so the refresh also follows codes typed by
        /// hand, not only those chosen with the cell buttons.
        /// </summary>
        private void objZalvovexWinGridDomiciliacionBancaria_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            objZalvovexGridSoloClassBancaria.RefrescarColumnasExternas();      
        }

        #region Gestion

        /// <summary>
        /// Reloads both descriptions from their codes over the main connection. Because both Leave
        /// handlers call this, leaving either code box refreshes both description boxes.
        /// </summary>
        private void ActualizarCamposExternosGestion()
        {

            objZalvovexTextEditor_DescripcionZona.Text = Zonas.Denominacion(Convert.ToString(objZalvovexTextEditor_CodigoZona.Text),BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditor_DescripcionMoneda.Text = GMonedas.Denominacion(Convert.ToString(objZalvovexTextEditor_CodigoMoneda.Text), BBDDOrathor.GetConexionPrincipal());
      
        }
    
        
        /// <summary>
        /// Blanks both description boxes and leaves the code boxes as they are.
        /// </summary>
        private void limpiarCamposExternosGestion()
        {
            objZalvovexTextEditor_DescripcionZona.Text = "";
            objZalvovexTextEditor_DescripcionMoneda.Text = "";
        }
        
        /// <summary>
        /// Validates currency, zone and the company–representative grid, and puts error marks on
        /// the description boxes and the grid. It returns true only when both codes are blank or
        /// found, no row has an empty cell or an unknown code, and no company–representative pair
        /// repeats.
        /// </summary>
        private bool comprobacionesErrorProviderEmpresa()
        {
            #region Representante

            // All grid errors are appended to this one string. If it is still empty at the end,
            // the grid is error-free.
            string pMensajeError = "";
            // One-based row number used in the "Error en Fila" headers. The first data row reports
            // as 1.
            int pNumFila = 0;
            // Becomes nonzero once the empty-cell check has written this row's header, so the
            // existence checks below do not write the header again.
            int pTieneError = 0;

            int pContador = 0;
            string pEmpresa = string.Empty;
            string pRepresentante = string.Empty;

            int pIndice = 0;

            // Starts true. It turns false on a currency or zone failure, on a duplicate, or at the
            // end when any grid message was built.
            bool pTodoOK = true;
            #endregion


            #region Gestión

            //Moneda

            string psMoneda = objZalvovexTextEditor_CodigoMoneda.Text;
            // A blank currency code is not checked, so it neither sets nor clears the error mark.
            if (!psMoneda.Equals(""))
            {
                if (GMonedas.Existe(Convert.ToString(psMoneda), BBDDOrathor.GetConexionPrincipal()))
                {

                    // The mark sits on the description box, not the code box. An empty message
                    // removes it.
                    objErrorProviderMoneda.SetError(objZalvovexTextEditor_DescripcionMoneda, "");
                }
                else
                {
                    objErrorProviderMoneda.SetError(objZalvovexTextEditor_DescripcionMoneda, "Código de moneda no existe o no se ha ingresado correctamente");
                    // Setting this false here also turns off the duplicate scan further down,
                    // because that scan runs only while pTodoOK is true.
                    pTodoOK = false;

                }
            }

            //Zona

            string psZona = objZalvovexTextEditor_CodigoZona.Text;
            // Same rule as currency: a blank zone is accepted without a lookup.
            if (!psZona.Equals(""))
            {
                if (Zonas.Existe(Convert.ToString(psZona), BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProviderZona.SetError(objZalvovexTextEditor_DescripcionZona, "");
                }
                else
                {
                    objErrorProviderZona.SetError(objZalvovexTextEditor_DescripcionZona, "Código de zona no existe o no se ha ingresado correctamente");
                    pTodoOK = false;
                    
                }
            }

            // First pass: checks each row for empty cells and for codes the database does not
            // find.
            foreach (UltraGridRow pRow in objZalvovexWinGridEmpresa.Rows)
            {
                pNumFila = pNumFila + 1;
                // Reset per row, so each row gets at most one header from the empty-cell check.
                pTieneError = 0;

                // DBNull marks a cell that was never filled. For example, a second row with a
                // company but no representative adds "Error en Fila 2" followed by the
                // representative line.
                if (pRow.Cells["CLEMREP"].Value == System.DBNull.Value || pRow.Cells["CLCOREP"].Value == System.DBNull.Value)
                {
                    pTieneError = pTieneError + 1;
                    pMensajeError = pMensajeError + "Error en Fila " + Convert.ToString(pNumFila) + "\n";
                    if (pRow.Cells["CLEMREP"].Value == System.DBNull.Value)
                    {
                        pMensajeError = pMensajeError + "   Error : Debe introducir una empresa\n";
                    }
                    if (pRow.Cells["CLCOREP"].Value == System.DBNull.Value)
                    {
                        pMensajeError = pMensajeError + "   Error : Debe introducir una representante\n";
                    }

                }

                // The company is checked on its own, even when the representative is empty, so a
                // row can report both a missing representative and an unknown company.
                if (pRow.Cells["CLEMREP"].Value != System.DBNull.Value)
                {
                    pEmpresa = pRow.Cells["CLEMREP"].Text;
                    if (!Empresa.Existe(Convert.ToString(pEmpresa), BBDDOrathor.GetConexionPrincipal()))
                    {

                        // Writes the header only if the empty-cell check did not already write one
                        // for this row.
                        if (pTieneError == 0)
                        {
                            pMensajeError = pMensajeError + "Error en Fila " + Convert.ToString(pNumFila) + "\n";
                        }
                        pMensajeError = pMensajeError + "   Error : Código no existe \n";

                    }
                }

                // The pair lookup needs both cells filled. Rows missing either value were already
                // reported above.
                if (pRow.Cells["CLEMREP"].Value != System.DBNull.Value && pRow.Cells["CLCOREP"].Value != System.DBNull.Value)
                {
                    pEmpresa = pRow.Cells["CLEMREP"].Text;
                    pRepresentante = pRow.Cells["CLCOREP"].Text;
                    // The representative text must parse as an integer. Convert.ToInt64 throws a
                    // FormatException otherwise, and this method does not catch it.
                    if (!GRepres.Existe(Convert.ToString(pEmpresa), Convert.ToInt64(pRepresentante), BBDDOrathor.GetConexionPrincipal()))
                    {
                        if (pTieneError == 0)
                        {
                            pMensajeError = pMensajeError + "Error en Fila " + Convert.ToString(pNumFila) + "\n";
                        }
                        pMensajeError = pMensajeError + "   Error : Código no existe \n";

                    }
                }
            }

            // Second pass: for each complete row, counts how many rows in the grid hold the same
            // pair.
            foreach (UltraGridRow pRow in objZalvovexWinGridEmpresa.Rows)
            {
                if (pRow.Cells["CLEMREP"].Value !=System.DBNull.Value && pRow.Cells["CLCOREP"].Value != System.DBNull.Value)
                {
                    pEmpresa = pRow.Cells["CLEMREP"].Text;
                    pRepresentante = pRow.Cells["CLCOREP"].Text;

                    // The scan runs only while pTodoOK is true, so a currency or zone error, or an
                    // earlier duplicate, skips every later comparison.
                    if (pTodoOK == true)
                    {

                        foreach (UltraGridRow pRowInterno in objZalvovexWinGridEmpresa.Rows)
                        {
                            pNumFila = pNumFila + 1;
                            // Both sides are trimmed and upper-cased, so "a " with 1 matches "A"
                            // with 1.
                            if (pRowInterno.Cells["CLEMREP"].Text.ToUpper().Trim() == pEmpresa.ToUpper().Trim()
                                    && pRowInterno.Cells["CLCOREP"].Text.ToUpper().Trim() == pRepresentante.ToUpper().Trim())
                            {
                                pContador = pContador + 1;
                                // The count includes the outer row itself, so a second match means
                                // a duplicate. For rows (A,1) and (a ,1), the first outer row
                                // counts 1, then 2, writes one "Registro Duplicado" and sets
                                // pTodoOK false, which skips the scan for the second outer row.
                                if (pContador > 1)
                                {
                                    pMensajeError = pMensajeError + "   Fila número " + pIndice + " \n";
                                    pMensajeError = pMensajeError + "   Error : Registro Duplicado \n";
                                    pTodoOK = false;

                                }

                            }


                        }
                    }

                    // Reset before the next outer row so counts do not carry over between pairs.
                    pContador = 0;
                    pIndice = 0;
                }
            }

            // Any text at all makes the result false. This includes "Código no existe" lines,
            // which never set pTodoOK themselves.
            if (pMensajeError != "")
            {
                objErrorProviderGridEmpresas.SetError(objZalvovexWinGridEmpresa, pMensajeError);
                pTodoOK = false;

            }
            else
            {
                // Clears an earlier grid mark once the grid passes.
                objErrorProviderGridEmpresas.SetError(objZalvovexWinGridEmpresa, "");

            }
            #endregion


            return pTodoOK;

        }

        /// <summary>
        /// This check works like the company check but on objZalvovexWinGridRepresentante. Each pair is
        /// company plus branch, checked through GDelegac.Existe. It returns false if any message
        /// was built or a duplicate was found.
        /// </summary>
        private bool comprobacionesErrorProviderRepresentante()
        {
            #region Representante
            {
                string pMensajeError = "";
                int pNumFila = 0;
                int pTieneError = 0;

                int pContador = 0;
                string pEmpresa = string.Empty;
                string pDelegacion = string.Empty;

                int pIndice = 0;

                bool pTodoOK = true;

                foreach (UltraGridRow pRow in objZalvovexWinGridRepresentante.Rows)
                {
                    pNumFila = pNumFila + 1;
                    pTieneError = 0;

                    // A row needs both a company and a branch. Either DBNull writes the row header
                    // and a line for each missing cell.
                    if (pRow.Cells["CLEMDEL"].Value == System.DBNull.Value || pRow.Cells["CLCODEL"].Value == System.DBNull.Value)
                    {
                        pTieneError = pTieneError + 1;
                        pMensajeError = pMensajeError + "Error en Fila " + Convert.ToString(pNumFila) + "\n";
                        if (pRow.Cells["CLEMDEL"].Value == System.DBNull.Value)
                        {
                            pMensajeError = pMensajeError + "   Error : Debe introducir una empresa\n";
                        }
                        if (pRow.Cells["CLCODEL"].Value == System.DBNull.Value)
                        {
                            pMensajeError = pMensajeError + "   Error : Debe introducir una empresa\n";
                        }

                    }

                    if (pRow.Cells["CLEMDEL"].Value != System.DBNull.Value)
                    {
                        pEmpresa = pRow.Cells["CLEMDEL"].Text;
                        if (!Empresa.Existe(Convert.ToString(pEmpresa), BBDDOrathor.GetConexionPrincipal()))
                        {

                            if (pTieneError == 0)
                            {
                                pMensajeError = pMensajeError + "Error en Fila " + Convert.ToString(pNumFila) + "\n";
                            }
                            pMensajeError = pMensajeError + "   Error : Código no existe \n";

                        }
                    }

                    if (pRow.Cells["CLEMDEL"].Value != System.DBNull.Value && pRow.Cells["CLCODEL"].Value != System.DBNull.Value)
                    {
                        pEmpresa = pRow.Cells["CLEMDEL"].Text;
                        pDelegacion = pRow.Cells["CLCODEL"].Text;
                        // The branch text must parse as an integer for Convert.ToInt64, or a
                        // FormatException leaves the method.
                        if (!GDelegac.Existe(Convert.ToString(pEmpresa), Convert.ToInt64(pDelegacion), BBDDOrathor.GetConexionPrincipal()))
                        {
                            if (pTieneError == 0)
                            {
                                pMensajeError = pMensajeError + "Error en Fila " + Convert.ToString(pNumFila) + "\n";
                            }
                            pMensajeError = pMensajeError + "   Error : Código no existe \n";

                        }
                    }
                }

                {
                    foreach (UltraGridRow pRow in objZalvovexWinGridRepresentante.Rows)
                    {
                        if (pRow.Cells["CLEMDEL"].Value != System.DBNull.Value && pRow.Cells["CLCODEL"].Value != System.DBNull.Value)
                        {
                            pEmpresa = pRow.Cells["CLEMDEL"].Text;
                            pDelegacion = pRow.Cells["CLCODEL"].Text;

                            // pTodoOK changes only in this scan here, so the first duplicate found
                            // stops the comparisons for all later rows.
                            if (pTodoOK == true)
                            {

                                foreach (UltraGridRow pRowInterno in objZalvovexWinGridRepresentante.Rows)
                                {
                                    pNumFila = pNumFila + 1;
                                    if (pRowInterno.Cells["CLEMDEL"].Text.ToUpper().Trim() == pEmpresa.ToUpper().Trim()
                                            && pRowInterno.Cells["CLCODEL"].Text.ToUpper().Trim() == pDelegacion.ToUpper().Trim())
                                    {
                                        pContador = pContador + 1;
                                        if (pContador > 1)
                                        {
                                            pMensajeError = pMensajeError + "   Fila número " + pIndice + " \n";
                                            pMensajeError = pMensajeError + "   Error : Registro Duplicado \n";
                                            pTodoOK = false;

                                        }

                                    }


                                }
                            }

                            pContador = 0;
                            pIndice = 0;
                        }
                    }
                }

                // Unknown codes leave pTodoOK untouched, so this final check is what turns them
                // into a false result.
                if (pMensajeError != "")
                {
                    objErrorProviderGridRepresentante.SetError(objZalvovexWinGridRepresentante, pMensajeError);
                    pTodoOK = false;

                }
                else
                {
                    objErrorProviderGridRepresentante.SetError(objZalvovexWinGridRepresentante, "");

                }
                return pTodoOK;
            }

            #endregion


        }
  
        /// <summary>
        /// Fills the zone code from column 0 and the description from column 1 of the lookup's
        /// first row. It clears the zone mark because the code came from the lookup itself.
        /// </summary>
        private void objZalvovexButton_BuscaZona_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable pDataTableTemp = Busquedas.Zonas();
                if (pDataTableTemp.Rows.Count > 0)
                {
                    objZalvovexTextEditor_CodigoZona.Text = Convert.ToString(pDataTableTemp.Rows[0][0]).Trim();
                    objZalvovexTextEditor_DescripcionZona.Text = Convert.ToString(pDataTableTemp.Rows[0][1]).Trim();
                    objErrorProviderZona.SetError(objZalvovexTextEditor_DescripcionZona, "");
                }
            }
            catch (GarlaVan.BrariTorException pExcep)
            {
                // The specific exception type is caught before Exception, since the reverse order
                // would not compile. Both paths log the exception and show the standard error
                // message, so the form stays open.
                BrariTor.Log.LogException(pExcep);
                LogicaNegocio.MensajeErrorEstandar(pExcep);
            }
            catch (Exception pError)
            {
                BrariTor.Log.LogException(pError);
                LogicaNegocio.MensajeErrorEstandar(pError);
            }


        }

        /// <summary>
        /// Same flow as the zone button, for currency: column 0 fills the code and column 1 the
        /// description, and the currency mark is cleared.
        /// </summary>
        private void objZalvovexButton_BuscaMoneda_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable pDataTableTemp = Busquedas.Monedas();
                if (pDataTableTemp.Rows.Count > 0)
                {
                    objZalvovexTextEditor_CodigoMoneda.Text = Convert.ToString(pDataTableTemp.Rows[0][0]).Trim();
                    objZalvovexTextEditor_DescripcionMoneda.Text = Convert.ToString(pDataTableTemp.Rows[0][1]).Trim();
                    objErrorProviderMoneda.SetError(objZalvovexTextEditor_DescripcionMoneda, "");
                }

            }
            catch (GarlaVan.BrariTorException pExcep)
            {
                BrariTor.Log.LogException(pExcep);
                LogicaNegocio.MensajeErrorEstandar(pExcep);
            }
            catch (Exception pError)
            {
                BrariTor.Log.LogException(pError);
                LogicaNegocio.MensajeErrorEstandar(pError);
            }
            
        }
        
        #region Líneas

        /// <summary>
        /// Adds a blank row to the company–representative grid through its helper object.
        /// </summary>
        private void crearFilaVaciaGestion()
        {
            objZalvovexGridClassGestionRepresentante.CrearFilaVacia();
        }

        /// <summary>
        /// Refuses to add a row until a client code is present, because AfterRowInsert copies that
        /// code into each new row.
        /// </summary>
        private void objZalvovexButtonLineaGestion_Click(object sender, EventArgs e)
        {
            // TrimEnd makes a code of only spaces count as no client.
            string pCodCliente = objZalvovexTextEditorCodigoCliente.Text.TrimEnd();
            // Clears the grid's old error mark before the client check, so the mark goes away even
            // when the row is refused.
            objErrorProviderGridEmpresas.SetError(objZalvovexWinGridEmpresa, "");
            if (pCodCliente.Equals(""))
            {
                ZalvovexMessageBox.Show("Para anotar inicios debe tener una cliente seleccionado");
                return;
            }
            this.crearFilaVaciaGestion();
        }

        #endregion

        /// <summary>
        /// Leaving the zone box with a code reloads both descriptions. Leaving it blank clears only
        /// the zone description.
        /// </summary>
        private void objZalvovexTextEditor_CodigoZona_Leave(object sender, EventArgs e)
        {
            string pCodigoZona = objZalvovexTextEditor_CodigoZona.Text;
            if (!pCodigoZona.Equals(""))
            {
                this.ActualizarCamposExternosGestion();
            }
            else
            {
                objZalvovexTextEditor_DescripcionZona.Text ="";
            }
        }

        /// <summary>
        /// Same rule for currency: a non-blank code reloads both descriptions, and a blank one
        /// clears only the currency description.
        /// </summary>
        private void objZalvovexTextEditor_CodigoMoneda_Leave(object sender, EventArgs e)
        {
            string pCodigoMoneda = objZalvovexTextEditor_CodigoMoneda.Text;
            if (!pCodigoMoneda.Equals(""))
            {
                this.ActualizarCamposExternosGestion();
            }
            else
            {
                objZalvovexTextEditor_DescripcionMoneda.Text = "";
            }
        }
        #endregion

        #region Línea Representantes

        /// <summary>
        /// Adds a blank row to the representative–branch grid through
        /// objZalvovexGridSoloClassGestionDelegacion.
        /// </summary>
        private void objZalvovexButtonLineaRepresentante_Click(object sender, EventArgs e)
        {
            this.objZalvovexGridSoloClassGestionDelegacion.CrearFilaVacia();
        }

        #endregion

        #region GridEmpresas
     
        /// <summary>
        /// Cell buttons of the company–representative grid. The company column takes column 0 of
        /// the lookup's first row.
        /// </summary>
        private void objZalvovexWinGridEmpresa_ClickCellButton(object sender, CellEventArgs e)
        {

            if (e.Cell.Column.Key.ToUpper().Equals("CLEMREP"))
            {
         
                DataTable pDataTableTemp = Busquedas.Empresas();
                if (pDataTableTemp.Rows.Count > 0)
                {
                    //Colocamos el campo empresa
                    objZalvovexWinGridEmpresa.Rows[e.Cell.Row.Index].Cells["CLEMREP"].Value = Convert.ToString(pDataTableTemp.Rows[0][0]).Trim();
                }
            }
            if (e.Cell.Column.Key.ToUpper().Equals("CLCOREP"))
            {
                // The representative lookup is filtered by company, so an empty company cell stops
                // the click with a message.
                if (objZalvovexWinGridEmpresa.Rows[e.Cell.Row.Index].Cells["CLEMREP"].Text == string.Empty)
                {
                    ZalvovexMessageBox.Show("Para adjuntar un representante debe tener una empresa seleccionada", "Información:",ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                    return;
                }

                // Passes the row's company value to the lookup. An empty result table leaves the
                // representative cell unchanged.
                DataTable pDataTableTemp = Busquedas.Representante(Convert.ToString(objZalvovexWinGridEmpresa.Rows[e.Cell.Row.Index].Cells["CLEMREP"].Value));
                if (pDataTableTemp.Rows.Count > 0)
                {
                    //Colocamos el campo representante
                    objZalvovexWinGridEmpresa.Rows[e.Cell.Row.Index].Cells["CLCOREP"].Value = Convert.ToString(pDataTableTemp.Rows[0][0]).Trim();
                }
                // Refreshes the helper after a representative click, even when nothing was picked.
                objZalvovexGridClassGestionRepresentante.RefrescarColumnasExternas();
            }
        }

        /// <summary>
        /// Same pattern as the company grid, for company and branch cells in
        /// objZalvovexWinGridRepresentante.
        /// </summary>
        private void objZalvovexWinGridRepresentante_ClickCellButton(object sender, CellEventArgs e)
        {

            if (e.Cell.Column.Key.ToUpper().Equals("CLEMDEL"))
            {
                
                DataTable pDataTableTemp = Busquedas.Empresas();
                if (pDataTableTemp.Rows.Count > 0)
                {
                    //Colocamos el campo empresa
                    objZalvovexWinGridRepresentante.Rows[e.Cell.Row.Index].Cells["CLEMDEL"].Value = Convert.ToString(pDataTableTemp.Rows[0][0]).Trim();
                }
            }
            if (e.Cell.Column.Key.ToUpper().Equals("CLCODEL"))
            {
                if (objZalvovexWinGridRepresentante.Rows[e.Cell.Row.Index].Cells["CLEMDEL"].Text == string.Empty)
                {
                    ZalvovexMessageBox.Show("Para adjuntar un representante debe tener una empresa seleccionada", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                    return;
                }

                // The branch lookup is filtered by the row's company, and column 0 of its first
                // row becomes the branch code.
                DataTable pDataTableTemp = Busquedas.Delegacion(Convert.ToString(objZalvovexWinGridRepresentante.Rows[e.Cell.Row.Index].Cells["CLEMDEL"].Value));
                if (pDataTableTemp.Rows.Count > 0)
                {
                    //Colocamos el campo delegación
                    objZalvovexWinGridRepresentante.Rows[e.Cell.Row.Index].Cells["CLCODEL"].Value = Convert.ToString(pDataTableTemp.Rows[0][0]).Trim();
                }
                objZalvovexGridSoloClassGestionDelegacion.RefrescarColumnasExternas();
            }
        }

        /// <summary>
        /// Copies the client code into each new company–representative row so the row carries the
        /// current client.
        /// </summary>
        private void objZalvovexWinGridEmpresa_AfterRowInsert(object sender, RowEventArgs e)
        {
            //A todos los inserts pasamos el campo de cliente
            objZalvovexWinGridEmpresa.ActiveRow.Cells["CLTCOD"].Value = objZalvovexTextEditorCodigoCliente.Text;
        }

        /// <summary>
        /// Same client-code stamping for new representative–branch rows.
        /// </summary>
        private void objZalvovexWinGridRepresentante_AfterRowInsert(object sender, RowEventArgs e)
        {
            //A todos los inserts pasamos el campo de cliente
            objZalvovexWinGridRepresentante.ActiveRow.Cells["CLTCOD"].Value = objZalvovexTextEditorCodigoCliente.Text;
        }

        /// <summary>
        /// Leaving a row refreshes the helper's external columns, so they follow any codes changed
        /// in that row.
        /// </summary>
        private void objZalvovexWinGridEmpresa_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            objZalvovexGridClassGestionRepresentante.RefrescarColumnasExternas();
        }

        /// <summary>
        /// Row-exit refresh for the representative–branch grid's helper.
        /// </summary>
        private void objZalvovexWinGridRepresentante_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            objZalvovexGridSoloClassGestionDelegacion.RefrescarColumnasExternas();
        }
        #endregion

        /// <summary>
        /// Editing the zone code clears its mark at once. The next validation sets it again if
        /// needed.
        /// </summary>
        private void objZalvovexTextEditor_CodigoZona_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderZona.SetError(objZalvovexTextEditor_DescripcionZona, "");
        }

        /// <summary>
        /// Clears the currency mark on each change of the code.
        /// </summary>
        private void objZalvovexTextEditor_CodigoMoneda_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderMoneda.SetError(objZalvovexTextEditor_DescripcionMoneda, "");
        }

        /// <summary>
        /// Same two-pass check as the company grid, on the tariff grid, with each pair made of a
        /// company and a tariff code. It returns false when any message was built or a duplicate
        /// was found.
        /// </summary>
        private bool comprobacionesErrorProviderTarifa()
        {
            string pMensajeError = "";
            int pNumFila = 0;
            int pTieneError = 0;

            int pContador = 0;
            string pEmpresa = string.Empty;
            string pCodTarifa = string.Empty;

            int pIndice = 0;

            bool pTodoOK = true;

            foreach (UltraGridRow pRow in objZalvovexWinGridTarifas.Rows)
            {
                pNumFila = pNumFila + 1;
                pTieneError = 0;

                // Missing company or tariff writes the row header and a line for each empty cell.
                if (pRow.Cells["CltTarEm"].Value == System.DBNull.Value || pRow.Cells["CltTarCod"].Value == System.DBNull.Value)
                {
                    pTieneError = pTieneError + 1;
                    pMensajeError = pMensajeError + "Error en Fila " + Convert.ToString(pNumFila) + "\n";
                    if (pRow.Cells["CltTarEm"].Value == System.DBNull.Value)
                    {
                        pMensajeError = pMensajeError + "   Error : Debe introducir una empresa \n";
                    }
                    if (pRow.Cells["CltTarCod"].Value == System.DBNull.Value)
                    {
                        pMensajeError = pMensajeError + "   Error : Debe introducir una tarifa \n";
                    }

                }

                if (pRow.Cells["CLTTAREM"].Value != System.DBNull.Value)
                {
                    pEmpresa = pRow.Cells["CLTTAREM"].Text;
                    if (!Empresa.Existe(Convert.ToString(pEmpresa), BBDDOrathor.GetConexionPrincipal()))
                    {

                        if (pTieneError == 0)
                        {
                            pMensajeError = pMensajeError + "Error en Fila " + Convert.ToString(pNumFila) + "\n";
                        }
                        pMensajeError = pMensajeError + "   Error : Código no existe \n";

                    }
                }

                if (pRow.Cells["CLTTAREM"].Value != System.DBNull.Value && pRow.Cells["CLTTARCOD"].Value != System.DBNull.Value)
                {
                    pEmpresa = pRow.Cells["CLTTAREM"].Text;
                    pCodTarifa = pRow.Cells["CLTTARCOD"].Text;
                    // The tariff code text must parse as an integer for Convert.ToInt64. A
                    // non-numeric value throws out of this method.
                    if (!GTarifas.Existe(Convert.ToString(pEmpresa), Convert.ToInt64(pCodTarifa), BBDDOrathor.GetConexionPrincipal()))
                    {
                        if (pTieneError == 0)
                        {
                            // In this method the header written by the pair check ends with a
                            // colon, unlike the header written by the empty-cell check.
                            pMensajeError = pMensajeError + "Error en Fila " + Convert.ToString(pNumFila) + ":\n";
                        }
                        pMensajeError = pMensajeError + "   Error : Código no existe \n";

                    }
                }
            }

            {
                foreach (UltraGridRow pRow in objZalvovexWinGridTarifas.Rows)
                {
                    if (pRow.Cells["CLTTAREM"].Value != System.DBNull.Value && pRow.Cells["CLTTARCOD"].Value != System.DBNull.Value)
                    {
                        pEmpresa = pRow.Cells["CLTTAREM"].Text;
                        pCodTarifa = pRow.Cells["CLTTARCOD"].Text;

                        // Only the duplicate scan sets pTodoOK false here, so the first duplicate
                        // found stops the comparisons for later rows.
                        if (pTodoOK == true)
                        {

                            foreach (UltraGridRow pRowInterno in objZalvovexWinGridTarifas.Rows)
                            {
                                pNumFila = pNumFila + 1;
                                if (pRowInterno.Cells["CLTTAREM"].Text.ToUpper().Trim() == pEmpresa.ToUpper().Trim()
                                    && pRowInterno.Cells["CLTTARCOD"].Text.ToUpper().Trim() == pCodTarifa.ToUpper().Trim())
                                {
                                    pContador = pContador + 1;
                                    if (pContador > 1)
                                    {
                                        pMensajeError = pMensajeError + "   Fila número " + pIndice + ":\n";
                                        pMensajeError = pMensajeError + "   Error : Registro Duplicado \n";
                                        pTodoOK = false;

                                    }

                                }
                            }
                        }
                        pContador = 0;
                        pIndice = 0;
                    }
                }
            }

            // Any message, including unknown-code lines, marks the tariff grid and returns false.
            // An empty message clears the mark.
            if (pMensajeError != "")
            {
                objErrorProviderGridTarifas.SetError(objZalvovexWinGridTarifas, pMensajeError);
                pTodoOK = false;

            }
            else
            {
                objErrorProviderGridTarifas.SetError(objZalvovexWinGridTarifas, "");

            }

            return pTodoOK;
        }     
    }
}
