/*
 * Loads, recalculates and saves the data of one reservation, picked out by company
 * (sCodigoEmpresa) and reservation number (iCodigoReserva). The deposits, finishing-components and
 * extras grids are each wrapped in a ZalvovexGridSoloClass. Those wrappers are created by the
 * Inicializar methods, so those must run before any method that reads or confirms them. The accept
 * button drives the save: Confirmar confirms the header and grids and writes the header row in a
 * transaction. Then the extras totals are recomputed, and RecalcularValores rebuilds the product's
 * free amounts from the extras marked "Si" and recalculates the product price. The form state in
 * sEstados decides whether the deposits grid starts with one default row ("A") or has its first
 * row locked ("M").
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Zalvovex.BasesDatos;
using WelriTor;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using IxraRex;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;


namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    public partial class FormReservas : System.Windows.Forms.Form, IScreenId
    {
        #region Métodos - Control de Errores
        
        /// <summary>
        /// Returns the user's Yes/No/Cancel answer, or DialogResult.None when nothing is pending,
        /// so a caller can tell "no prompt shown" apart from every possible answer. The answer is
        /// assigned to the form's own DialogResult property before being returned.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            // A prompt appears only when the header, the deposits grid or the extras grid holds
            // unsaved data.
            if (!objClassCabecera.IsDatosGuardadosEnBaseDatos() || !objZalvovexGridSoloClassSeñales.IsDatosGuardadosEnBaseDatos() || !objZalvovexGridSoloClassExtras.IsDatosGuardadosEnBaseDatos())
            {
                DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
            }
            return DialogResult.None;            
        }
        #endregion

        #region Métodos - Control de Datos
        
        /// <summary>
        /// Saves the form only when ComprobacionErrorProvidersTab reports no errors. Both branches
        /// confirm the header and deposits grids, confirm the extras grid under the same condition
        /// and run UpdateReservasNulos. They differ in the header write: a ReservaRenovacion result
        /// of 0 calls InsertRes_Cabe with the constant 1, and any other result calls
        /// UpdateRes_Cabe. Exceptions from the transaction are rethrown, so bConfirmar stays
        /// unchanged on failure.
        /// </summary>
        private void Confirmar()
        {                                   
            long iTempLastTitular;
            
            // Runs before the error check, so the editor is refreshed even when saving is refused;
            // with three holder rows it shows "3".
            iTempLastTitular = Convert.ToInt32(objZalvovexWinGridTitulares.Rows.Count);
            objZalvovexTextEditorUltTitular.Text = Convert.ToString(iTempLastTitular);

            if (ComprobacionErrorProvidersTab())
            {                
                if(Res_Cabe.ReservaRenovacion(sCodigoEmpresa, iCodigoReserva, BBDDOrathor.GetConexionPrincipal()) == 0)
                {
                    // These confirmations run before beginTransaction and outside the try block,
                    // so they are not part of the transaction below, and an exception from them
                    // reaches the caller without any rollback here.
                    objClassCabecera.Confirmar();
                    objZalvovexGridSoloClassSeñales.Confirmar();
                    
                    // The extras grid is confirmed when it has rows or holds unsaved changes,
                    // such as deleted rows.
                    if(objZalvovexWinGridExtras.Rows.Count > 0 || !objZalvovexGridSoloClassExtras.IsDatosGuardadosEnBaseDatos())
                    {
                        objZalvovexGridSoloClassExtras.Confirmar();
                    }

                    BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
                    try
                    {
                        // The header write and UpdateReservasNulos share one transaction, so
                        // either both are committed or, on an exception, both are rolled back.
                        objConexion.beginTransaction();

                        Res_Cabe.InsertRes_Cabe(sCodigoEmpresa, iCodigoReserva, 1, objZalvovexTextEditorObservaciones.Text, objConexion);
                        VelvoRia.SQLOrathor.Tablas.Reservas.UpdateReservasNulos(sCodigoEmpresa, iCodigoReserva, 1, objConexion);
                        
                        objConexion.commitTransaction();
                    }
                    catch (Exception e)
                    {
                        // Rolls back, logs and rethrows, so the accept handler shows the error and
                        // the remaining save steps after Confirmar are skipped.
                        objConexion.rollbackTransaction();
                        Log.LogException(e);

                        throw e;
                    }
                }
                else
                {
                    objClassCabecera.Confirmar();
                    objZalvovexGridSoloClassSeñales.Confirmar();
                    
                    if(objZalvovexWinGridExtras.Rows.Count > 0 || !objZalvovexGridSoloClassExtras.IsDatosGuardadosEnBaseDatos())
                    {
                        objZalvovexGridSoloClassExtras.Confirmar();
                    }
                    
                    BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
                    try
                    {
                        objConexion.beginTransaction();
                        
                        // Unlike InsertRes_Cabe, the update takes no constant third argument; the
                        // observations text is passed the same way.
                        Res_Cabe.UpdateRes_Cabe(sCodigoEmpresa, iCodigoReserva, objZalvovexTextEditorObservaciones.Text, objConexion);
                        VelvoRia.SQLOrathor.Tablas.Reservas.UpdateReservasNulos(sCodigoEmpresa, iCodigoReserva, 1, objConexion);

                        objConexion.commitTransaction();
                    }
                    catch (Exception e)
                    {
                        objConexion.rollbackTransaction();
                        Log.LogException(e);

                        throw e;
                    }
                }
                
                // Reached only after a commit in one of the two branches, since both catch blocks
                // rethrow.
                bConfirmar = true;
            }
        }

        /// <summary>
        /// Splits the extras amounts by the "Incl." text into included and not-included totals.
        /// Each partial sum is rounded to 2 decimals with Math.Round's default round-half-to-even.
        /// For example, 10.005 marked "Si" and 5 marked "No" give 10.00 and 5.00, and a general
        /// total of 15.00. With no rows, all three editors are set to 0.
        /// </summary>
        private void CalcularTotalesExtras()
        {
            decimal dIncluye = 0;
            decimal dNoIncluye = 0;

            if (objZalvovexWinGridExtras.Rows.Count > 0)
            {
                foreach (UltraGridRow row in objZalvovexWinGridExtras.Rows)
                {
                    // Rows without an amount are skipped. Rows whose "Incl." text is neither "Si"
                    // nor "No" count toward neither total, and so not toward the general total
                    // either.
                    if (row.Cells["IMPORTE"].Value != DBNull.Value)
                    {
                        if (row.Cells["ENESCRITURA"].Text.Trim().Equals("Si"))
                        {
                            dIncluye = Math.Round(dIncluye + Convert.ToDecimal(row.Cells["IMPORTE"].Value), 2);
                        }
                        else if (row.Cells["ENESCRITURA"].Text.Trim().Equals("No"))
                        {
                            dNoIncluye = Math.Round(dNoIncluye + Convert.ToDecimal(row.Cells["IMPORTE"].Value), 2);
                        }
                    }
                }
            }

            objZalvovexCurrencyEditorIncluye.Value = dIncluye;
            objZalvovexCurrencyEditorNoIncluye.Value = dNoIncluye;
            // Both sums are already rounded to 2 decimals, so their sum needs no further rounding.
            objZalvovexCurrencyEditorTotalGeneral.Value = dIncluye + dNoIncluye;
        }

        /// <summary>
        /// Recomputes the active extras row's amount as quantity times unit price, rounded to 2
        /// decimals. For example, 2.5 × 3.333333 = 8.3333325 becomes 8.33.
        /// </summary>
        private void VerificarImporteExtra()
        {
            // The DBNull test comes first so the && short-circuits before Convert.ToInt32, which
            // throws on DBNull. The amount is recomputed only for an extra that Net08Extras.Existe
            // finds for this promotion, and only while the extras grid holds unsaved changes.
            if (objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value != DBNull.Value && Net08Extras.Existe(sCodigoPromocion, Convert.ToInt32(objZalvovexWinGridExtras.ActiveRow.Cells["CODIGOEXTRA"].Value), BBDDOrathor.GetConexionPrincipal()) && !objZalvovexGridSoloClassExtras.IsDatosGuardadosEnBaseDatos())
            {
                if (objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Value != DBNull.Value)
                {
                    // PRECIO must hold a value whenever CANTIDAD does, because Convert.ToDecimal
                    // throws on DBNull.
                    objZalvovexWinGridExtras.ActiveRow.Cells["IMPORTE"].Value = Math.Round(Convert.ToDecimal(objZalvovexWinGridExtras.ActiveRow.Cells["CANTIDAD"].Value) * Convert.ToDecimal(objZalvovexWinGridExtras.ActiveRow.Cells["PRECIO"].Value), 2);
                }
                else
                {
                    // Clearing the quantity also clears the amount, so CalcularTotalesExtras then
                    // skips this row.
                    objZalvovexWinGridExtras.ActiveRow.Cells["IMPORTE"].Value = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Rebuilds the product's free amounts from the extras grid and recalculates the product
        /// price, all in one transaction.
        /// </summary>
        private void RecalcularValores()
        {
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

            try
            {
                objConexion.beginTransaction();

                // Deleting every free amount for this product, company and reservation first makes
                // the stored set match the current "Si" rows; rerunning the method doesn't add
                // duplicates.
                Net08ProductoImportesLibres.BorrarImportesLibres(sCodigoProducto, sCodigoEmpresa, iCodigoReserva, objConexion);

                if (objZalvovexWinGridExtras.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in objZalvovexWinGridExtras.Rows)
                    {
                        // Only rows marked "Si" are stored. CODIGOEXTRA and IMPORTE must hold
                        // values, or the conversion throws and the whole transaction, including
                        // the delete, is rolled back.
                        if (row.Cells["ENESCRITURA"].Text.Trim().Equals("Si"))
                        {
                            Net08ProductoImportesLibres.InsertImportesLibres(sCodigoProducto, sCodigoEmpresa, DatosUserGeneral.Nombre.ToString(), iCodigoReserva, sCodigoPromocion, Convert.ToInt32(row.Cells["CODIGOEXTRA"].Value), Convert.ToDecimal(row.Cells["IMPORTE"].Value), objConexion);
                        }
                    }
                }

                // Runs after the inserts, on the same connection and inside the same transaction.
                VelvoRia.SQLOrathor.Tablas.Producto.RecalcularPrecio(sCodigoProducto, objConexion);

                objConexion.commitTransaction();
            }
            catch (BrariTorException ex)
            {
                objConexion.rollbackTransaction();
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                objConexion.rollbackTransaction();
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        private void RecalcularImporteSeñal()
        {   
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            // The signal amount is refreshed only when TipoRetencion returns "#"; for any other
            // result the grid is left as it is.
            if(PromGruV.TipoRetencion(sCodigoPromocion, sCodigoGrupo, objConexion) == "#")
            {
                // One amount is fetched for the promotion, product and group and applied to every
                // deposit row. For example, 1000 plus a RESIVA of 210 gives a RESTOT of 1210.
                // RESIVA must hold a value, since Convert.ToDecimal throws on DBNull.
                dImporteSeñal = PromGruV.ImporteSeñal(sCodigoPromocion, sCodigoProducto, sCodigoGrupo, objConexion);
                foreach (UltraGridRow row in objZalvovexWinGridSeñales.Rows)
                {
                    row.Cells["RESTOT"].Value = dImporteSeñal + (Convert.ToDecimal(row.Cells["RESIVA"].Value));
                }    
            }
        }
        
        /// <summary>
        /// Returns how many extras rows have "No" in "Incl.": 0 for an empty grid, and rows with
        /// any other text are not counted.
        /// </summary>
        private int VerificarFacturasExtras()
        {
            int iContador = 0;

            if (objZalvovexWinGridExtras.Rows.Count > 0)
            {
                foreach (UltraGridRow row in objZalvovexWinGridExtras.Rows)
                {
                    if (row.Cells["ENESCRITURA"].Text.Trim().Equals("No"))
                    {
                        iContador++;
                    }
                }
            }             

            return iContador;
        }
        
        /// <summary>
        /// Locks the first deposit row against editing. When that row's RESAMP is "N", it also
        /// disables the new-deposit button and row insertion and deletion.
        /// </summary>
        private void VerificarEstadoSeñal()
        {
            for (int iIterador = 0; iIterador < objZalvovexWinGridSeñales.Rows.Count; iIterador++)
            {   
                string sSenalStatus;

                // A DBNull RESAMP converts to an empty string, so it never matches "N" and leaves
                // the grid unlocked.
                sSenalStatus = objZalvovexWinGridSeñales.Rows[iIterador].Cells["RESAMP"].Value.ToString();

                // Only the row at index 0 is acted on; later rows keep their activation.
                if (objZalvovexWinGridSeñales.Rows[iIterador].Index == 0)
                {
                    objZalvovexWinGridSeñales.Rows[iIterador].Activation = Activation.NoEdit;                        
                    
                    if (sSenalStatus.Equals("N"))
                    {
                        objZalvovexButtonNuevaSeñal.Enabled = false;
                        objZalvovexGridSoloClassSeñales.setPermitirInsercionFilas(false);
                        objZalvovexGridSoloClassSeñales.setPermitirBorradoFilas(false);                            
                    }
                }
            }
        }
        
        private void InicializarGrids()
        {
            //Tab Señales
            InicializarGridSeñales();
            
            // The first-row lock applies only in state "M".
            if(sEstados.Equals("M"))
            {
                VerificarEstadoSeñal();
            }
            
            //Tab Componentes
            if (Convert.ToInt32(objZalvovexNumericEditorCodigoTerminacion.Value) == 0)
            {
                // With terminación code 0 the components grid is still loaded for code 0. The
                // editor must hold a number here, because Convert.ToInt32 throws on DBNull.
                InicializarGridComponentes(sCodigoPromocion, Convert.ToInt32(objZalvovexNumericEditorCodigoTerminacion.Value));
                // After loading, a 0 code is shown as an empty editor instead of 0; the accept
                // handler clears a 0 the same way.
                objZalvovexNumericEditorCodigoTerminacion.Value = DBNull.Value;
            }
            else
            {
                InicializarGridComponentes(sCodigoPromocion, Convert.ToInt32(objZalvovexNumericEditorCodigoTerminacion.Value));
            }    

            //Tab Extras
            InicializarGridExtras();
        }
        
        /// <summary>
        /// Builds the deposits grid from SENNALES for this company and reservation, then sets its
        /// columns, formats and combos. In state "A" it adds one row filled with defaults and
        /// blocks further inserts and deletes.
        /// </summary>
        private void InicializarGridSeñales()
        {
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            DataSet objDataSet = new DataSet();

            // RESIVA and RESTOT are not in the SELECT list; they are the two columns later passed
            // to setColumnaExterna, and RESTOT is filled by RecalcularImporteSeñal.
            String sCommandText = "SELECT EMIBCOD, RENRO, REREN, RESNRO, RESDOC, RESFEC, RESTIP, RESFASN, RESIMP, RESAMP, RESASTO, RESNROF, RESSERF, RESIBPA, RESIBDC, RESBIC, RESBAN, RESAGE, RESCTA, RESDC, RESNRTA, RESFEVTO " +
                                    "FROM SENNALES " +
                                    "WHERE " + objConexion.SQL.TratarCadena("EMIBCOD", sCodigoEmpresa) + " " +
                                    "AND " + objConexion.SQL.TratarNumero("RENRO", iCodigoReserva);

            // The wrapper stored in this field is what VerificarSiHayCambios, Confirmar and
            // VerificarEstadoSeñal use, so this method must run before them.
            objZalvovexGridSoloClassSeñales = new ZalvovexGridSoloClass(ref objZalvovexWinGridSeñales, sCommandText, ref objDataSet, false, objConexion, new string[] { "Sennales" });
            objZalvovexGridSoloClassSeñales.inicializarEventos();
            objZalvovexGridSoloClassSeñales.setGridGroupBox(true);

            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("EMIBCOD", "Empresa", 90, 80, 240, 10, false, false, false, "Izquierda", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RENRO", "Nro. Reserva", 80, 60, 240, 10, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("REREN", "Nº Renovacion", 250, 170, 400, 3, false, false, false, "Derecha", 0);

            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESNRO", "Nº Señal", 80, 50, 160, 2, false, true, false, "Izquierda", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESDOC", "Nº Documento", 85, 80, 180, 10, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESFEC", "Fecha", 70, 50, 160, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESTIP", "Tipo", 80, 80, 160, 1, false, false, true, "Izquierda", 0);
            // The two RESFASN declarations differ only in the eighth argument, which is true when
            // bFacturaAlFinal is set.
            if(bFacturaAlFinal)
                objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESFASN", "FS", 65, 30, 120, 8, false, true, true, "Izquierda", 0);
            else
                objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESFASN", "FS", 65, 30, 120, 8, false, false, true, "Izquierda", 0);
            
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESIMP", "Importe Señal", 110, 80, 160, 18, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESAMP", "Amp", 70, 30, 120, 8, false, false, true, "Izquierda", 0);            
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESIVA", "Iva Fact.Señal", 110, 80, 160, 18, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESTOT", "Total Señal", 110, 60, 160, 18, false, true, true, "Derecha", 0); 

            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESASTO", "Nº Asto Auxiliar", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESNROF", "Nro. Factura Señal", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESSERF", "Serie Factura Señal", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESIBPA", "Iban-Pais", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESIBDC", "Iban-DC", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESBIC", "Bic", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESBAN", "Banco", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESAGE", "Agencia", 50, 80, 120, 2, false, false, false, "Izquierda", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESCTA", "Nº Cuenta", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESDC", "D.C.", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESNRTA", "Nº Talón", 50, 80, 120, 8, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassSeñales.InsertarColumnaGrid("RESFEVTO", "Fecha Vto.", 50, 80, 120, 30, false, false, false, "Derecha", 0);

            objZalvovexGridSoloClassSeñales.setCombo("RESTIP", Combos.CargarComboTipoSeñal());
            objZalvovexGridSoloClassSeñales.setFecha("RESFEC", "dd/MM/yyyy");
            objZalvovexGridSoloClassSeñales.setMoneda("RESIMP", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridSoloClassSeñales.setMoneda("RESTOT", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridSoloClassSeñales.setMoneda("RESIVA", "nnnnnnnnnnnnnnn.nn");
            objZalvovexGridSoloClassSeñales.setColumnaExterna("RESIVA", true, 10);
            objZalvovexGridSoloClassSeñales.setColumnaExterna("RESTOT", true, 11);

            objZalvovexGridSoloClassSeñales.setCombo("RESFASN", Combos.CargarComboSiNoSeñal());
            objZalvovexGridSoloClassSeñales.setCombo("RESAMP", Combos.CargarComboSiNoSeñal());
            
            // Runs after every column, format and combo has been declared.
            objZalvovexGridSoloClassSeñales.RefrescarGrid();
            
            if (sEstados == "A")
            {
                // The empty row is added after RefrescarGrid and gets its defaults from
                // InsertarValoresDefectoSeñales. Insert and delete are then turned off, so the
                // user can't add or remove deposit rows in this state.
                objZalvovexGridSoloClassSeñales.CrearFilaVacia();
                InsertarValoresDefectoSeñales();

                objZalvovexGridSoloClassSeñales.setPermitirInsercionFilas(false);
                objZalvovexGridSoloClassSeñales.setPermitirBorradoFilas(false);
            }
        }
        
        /// <summary>
        /// The sCodigoPromocion parameter hides the form field of the same name, so the query uses
        /// the value passed by the caller. The grid is read-only and allows no inserts or deletes;
        /// it only lists the components of one promotion and terminación code.
        /// </summary>
        private void InicializarGridComponentes(string sCodigoPromocion, int iCodTerminacion)
        {
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            DataSet objDataSet = new DataSet();

            String sCommandText = "SELECT PROMCOD, CODIGOTERMINACION, CODIGOCOMPONENTE, DESCRIPCION " +
                                    "FROM Net08TerminacionesComponentes " +
                                    "WHERE " + objConexion.SQL.TratarCadena("PROMCOD", sCodigoPromocion) + " " +
                                    "AND " + objConexion.SQL.TratarNumero("CODIGOTERMINACION", iCodTerminacion);

            objZalvovexGridSoloClassComponentes = new ZalvovexGridSoloClass(ref objZalvovexWinGridComponentes, sCommandText, ref objDataSet, false, objConexion, new string[] { "Net08TerminacionesComponentes" });
            objZalvovexGridSoloClassComponentes.inicializarEventos();

            objZalvovexGridSoloClassComponentes.setPermitirInsercionFilas(false);
            objZalvovexGridSoloClassComponentes.setPermitirBorradoFilas(false);
            objZalvovexGridSoloClassComponentes.setGridSoloLectura(true);

            objZalvovexGridSoloClassComponentes.InsertarColumnaGrid("CODIGOCOMPONENTE", "Código", 42, 10, 240, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassComponentes.InsertarColumnaGrid("DESCRIPCION", "Descripción", 650, 60, 700, 200, false, false, true, "Izquierda", 0);
            
            objZalvovexGridSoloClassComponentes.RefrescarGrid();
        }
        
        /// <summary>
        /// Builds the extras grid from Net08ExtrasReservas for this company and reservation. Each
        /// row's quantity, unit price and amount feed VerificarImporteExtra, CalcularTotalesExtras
        /// and RecalcularValores.
        /// </summary>
        private void InicializarGridExtras()
        {   
            BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            DataSet objDataSet = new DataSet();

            // DESCRIPCION and UMEDIDA are not in the SELECT list; they are declared as grid
            // columns and passed to setColumnaExterna with 4 and 5.
            String sCommandText = "SELECT EMIBCOD, RENRO, REREN, CODIGOEXTRA, CANTIDAD, PRECIO, IMPORTE, ENESCRITURA " +
                                    "FROM Net08ExtrasReservas " +
                                    "WHERE " + objConexion.SQL.TratarCadena("EMIBCOD", sCodigoEmpresa) + " " +
                                    "AND " + objConexion.SQL.TratarNumero("RENRO", iCodigoReserva);

            objZalvovexGridSoloClassExtras = new ZalvovexGridSoloClass(ref objZalvovexWinGridExtras, sCommandText, ref objDataSet, false, objConexion, new string[] { "Net08ExtrasReservas" });
            objZalvovexGridSoloClassExtras.inicializarEventos();

            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("EMIBCOD", "Empresa", 90, 80, 240, 10, false, false, false, "Izquierda", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("RENRO", "Nro. Reserva", 80, 60, 240, 10, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("REREN", "Nº Renovacion", 250, 170, 400, 3, false, false, false, "Derecha", 0);
            
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("CODIGOEXTRA", "Código", 42, 10, 240, 5, false, false, true, "Izquierda", 0);

            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("DESCRIPCION", "Descripción", 230, 60, 370, 200, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("UMEDIDA", "U.M.", 100, 50, 240, 2, false, true, true, "Izquierda", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("CANTIDAD", "Cantidad", 110, 100, 240, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("PRECIO", "Unitario", 110, 100, 240, 18, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("IMPORTE", "Importe", 110, 100, 240, 19, false, true, true, "Derecha", 0);
            objZalvovexGridSoloClassExtras.InsertarColumnaGrid("ENESCRITURA", "Incl.", 65, 30, 120, 3, false, false, true, "Izquierda", 0);
            
            objZalvovexGridSoloClassExtras.setColumnaExterna("DESCRIPCION", true, 4);
            objZalvovexGridSoloClassExtras.setColumnaExterna("UMEDIDA", true, 5);
            // The amount mask keeps 2 decimals, matching the rounding in VerificarImporteExtra and
            // CalcularTotalesExtras. Quantity allows 3 decimals and unit price 6.
            objZalvovexGridSoloClassExtras.setDecimal("CANTIDAD", "nnnnnn.nnn");
            objZalvovexGridSoloClassExtras.setMoneda("IMPORTE", "nnnnnnnnnnnnnnnn.nn");
            objZalvovexGridSoloClassExtras.setMoneda("PRECIO", "nnnnnnnnnnn.nnnnnn");

            // The extra code column gets an edit button with the search image.
            objZalvovexGridSoloClassExtras.setBotonEditar("CODIGOEXTRA", Imagenes.GetBotonBuscarConcreto());

            // Uses the same yes/no list as the deposit columns; CalcularTotalesExtras,
            // RecalcularValores and VerificarFacturasExtras compare its cell text with "Si" and
            // "No".
            objZalvovexGridSoloClassExtras.setCombo("ENESCRITURA", Combos.CargarComboSiNoSeñal());
            objZalvovexGridSoloClassExtras.setCombo("UMEDIDA", Combos.CargarComboUnidadesMedida());

            objZalvovexGridSoloClassExtras.RefrescarGrid();
        }
        #endregion

        /// <summary>
        /// Runs the save sequence only when the error check passes. Confirmar comes first so the
        /// data is saved before the totals and free amounts are rebuilt from the grid rows. An
        /// exception rethrown by Confirmar skips every later step and lands in the catch blocks
        /// below.
        /// </summary>
        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (ComprobacionErrorProvidersTab())
                {                                        
                    Confirmar();
                    RefrescarColumnasGrid();
                    CalcularTotalesExtras();
                    RecalcularValores();
                    CargarDatosFormaPago();
                    ValidarFacturacionSenales();
                }
                
                // Runs even when the error check fails, so a terminación code of 0 is always shown
                // as empty after accepting.
                if (objZalvovexNumericEditorCodigoTerminacion.Value != DBNull.Value && Convert.ToInt32(objZalvovexNumericEditorCodigoTerminacion.Value) == 0)
                {
                    objZalvovexNumericEditorCodigoTerminacion.Value = DBNull.Value;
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
    }
}
