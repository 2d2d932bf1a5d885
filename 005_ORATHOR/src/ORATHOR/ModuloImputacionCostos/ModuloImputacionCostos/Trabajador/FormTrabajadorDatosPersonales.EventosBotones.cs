/*
 * Validates and drives the worker personal-data form through its buttons, function keys and
 * field-leave events. The four navigation buttons and refresh first ask VerificarSiHayCambios
 * about pending edits. On Yes they save through ComprobacionErrorProvidersTab and ConfirmaCambios;
 * on No or None they discard. Either way they then move objClassCabecera and reload the secondary
 * tabs and external fields from the code in objZalvovexNumericEditorCodigo. The shared flag
 * bTrabajador picks the confirm path: when it is set, the data tab is checked with
 * ComprobacionErrorProvidersDatos, the header, observation and phone grids are confirmed, and
 * ActualizarTrabajador runs in a transaction. Validation methods collect per-row messages into one
 * string shown on an error provider, and clear that provider when the string is empty.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using GarlaVan;
using BrariTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    /// <summary>
    /// Mantenimiento de la Tabla de TrabajadorDatosPersonales. 
    /// Esta Tabla contendrá los datos personales que no afectan a la Nomina en primer plano, es decir
    /// los datos necesarios para dar de alta o imputar al trabajador en coste.
    /// </summary>		
    public partial class FormTrabajadorDatosPersonales: FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        #region Metodos Privados

        /// <summary>
        /// Comprueba que en el grid tarifa horaria no se introduzca datos incorrectos (códigos duplicados...).
        /// </summary>
        /// <returns></returns>
        private Boolean ComprobacionErrorProvidersImpCostos()
        {
            // Starts true and turns false at the first duplicate or at the final check. Once
            // false, the duplicate scan is skipped for every later row, but the required-field and
            // company checks keep running.
            Boolean bCorrecto = true;
            string strFilaText = string.Empty;
            string strCodigoText = string.Empty;
            string strFechaText = string.Empty;
            // iFilaIterador is the 1-based position in the inner scan and names the row reported
            // as duplicated. iFilaError counts matches for the current outer row. iFila is the
            // 1-based position of the outer row used in the required-field messages.
            int iFilaIterador=0;
            int iFilaError = 0;
            int iFila = 0;
            // Each row of the hourly-rate grid is checked for a duplicate (TraOrden, TraFeAl)
            // pair, for missing code or start date, and for a missing or unknown company.
            foreach (UltraGridRow ro in objZalvovexWinGridPrecioHora.Rows)
            {
                iFila++;
                strCodigoText = ro.Cells["TraOrden"].Text;
                strFechaText = ro.Cells["TraFeAl"].Text;
                if (bCorrecto)
                {
                    // The inner scan walks every row, including the outer row itself. That row
                    // always matches once, so only a second match means a real duplicate.
                    foreach (UltraGridRow ro1 in objZalvovexWinGridPrecioHora.Rows)
                    {
                        iFilaIterador++;
                        //Comprobacion que no se introducen códigos iguales
                        if (ro1.Cells["TraOrden"].Text.Trim().ToUpper() == strCodigoText.Trim().ToUpper() &&
                            ro1.Cells["TraFeAl"].Text.Trim().ToUpper() == strFechaText.Trim().ToUpper())
                        {
                            iFilaError++;
                            // Worked case: rows 1 and 3 both hold code 5 with the same date. For
                            // outer row 1, inner row 1 matches (count 1), then row 3 matches
                            // (count 2 > 1), so "Fila 3" is reported. Because bCorrecto is now
                            // false, rows 2 and 3 skip the scan and the pair is reported once.
                            if (iFilaError > 1)
                            {
                                strFilaText = strFilaText + "Fila " + iFilaIterador + "  Columna \"Alta\": Valor Duplicado\n";
                                bCorrecto = false;
                            }
                        }
                    }
                }
                //Vuelvo a poner a cero los contadores
                iFilaError = 0;
                // Both counters are reset before the next outer row, so each row's match count and
                // inner position start from zero.
                iFilaIterador = 0;


                // Required-field checks test the cell Value for DBNull, not its Text. One row can
                // add both the code message and the date message.
                if (((ro.Cells["TraOrden"].Value == System.DBNull.Value) ||
                     (ro.Cells["TraFeAl"].Value == System.DBNull.Value)))
                {
                    if (ro.Cells["TraOrden"].Value == System.DBNull.Value)
                    {
                        strFilaText = strFilaText + "Fila " + (System.Convert.ToString(iFila)) + "  Columna \"Código\": Debe introducir un código\n";
                    }
                    if (ro.Cells["TraFeAl"].Value == System.DBNull.Value)
                    {
                        strFilaText = strFilaText + "Fila " + (System.Convert.ToString(iFila)) + "  Columna \"Fecha Alta\": Debe introducir una fecha de alta\n";
                    }
                }
                // A missing company adds a "Debe introducir" message. A present one is looked up
                // with its trimmed text on the main connection, and the message quotes the
                // untrimmed text.
                if (ro.Cells["TraEmp"].Value == System.DBNull.Value)
                {
                    if (ro.Cells["TraEmp"].Value == System.DBNull.Value)
                    {
                        strFilaText = strFilaText + "Fila " + (System.Convert.ToString(iFila)) + "  Columna \"Empresa\": Debe introducir una empresa\n";
                    }
                }
                else
                {
                    if (!Empresa.Existe(ro.Cells["TraEmp"].Text.Trim(),
                                       BBDDOrathor.GetConexionPrincipal()))
                    {
                        strFilaText = strFilaText + "Fila " + (System.Convert.ToString(iFila)) + "  Columna \"Empresa\": " + ro.Cells["TraEmp"].Text + " Código Inválido\n";
                        
                    }
                }
            }
            // Any gathered message puts the whole multi-line text on the grid's error provider and
            // forces false. Otherwise the provider is cleared with an empty string.
            if (!strFilaText.Equals(""))
            {               
                this.objErrorProviderImpCostos.SetError(objZalvovexWinGridPrecioHora, strFilaText);
                bCorrecto = false;
            }
            else
            {
                this.objErrorProviderImpCostos.SetError(objZalvovexWinGridPrecioHora, "");
            }
            return bCorrecto;
        }
        

        /// <summary>
        /// Checks the data tab: code, category, names and postal code are required. When
        /// bTrabajador is set the code must not already exist, and category and postal code must
        /// exist in the database. The phone and observation grids must have no blank number, text
        /// or date. All checks run and each sets its own provider, so several errors can appear at
        /// once. It returns true only when none fail.
        /// </summary>
        private Boolean ComprobacionErrorProvidersDatos()
        {
            Boolean bCorrecto = true;

            // A value equal to this date is treated as an empty observation date. The comparison
            // formats it with "G", the same general pattern the cell value's ToString produces.
            DateTime dFechaNula = DateTime.Parse("01/01/0001");
            // A null value, an empty string or "0" all count as no code.
            if ((objZalvovexNumericEditorCodigo.Value == null) || (objZalvovexNumericEditorCodigo.Value.ToString() == "") ||
                 (objZalvovexNumericEditorCodigo.Value.ToString() == "0"))
            {
                this.objErrorProviderTrabajador.SetError(objZalvovexNumericEditorCodigo, "No puede crear un Trabajador sin código");
                bCorrecto = false;
            }

            // The category, name, surname and postal checks only set their providers when empty.
            // These four providers are not reset anywhere in this method.
            if (objZalvovexTextEditorCategoria.Text.Equals(""))
            {
                this.objErrorProviderCategoria.SetError(objZalvovexTextEditorCategoria, "Debe ingresar un categoria obligatoriamente");
                bCorrecto = false;
            }

            if (objZalvovexTextEditorNombre.Text.Equals(""))
            {
                this.objErrorProviderNombre.SetError(objZalvovexTextEditorNombre, "Debe ingresar nombre obligatoriamente");
                bCorrecto = false;
            }

            if (objZalvovexTextEditorApellido1.Text.Equals(""))
            {
                this.objErrorProviderApellido1.SetError(objZalvovexTextEditorApellido1, "Debe ingresar un primer apellido obligatoriamente");
                bCorrecto = false;
            }

            if (objZalvovexTextEditorApellido2.Text.Equals(""))
            {
                this.objErrorProviderApellido2.SetError(objZalvovexTextEditorApellido2, "Debe ingresar segundo apellido obligatoriamente");
                bCorrecto = false;
            }

            if (objZalvovexTextEditorPostal.Text.Equals(""))
            {
                this.objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "Debe ingresar un código postal obligatoriamente");
                bCorrecto = false;
            }

            // The duplicate-code lookup runs only when bTrabajador is set and every earlier check
            // passed. A form with a missing field therefore does not also hit the database for the
            // code.
            if (bTrabajador)
            {
                if (bCorrecto)
                {
	                if ((objZalvovexNumericEditorCodigo.Value.ToString() != "") || (objZalvovexNumericEditorCodigo.Value.ToString() != "0"))
	                {
	                    // Trabajad.Existe looks up the code as a long on the main connection. A
	                    // hit sets the "Ya existe" error, and a miss clears that provider.
	                    if (Trabajad.Existe(System.Convert.ToInt64(objZalvovexNumericEditorCodigo.Value), BBDDOrathor.GetConexionPrincipal()))
	                    {
	                        this.objErrorProviderTrabajador.SetError(objZalvovexNumericEditorCodigo, "Ya existe un trabajador con es este código");
	                        bCorrecto = false;
	                    }
	                    else
	                    {
	                        this.objErrorProviderTrabajador.SetError(objZalvovexNumericEditorCodigo, "");
	                    }
	                }
                }
            }
            

            // The category is looked up with its trimmed text. An unknown value sets the error
            // even though the emptiness check above passed.
            if (!objZalvovexTextEditorCategoria.Text.Equals(""))
            {
                if (PueTra.Existe(objZalvovexTextEditorCategoria.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderCategoria.SetError(objZalvovexTextEditorCategoria, "");
                }
                else
                {
                    this.objErrorProviderCategoria.SetError(objZalvovexTextEditorCategoria, "Categoria no existe o no se ha ingresado correctamente");
                    bCorrecto = false;
                }
            }
            

            // The postal code must match a town through CPostale.ExistePoblacion. Success clears
            // the provider that the emptiness check may have used.
            if (objZalvovexTextEditorPostal.Text.Trim() != "")
            {
                if (CPostale.ExistePoblacion(objZalvovexTextEditorPostal.Text.Trim(),BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
                }
                else
                {
                    this.objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "Código Postal no existe o no se ha ingresado correctamente");
                    bCorrecto = false;
                }
            }


            
            // iFila restarts per grid so each message cites the 1-based row within that grid.
            int iFila = 0;
            string strFila = string.Empty;
            //Recorro los rows del grid de Teléfonos.
            foreach (UltraGridRow ro in objZalvovexWinGridTelefonos.Rows)
            {
                iFila++;
                if ((ro.Cells["TraTelNro"].ToString().Trim().Equals("")) || (ro.Cells["TraTelNro"].Value == System.DBNull.Value))
                {
                    strFila = strFila + "Fila " + iFila + "  Columna \"Teléfono\": Debe introducir un numero de teléfono\n";
                }
            }
            if (!strFila.Equals(""))
            {
                this.objErrorProviderTelefonos.SetError(objZalvovexWinGridTelefonos, strFila);
                bCorrecto = false;
            }
            else
            {
                this.objErrorProviderTelefonos.SetError(objZalvovexWinGridTelefonos, "");
            }

            iFila = 0;
            string strFila2 = string.Empty;
            //Recorro los rows del grid de Observaciones.
            foreach (UltraGridRow ro in objZalvovexWinGridObservaciones.Rows)
            {
                iFila++;
                if ((ro.Cells["TraObsTex"].ToString().Trim().Equals("") || (ro.Cells["TraObsTex"].Value == System.DBNull.Value)))
                {
                    strFila2 = strFila2 + "Fila " + iFila + "  Columna \"Observación\": Debe introducir una observación\n";                    
                }

                // An observation date fails when its text is empty, equals the formatted minimum
                // date held in dFechaNula, or is DBNull.
                if (((ro.Cells["TraObsFec"].Value).ToString().Trim().Equals(""))  ||
                    ((ro.Cells["TraObsFec"].Value).ToString().Trim().Equals(dFechaNula.ToString("G"))) || 
                    (ro.Cells["TraObsFec"].Value == System.DBNull.Value))
                {
                    strFila2 = strFila2 + "Fila " + iFila + "  Columna \"Fecha\": Debe introducir una fecha válida\n";                    
                }
            }
            if (!strFila2.Equals(""))
            {
                this.objErrorProviderObservaciones.SetError(objZalvovexWinGridObservaciones, strFila2);
                bCorrecto = false;
            }
            else
            {
                this.objErrorProviderObservaciones.SetError(objZalvovexWinGridObservaciones, "");
            }

            return bCorrecto;
        }

        #endregion


        #region Metodos Publicos

        /// <summary>
        /// Metodo Escape
        /// </summary>
        /// <returns></returns>
        protected override bool Escape()
        {
            // Closing the form is the whole Escape action, and true is returned to the FormKey
            // caller.
            Close();
            return true;
        }

        /// <summary>
        /// Metodo f2
        /// </summary>
        /// <returns></returns>
        protected override bool F2()
        {
            // F2 reuses the confirm button handler, so the key follows the same bTrabajador
            // branching as a click.
            objZalvovexButtonConfirmarTrabajador_Click(objZalvovexButtonConfirmarTrabajador, new EventArgs());
            return true;
        }        

        /// <summary>
        /// Metodo f5
        /// </summary>
        /// <returns></returns>
        protected override bool F5()
        {
            // F5 runs the refresh button handler and returns false, unlike Escape and F2.
            objZalvovexButtonRefrescarTrabajador_Click(objZalvovexButtonRefrescarTrabajador, new EventArgs());
            return false;
        }

        #endregion


        #region Procedimientos de los Botones

        /// <summary>
        /// Metodo que se ejecuta al hacer click en el botón Primero
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonPrimero_Click(object sender, EventArgs e)
        {
            // Yes means save then move, but only if the tab validation passes; otherwise the
            // record stays put with its errors shown. No or None moves and discards the edits. Any
            // other result, such as a cancel, leaves the form unchanged.
            DialogResult drHayCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (drHayCambios == DialogResult.Yes)
            {
                if (ComprobacionErrorProvidersTab())
                {
                    ConfirmaCambios();
                    this.objClassCabecera.PrimerRegistro();
                    // The secondary tabs are reloaded for the code now in the editor after the
                    // header move. The first tab is reselected and bTrabajador cleared, so the
                    // next confirm takes the tab path.
                    InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                    bTrabajador = false;
                }
            }
            else if (drHayCambios == DialogResult.No || drHayCambios == DialogResult.None)
            {
                this.objClassCabecera.PrimerRegistro();
                InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                bTrabajador = false;
            }
        }

        /// <summary>
        /// Metodo que se ejecuta al hacer click en el botón Atrás
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonAtras_Click(object sender, EventArgs e)
        {
            // Same save-or-discard pattern as Primero, moving the header one record back with
            // Anterior.
            DialogResult drHayCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (drHayCambios == DialogResult.Yes)
            {
                if (ComprobacionErrorProvidersTab())
                {
                    ConfirmaCambios();
                    this.objClassCabecera.Anterior();
                    InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                    bTrabajador = false;
                }
            }
            else if (drHayCambios == DialogResult.No || drHayCambios == DialogResult.None)
            {
                this.objClassCabecera.Anterior();
                InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                bTrabajador = false;
            }
        }

        /// <summary>
        /// Metodo que se ejecuta al hacer click en el botón Adelande
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonAdelante_Click(object sender, EventArgs e)
        {
            // Same save-or-discard pattern as Primero, moving the header one record forward with
            // Siguiente.
            DialogResult drHayCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (drHayCambios == DialogResult.Yes)
            {
                if (ComprobacionErrorProvidersTab())
                {
                    ConfirmaCambios();
                    this.objClassCabecera.Siguiente();
                    InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                    bTrabajador = false;
                }
            }
            else if (drHayCambios == DialogResult.No || drHayCambios == DialogResult.None)
            {
                this.objClassCabecera.Siguiente();
                InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                bTrabajador = false;
            }
        }

        /// <summary>
        /// Metodo que se ejecuta al hacer click en el botón Último
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonUltimo_Click(object sender, EventArgs e)
        {
            // Same save-or-discard pattern as Primero, jumping to the last header record.
            DialogResult drHayCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (drHayCambios == DialogResult.Yes)
            {
                if (ComprobacionErrorProvidersTab())
                {
                    ConfirmaCambios();
                    this.objClassCabecera.UltimoRegistro();
                    InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                    bTrabajador = false;
                }
            }
            else if (drHayCambios == DialogResult.No || drHayCambios == DialogResult.None)
            {
                this.objClassCabecera.UltimoRegistro();
                InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                bTrabajador = false;
            }
        }

        /// <summary>
        /// Metodo que se ejecuta al hacer click en el botón BuscarTrabajador
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBusquedaTrabajador_Click(object sender, EventArgs e)
        {
            try
            {
                // The search returns a table whose first row, column 0, is the chosen worker code.
                // An empty table leaves the form unchanged.
                System.Data.DataTable dtTrabajador = ORATHOR.Busquedas.Trabajadores();
                if (dtTrabajador.Rows.Count > 0)
                {
                    this.objZalvovexNumericEditorCodigo.Value = (System.Convert.ToInt64(dtTrabajador.Rows[0][0]));
                    // The code is written to the editor first because RefrescarPorClave reloads
                    // the header by that key. The secondary tabs then use the same value.
                    objClassCabecera.RefrescarPorClave();

                    InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                    ActualizarCamposExternos();
                    bTrabajador = false;
                }
            }
            catch (BrariTorException ex)
            {
                // Both exception kinds are logged and shown with the standard error message; the
                // form keeps its current record.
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
        /// Metodo que se ejecuta al hacer click en el botón BuscarCategoria
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBusquedaCategoria_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0 of the first row is the category code and column 1 its description.
                // Both fields are filled together, and an empty result changes nothing.
                System.Data.DataTable dt = ORATHOR.Busquedas.Categorias();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexTextEditorCategoria.Text = System.Convert.ToString(dt.Rows[0][0]);
                    objZalvovexTextEditorDescripcionCategoria.Text = System.Convert.ToString(dt.Rows[0][1]);
                }
            }
            catch (BrariTorException ex)
            {
                // Errors here are shown in a FormException dialog instead of being logged.
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Metodo que pone la descripcion de la cateogria despues de haber seleccionado el codigo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexTextEditorCategoria_Leave(object sender, EventArgs e)
        {
            //Comprueba que el codigo existe y muestra su correspondiente desripción.
            if (!(objZalvovexTextEditorCategoria.Text.Trim().Equals("")))
            {
                // The category text is looked up as typed, without trimming. An unknown code sets
                // the error and returns, leaving the previous description in place.
                Zalvovex.BasesDatos.BBDD Bd = BBDDOrathor.GetConexionPrincipal();
                if (!(PueTra.Existe(objZalvovexTextEditorCategoria.Text, Bd)))
                {
                    this.objErrorProviderCategoria.SetError(objZalvovexTextEditorCategoria, "El código de categoria seleccionado no existe");
                    return;
                }
                else
                {
                    objZalvovexTextEditorDescripcionCategoria.Text = PueTra.Descripcion(objZalvovexTextEditorCategoria.Text, Bd);
                }
            }
        }

        /// <summary>
        /// Metodo que se ejecuta en el evento Leave del objZalvovexNumericEditorCodigo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexNumericEditorCodigo_Leave(object sender, EventArgs e)
        {
            // All the logic for a code typed by hand lives in CodigoTrabajadorSeleccionado.
            CodigoTrabajadorSeleccionado();
        }

        /// <summary>
        /// Metodo que rellena la poblacion despues de haber seleccionado el Código postal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexTextEditorPostal_Leave(object sender, EventArgs e)
        {
            // Comprobación de que el Código Postal existe y lo rellena automáticamente.
            string strCodigoPostal = this.objZalvovexTextEditorPostal.Text;
            // An empty postal code, or one with no town, clears town and province but leaves the
            // numeric postal editor as it was.
            if (!(strCodigoPostal.ToString() == ""))
            {
                if (CPostale.ExistePoblacion(strCodigoPostal,BBDDOrathor.GetConexionPrincipal()))
                {
                    //Comprobacion de que en el caso de que la provincia este duplicada salte la ventana de búsqueda
                    if (CPostale.VerificaRegistros(strCodigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        System.Data.DataTable dtBusqueda = ORATHOR.Busquedas.CodigosPostales(strCodigoPostal);

                        if (dtBusqueda.Rows.Count > 0)
                        {
                            objZalvovexTextEditorPostal.Text = System.Convert.ToString(dtBusqueda.Rows[0][0]).Trim();
                            objZalvovexTextEditorPoblacion.Text = System.Convert.ToString(dtBusqueda.Rows[0][1]).Trim();
                            objZalvovexNumericEditorPostal.Value = System.Convert.ToInt64(dtBusqueda.Rows[0][2]);
                            objZalvovexTextEditorProvincia.Text = Provinci.Nombre(System.Convert.ToInt64(dtBusqueda.Rows[0][3]),BBDDOrathor.GetConexionPrincipal());

                        }
                    }
                    else
                    {
                        // The numeric editor is filled first because the town and province lookups
                        // on the next two lines parse its text as a long.
                        objZalvovexNumericEditorPostal.Text=System.Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorPostal.Text.Trim(),BBDDOrathor.GetConexionPrincipal()));
                        objZalvovexTextEditorPoblacion.Text = CPostale.Poblacion(System.Convert.ToInt64(objZalvovexNumericEditorPostal.Text),BBDDOrathor.GetConexionPrincipal());
                        objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(System.Convert.ToInt64(objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else
                {
                    objZalvovexTextEditorPoblacion.Text = string.Empty; 
                    objZalvovexTextEditorProvincia.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexTextEditorPoblacion.Text = string.Empty;
                objZalvovexTextEditorProvincia.Text = string.Empty;
            }           
        }

        /// <summary>
        /// Metodo que se ejecuta al hacer click en el botón BuscarCodPostal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonBusquedaCodPostal_Click(object sender, EventArgs e)
        {
            try
            {
                // Columns 0 to 2 fill postal text, town and numeric code. The province is then
                // resolved from the numeric editor just written, so that order must stay.
                System.Data.DataTable dt = ORATHOR.Busquedas.CodigosPostales();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexTextEditorPostal.Text = System.Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditorPoblacion.Text = System.Convert.ToString(dt.Rows[0][1]).Trim();
                    objZalvovexNumericEditorPostal.Text = System.Convert.ToString(dt.Rows[0][2]).Trim();
                    objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(System.Convert.ToInt64(objZalvovexNumericEditorPostal.Text),BBDDOrathor.GetConexionPrincipal());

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
        /// Runs Trabajad.UpdateTrabajadores for the current code inside a transaction on the main
        /// connection. On any exception it rolls back and shows a FormException dialog without
        /// rethrowing, so callers continue as if it succeeded.
        /// </summary>
        private void ActualizarTrabajador()
        {
            Zalvovex.BasesDatos.BBDD BbCo = BBDDOrathor.GetConexionPrincipal();
            try
            {
                BbCo.beginTransaction();
                Trabajad.UpdateTrabajadores(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value), BbCo);
                BbCo.commitTransaction();
            }
            catch (Exception ex)
            {
                BbCo.rollbackTransaction();
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Metodo que se ejecuta al hacer click en el botón confirmarTrabajador
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonConfirmarTrabajador_Click(object sender, EventArgs e)
        {
            // With bTrabajador set, the data tab is validated and the header is confirmed before
            // the observation and phone grids. Then the record is reloaded and
            // ActualizarTrabajador runs. The header is refreshed by key again so it shows what
            // that update wrote.
            if (bTrabajador)
            {
                if (ComprobacionErrorProvidersDatos())
                {
                    this.objClassCabecera.Confirmar();
                    this.objZalvovexGridSoloClassObservaciones.Confirmar();
                    this.objZalvovexGridSoloClassTelefonos.Confirmar();
                    this.objClassCabecera.RefrescarPorClave();
                    InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    // The flag is cleared before the update. A failed update still leaves the form
                    // on the tab path for the next confirm.
                    bTrabajador = false;

                    this.ActualizarTrabajador();

                    this.objClassCabecera.RefrescarPorClave();
                }
            }
            else
            {
                // Without the flag, the tab validation and ConfirmaCambios save the secondary
                // data. The header is then reloaded by key and the tabs rebuilt.
                if (ComprobacionErrorProvidersTab())
                {
                    ConfirmaCambios();
                    this.objClassCabecera.RefrescarPorClave();
                    InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                }
            }
        } 

        /// <summary>
        /// Metodo que se ejecuta al hacer click en el botón refrescarTrabajador
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonRefrescarTrabajador_Click(object sender, EventArgs e)
        {
            // Same save-or-discard prompt as navigation. An empty code editor jumps to the last
            // record and resets the form state. Otherwise Refrescar reloads the current record and
            // only the error providers are cleared.
            DialogResult drHayCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (drHayCambios == DialogResult.Yes)
            {
                if (ComprobacionErrorProvidersTab())
                {
                    ConfirmaCambios();
                    if (this.objZalvovexNumericEditorCodigo.Value.ToString().Equals(""))
                    {
                        objClassCabecera.UltimoRegistro();
                        InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                        ActualizarCamposExternos();
                        LimpiarErrorProvidersFormulario();
                        this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                        bTrabajador = false;
                    }
                    else
                    {
                        Refrescar();
                        LimpiarErrorProvidersFormulario();
                    }
                }
            }
            else if (drHayCambios == DialogResult.No || drHayCambios == DialogResult.None)
            {
                if (this.objZalvovexNumericEditorCodigo.Value.ToString().Equals(""))
                {
                    objClassCabecera.UltimoRegistro();
                    InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                    bTrabajador = false;
                }
                else
                {
                    Refrescar();
                    LimpiarErrorProvidersFormulario();
                }
            }
        }

        /// <summary>
        /// Metodo que se ejecuta al hacer click en el botón nuevoTrabajador
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonNuevoTrabajador_Click(object sender, EventArgs e)
        {
            // All setup for a new record is done by NuevoRegistro.
            NuevoRegistro();           
        }

        /// <summary>
        /// Metodo que comprueba si el trabajador se ha guardado en base de datos al cambiar de pestaña.
        /// Mientras no exista, vuelve a la primera pestaña y ofrece confirmarlo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexTabControlTrabajador_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {            
                // Leaving the first tab is only allowed once the code exists in the database.
                // Convert.ToInt64 turns a null editor value into 0 for the lookup.
                try
                {
                    // mientras el codigo de Trabajador no se haya guardado el paginado no se puede ejecutar
                    if (!Trabajad.Existe(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value), BBDDOrathor.GetConexionPrincipal()))
                    {
                        // Selecting the first tab below raises this handler again. bCambioTab
                        // makes that nested call only reset the flag instead of prompting a second
                        // time.
                        if (!bCambioTab)
                        {
                            this.bCambioTab = true;
                            this.objZalvovexTabControlTrabajador.Tabs[0].Selected = true;
                            objZalvovexNumericEditorCodigo.Focus();
                            DialogResult dr = ZalvovexMessageBox.Show("El Trabajador aun no esta creado, si esta usted creándolo por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);

                            // The && means ComprobacionErrorProvidersDatos runs only after a Yes.
                            // A No, or a failed validation, leaves the user on the first tab with
                            // nothing saved.
                            if ((dr.Equals(DialogResult.Yes)) && (ComprobacionErrorProvidersDatos()))
                            {
                                // Confirms the header, observations and phones in the same order
                                // as the confirm button, then reloads the secondary tabs and runs
                                // ActualizarTrabajador.
                                objClassCabecera.Confirmar();
                                objZalvovexGridSoloClassObservaciones.Confirmar();
                                objZalvovexGridSoloClassTelefonos.Confirmar();
                                InitializeTabsSecundarios(System.Convert.ToInt64(this.objZalvovexNumericEditorCodigo.Value));
                                ActualizarCamposExternos();                               
                                bTrabajador = false;
                                this.ActualizarTrabajador();
                            }
                        }
                        else
                        {
                            this.bCambioTab = false;
                        }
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
        /// Metodo que se ejecuta al hacer click en el botón de Nuevo PHora, creando una nueva linea vacia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonPHora_Click(object sender, EventArgs e)
        {
            // Adds an empty line to the hourly-rate grid for the user to fill in. Its values are
            // checked later by ComprobacionErrorProvidersImpCostos.
            objZalvovexGridClassLinTrabajador.CrearFilaVacia();
        }

        private void objZalvovexButtonNuevaLineaRecMedico_Click(object sender, EventArgs e)
        {
            // Adds an empty line to the medical check grid.
            objZalvovexGridSoloClassRecMedico.CrearFilaVacia();
        }

        private void objZalvovexButtonNuevaLineaCursos_Click(object sender, EventArgs e)
        {
            // Adds an empty line to the courses grid.
            objZalvovexGridSoloClassCursillos.CrearFilaVacia();
        }

        

        private void objZalvovexWinGridCursos_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Stamps the active row's TraOrden with the current worker code, so each inserted
            // course line belongs to the worker on screen.
            objZalvovexWinGridCursos.ActiveRow.Cells["TraOrden"].Value = objZalvovexNumericEditorCodigo.Value;
        }

        private void objZalvovexWinGridRecMedico_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Stamps the active row's TraOrden with the current worker code, so each inserted
            // medical check line belongs to the worker on screen.
            objZalvovexWinGridRecMedico.ActiveRow.Cells["TraOrden"].Value = objZalvovexNumericEditorCodigo.Value;

        }

        #endregion

 
    }
}
