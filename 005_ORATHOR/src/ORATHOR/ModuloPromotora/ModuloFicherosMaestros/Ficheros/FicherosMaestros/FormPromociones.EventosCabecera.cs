/*
 * Handles the header of the promociones screen. It covers record navigation, the new, confirm,
 * refresh and delete buttons, a guard on tab changes, lookups that fill description fields when a
 * code field is left, search buttons that copy the first row of a search table into editors, and
 * the architects and superficies grids. Navigation, new and refresh first call
 * VerificarSiHayCambios. On Yes they save through ConfirmaCambios only when comprobacionErrorTab
 * returns 6; on No or a zero result they move without saving; any other answer does nothing. The
 * bPromocion flag marks creation of a new promoción and decides how confirming and leaving the
 * code field behave.
 */
namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormPromociones : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region METODOS Y BOTONES PRIVADOS
        /// <summary>
        /// Runs the postal code search for the notaría and copies the first returned row into three
        /// editors: column 0 to the postal text, column 1 to the población and column 2 to the
        /// numeric postal editor. An empty table leaves all three untouched and skips
        /// ActualizarCamposExternosNotaria.
        /// </summary>
        private void objZalvovexButtonBuscarPostalNotaria_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataTable dt = Busquedas.CodigosPostales();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexTextEditorPostalNotaria.Text = System.Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditorPoblacionNotaria.Text = System.Convert.ToString(dt.Rows[0][1]).Trim();
                    objZalvovexNumericEditorPostalNotaria.Text = System.Convert.ToString(dt.Rows[0][2]).Trim();
                    // Called only after the three editors hold the copied values, so it sees the
                    // row just chosen rather than the previous one.
                    ActualizarCamposExternosNotaria();
                }

            }
            catch (GarlaVan.BrariTorException sgex)
            {
                // Both catch blocks log first and then show the standard error message. The
                // BrariTorException block has to come before the System.Exception one, because C#
                // rejects a catch that an earlier, more general catch already covers.
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }

        }

        private void objZalvovexButtonBuscarArchivo_Click(object sender, System.EventArgs e)
        {
            // Delegates entirely to InsertarLogo; no error handling is added at this level, unlike
            // the search buttons around it.
            InsertarLogo();
        }

        /// <summary>
        /// Fills the domiciliación code from column 0 and its description from column 1 of the
        /// first search row; an empty result changes nothing on screen.
        /// </summary>
        private void objZalvovexButtonBuscarDomiciliacion_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataTable dt = Busquedas.Domiciliaciones();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexTextEditorDomiciliacion.Text = System.Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionDomiciliacion.Text = System.Convert.ToString(dt.Rows[0][1]).Trim();
                }
            }
            catch (GarlaVan.BrariTorException sgex)
            {
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }

        }

        /// <summary>
        /// Prepara la pantalla para crear una nueva Promoción.
        /// </summary>
        private void NuevoRegistro()
        {
            // These two run before the change check, so the empresa field and its search button
            // end up enabled even when the answer is Cancel and no new record is prepared.
            this.objZalvovexTextEditorEmpresa.Enabled = true;
            this.objZalvovexButtonBuscarEmpresa.Enabled = true;

            // A fresh CancelEventArgs is passed and then dropped, so whatever the check sets on it
            // is never read here; only the returned DialogResult steers the method. Yes saves
            // first, No or None (value 0) discards, and any other result leaves the screen as it
            // is.
            System.Windows.Forms.DialogResult dialogResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // The save and the reset happen only when comprobacionErrorTab returns 6; any
                // other value leaves the current record on screen and prepares nothing.
                if (comprobacionErrorTab() == 6)
                {
                    ConfirmaCambios();

                    // Enters creation mode. While bPromocion is true, the confirm button goes
                    // through objClassCabecera.Confirmar plus the date insert, and leaving the
                    // code field does not call CodigoPromocionSeleccionado.
                    this.bPromocion = true;
                    this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    this.objClassCabecera.LimpiarPantalla();
                    // TabularClave runs while the code field holds "0"; the field is emptied right
                    // after, so the new record starts with a blank code.
                    this.objZalvovexTextEditorCodigoPromocion.Text = "0";
                    this.objClassCabecera.TabularClave();
                    this.objZalvovexTextEditorCodigoPromocion.Text = "";
                    // Combo defaults, external field cleanup and error marks are applied after
                    // LimpiarPantalla and TabularClave, so they are the last values written to
                    // those controls.
                    InicializarCombosConValorDefault();
                    LimpiarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    objZalvovexTextEditorLecturaPromocion.Text = string.Empty;
                    // The delivery-date editor is enabled for the new record; the confirm button
                    // disables it again once the first confirmation inserts the date row.
                    this.objZalvovexDateTimeEditorFechaEntrega.Enabled = true;
                }
            }
            else if (dialogResult == System.Windows.Forms.DialogResult.No || (int)dialogResult == 0)
            {
                this.bPromocion = true;
                this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                this.objClassCabecera.LimpiarPantalla();
                this.objZalvovexTextEditorCodigoPromocion.Text = "0";
                this.objClassCabecera.TabularClave();
                this.objZalvovexTextEditorCodigoPromocion.Text = "";
                this.objZalvovexTextEditorCodigoPromocion.Focus();
                InicializarCombosConValorDefault();
                LimpiarCamposExternos();
                LimpiarErrorProvidersFormulario();
                objZalvovexTextEditorLecturaPromocion.Text = string.Empty;
                this.objZalvovexDateTimeEditorFechaEntrega.Enabled = true;
            }
        }

        #region BOTONES PARA LA CABECERA
        /// <summary>
        /// Refresca la promoción actual.
        /// </summary>
        private void Refrescar()
        {
            // Reloads the header by its current key, then the FechaEntrega, Constructivos,
            // DireccionDefinitiva and Superficies grids, then the read-only header, external
            // descriptions and statistics tab. Error marks are cleared last, so none raised before
            // or during the reload remain visible.
            this.objClassCabecera.RefrescarPorClave();
            this.objZalvovexGridSoloClassFechaEntrega.RefrescarGrid();
            this.objZalvovexGridSoloClassConstructivos.RefrescarGrid();
            this.objZalvovexGridSoloClassDireccionDefinitiva.RefrescarGrid();
            this.objZalvovexGridSoloClassSuperficies.RefrescarGrid();
            LlenarCabeceraLectura();
            ActualizarCamposExternos();
            InicializeTabEstadisticos();
            LimpiarErrorProvidersFormulario();
        }
        /// <summary>
        /// Re-reads every header description from the main connection using trimmed codes. The
        /// agency lookup uses both the agency and the bank code. There is no try/catch here, so any
        /// lookup or conversion failure reaches the caller.
        /// </summary>
        private void ActualizarCamposExternosGeneral()
        {
            this.objZalvovexTextEditorDescripcionEmpresa.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(this.objZalvovexTextEditorEmpresa.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexTextEditorDescripcionZona.Text = VelvoRia.SQLOrathor.Tablas.Zonas.Denominacion(this.objZalvovexTextEditorZona.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexTextEditorDescripcionFase.Text = VelvoRia.SQLOrathor.Tablas.Fases.Denominacion(this.objZalvovexTextEditorFase.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            // The numeric editor is written first because the next three lines read it back;
            // moving it below them would look up población, provincia and país for the previous
            // number. Convert.ToInt64 throws FormatException when that text is not an integer.
            this.objZalvovexNumericEditorPostal.Text = System.Convert.ToString(VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(this.objZalvovexTextEditorPostal.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));
            this.objZalvovexTextEditorDescripcionPostal.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(System.Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexTextEditorProvincia.Text = VelvoRia.SQLOrathor.Tablas.CPostale.ProvinciaDesc(System.Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.objshmTextEditorPais.Text = VelvoRia.SQLOrathor.Tablas.CPostale.Pais(System.Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexTextEditorDescripcionBanco.Text = VelvoRia.SQLOrathor.Tablas.Bancos.Descripcion(this.objZalvovexTextEditorBanco.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexTextEditorDescripcionAgencia.Text = VelvoRia.SQLOrathor.Tablas.Agencias.Descripcion(this.objZalvovexTextEditorAgencia.Text.Trim(), this.objZalvovexTextEditorBanco.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Evento del boton Primer Registro para moverse al primer registro de la tabla.
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
        {
            // The four move buttons share one pattern. If the answer is Yes and
            // comprobacionErrorTab returns 6, they save through ConfirmaCambios and move. On No or
            // None (0) they move without saving. Cancel or any other result stays on the current
            // record.
            System.Windows.Forms.DialogResult dialogResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 6)
                {
                    ConfirmaCambios();
                    // The move runs before the loads below, which work on whatever record it
                    // leaves on screen.
                    this.objClassCabecera.PrimerRegistro();
                    LlenarCabeceraLectura();
                    // The code is read from the field only after PrimerRegistro has run, so the
                    // secondary tabs load for the code the move left there.
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    // Clearing bPromocion leaves creation mode, so the confirm button takes the
                    // ConfirmaCambios path and leaving the code field loads records again.
                    this.bPromocion = false;
                }
            }
            else if (dialogResult == System.Windows.Forms.DialogResult.No || (int)dialogResult == 0)
            {
                // Same sequence as the Yes branch, minus ConfirmaCambios, so edits made to the
                // previous record are not saved.
                this.objClassCabecera.PrimerRegistro();
                LlenarCabeceraLectura();
                InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                ActualizarCamposExternos();
                InicializeTabEstadisticos();
                LimpiarErrorProvidersFormulario();
                this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                this.bPromocion = false;
            }
        }

        /// <summary>
        /// Evento del boton Registro Anterior para moverse al registro anterior.
        /// </summary>
        private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
        {
            // Same pattern as objZalvovexButtonPrimero_Click, moving with Anterior instead of
            // PrimerRegistro.
            System.Windows.Forms.DialogResult dialogResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 6)
                {
                    ConfirmaCambios();
                    this.objClassCabecera.Anterior();
                    LlenarCabeceraLectura();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    this.bPromocion = false;
                }
            }
            else if (dialogResult == System.Windows.Forms.DialogResult.No || (int)dialogResult == 0)
            {
                // No or None: moves back without saving, then reloads the header, tabs and
                // descriptions for the record now shown.
                this.objClassCabecera.Anterior();
                LlenarCabeceraLectura();
                InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                ActualizarCamposExternos();
                InicializeTabEstadisticos();
                LimpiarErrorProvidersFormulario();
                this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                this.bPromocion = false;
            }
        }

        /// <summary>
        /// Evento del boton Registro Siguiente para moverse al registro siguiente.
        /// </summary>
        private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the other move buttons, moving with Siguiente.
            System.Windows.Forms.DialogResult dialogResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 6)
                {
                    ConfirmaCambios();
                    this.objClassCabecera.Siguiente();
                    LlenarCabeceraLectura();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    this.bPromocion = false;
                }
            }
            else if (dialogResult == System.Windows.Forms.DialogResult.No || (int)dialogResult == 0)
            {
                // No or None: moves forward without saving and leaves creation mode, as in the Yes
                // branch.
                this.objClassCabecera.Siguiente();
                LlenarCabeceraLectura();
                InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                ActualizarCamposExternos();
                InicializeTabEstadisticos();
                LimpiarErrorProvidersFormulario();
                this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                this.bPromocion = false;
            }
        }

        /// <summary>
        /// Evento del boton Ultimo Registro para moverse al ultimo registro de la tabla.
        /// </summary>
        private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the other move buttons, moving with UltimoRegistro.
            System.Windows.Forms.DialogResult dialogResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 6)
                {
                    ConfirmaCambios();
                    this.objClassCabecera.UltimoRegistro();
                    LlenarCabeceraLectura();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    this.bPromocion = false;
                }
            }
            else if (dialogResult == System.Windows.Forms.DialogResult.No || (int)dialogResult == 0)
            {
                // No or None: jumps to the last record without saving the current one.
                this.objClassCabecera.UltimoRegistro();
                LlenarCabeceraLectura();
                InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                ActualizarCamposExternos();
                InicializeTabEstadisticos();
                LimpiarErrorProvidersFormulario();
                this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                this.bPromocion = false;
            }

        }

        /// <summary>
        /// Evento del boton Nueva Promoción.
        /// </summary>
        private void objZalvovexButtonNuevaPromocion_Click(object sender, System.EventArgs e)
        {
            // All the logic, including the pending-changes prompt, lives in NuevoRegistro.
            NuevoRegistro();
        }

        /// <summary>
        /// Evento del boton Confirmar Promoción para grabar la promoción.
        /// </summary>
        private void objZalvovexButtonConfirmarPromocion_Click(object sender, System.EventArgs e)
        {
            // bPromocion selects the path. True means a new promoción, which must pass both the
            // general and the architect checks before Confirmar. False means an existing one,
            // saved through ConfirmaCambios when comprobacionErrorTab returns 6. Neither path asks
            // VerificarSiHayCambios first.
            if (bPromocion)
            {
                // && skips the architect check when the general one fails. If either check fails
                // nothing is saved and bPromocion stays true, so a later press retries the
                // creation path.
                if (ComprobacionesErrorProviderGeneral() && ComprobacionesErrorProviderArquitecto())
                {
                    this.objClassCabecera.Confirmar();
                    // The secondary tabs and the date insert below read the code field only after
                    // Confirmar has run.
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    LlenarCabeceraLectura();
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    // The delivery-date row is inserted only on the first confirmation of a new
                    // promoción. It takes its value from objZalvovexDateTimeEditorFechaEntrega. Later
                    // confirmations go through ConfirmaCambios and add no row here.
                    VelvoRia.SQLOrathor.Tablas.FecEntRp.Insert(objZalvovexTextEditorCodigoPromocion.Text.Trim(),
                        System.Convert.ToDateTime(this.objZalvovexDateTimeEditorFechaEntrega.Value), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    this.bPromocion = false;
                    // Disabled after the first confirmation; NuevoRegistro enables it again for
                    // the next new promoción.
                    this.objZalvovexDateTimeEditorFechaEntrega.Enabled = false;

                }
            }
            else
            {
                // An existing record is saved without the VerificarSiHayCambios prompt, and 6 from
                // comprobacionErrorTab is again the only value that lets the save go ahead.
                if (comprobacionErrorTab() == 6)
                {
                    ConfirmaCambios();
                    LlenarCabeceraLectura();
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    LimpiarErrorProvidersFormulario();
                }
            }
        }

        /// <summary>
        /// Evento del boton Recargar Promoción para refrescar los datos de la Promocion.
        /// </summary>
        private void objZalvovexButtonRefrescarPromocion_Click(object sender, System.EventArgs e)
        {
            // Refresh first checks for pending changes, with the same Yes, No or None, and
            // other-result handling as the move buttons.
            System.Windows.Forms.DialogResult dialogResult = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 6)
                {
                    ConfirmaCambios();
                    // An empty code gives no key to reload by, so the last record is loaded
                    // instead. Equals("") does not trim, so a code made only of spaces goes to
                    // Refrescar.
                    if (objZalvovexTextEditorCodigoPromocion.Text.Equals(""))
                    {
                        this.objClassCabecera.UltimoRegistro();
                        LlenarCabeceraLectura();
                        InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                        ActualizarCamposExternos();
                        InicializeTabEstadisticos();
                        LimpiarErrorProvidersFormulario();
                        this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                        this.bPromocion = false;
                    }
                    else
                    {
                        // Refrescar reloads the current record by its key and leaves bPromocion as
                        // it was.
                        Refrescar();
                        LimpiarErrorProvidersFormulario();
                    }
                }
            }
            else if (dialogResult == System.Windows.Forms.DialogResult.No || (int)dialogResult == 0)
            {
                // Same choice between loading the last record and refreshing by key, but without
                // saving first.
                if (objZalvovexTextEditorCodigoPromocion.Text.Equals(""))
                {
                    this.objClassCabecera.UltimoRegistro();
                    LlenarCabeceraLectura();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    this.bPromocion = false;
                }
                else
                {
                    Refrescar();
                    LimpiarErrorProvidersFormulario();
                }
            }
        }

        /// <summary>
        /// Evento del boton Eliminar Promoción.
        /// </summary>
        private void objZalvovexButtonEliminarPromocion_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Deletion is offered only when Existe finds the trimmed code in the table;
                // otherwise a notice is shown and nothing is deleted.
                if (VelvoRia.SQLOrathor.Tablas.Promocio.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    System.Windows.Forms.DialogResult objvDialogResult =
                           Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("¿Desea Eliminar esta promoción ahora?", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                    // Only an explicit Yes deletes; No closes the prompt and leaves the record and
                    // the screen unchanged.
                    if (objvDialogResult.Equals(System.Windows.Forms.DialogResult.Yes))
                    {
                        // On Yes the promoción is deleted, then the screen loads the last record and
                        // shows the first tab.
                        VelvoRia.SQLOrathor.Tablas.Promocio.BorrarPromocion(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                        this.objClassCabecera.UltimoRegistro();
                        LlenarCabeceraLectura();
                        // The secondary tabs are rebuilt for the record loaded after the deletion,
                        // because the code field is read after UltimoRegistro.
                        InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                        ActualizarCamposExternos();
                        this.objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    }
                }
                else
                {
                    // Reached when Existe returns false; the screen is left as it is.
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("La Promoción aun no esta creada, No es posible elminarla", "Información:",
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                }
            }
            catch (GarlaVan.BrariTorException sgex)
            {
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Evento del control de pestañas al cambiar de pestaña.
        /// </summary>
        private void objZalvovexTabControlPromociones_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Blocks staying on any other tab while the code is empty or not found in the table.
            // The handler forces tab 0 and offers to confirm the header first.
            try
            {
                // || short-circuits, so Existe is queried only when the code field is not empty.
                if ((this.objZalvovexTextEditorCodigoPromocion.Text.Equals("") || !VelvoRia.SQLOrathor.Tablas.Promocio.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal())))
                {
                    // bCambioTab alternates between calls. A call that finds it false sets it,
                    // forces tab 0 and prompts. The next qualifying call finds it true and only
                    // clears it. This keeps the switch back to tab 0, which can itself raise this
                    // event, from prompting a second time.
                    if (!bCambioTab)
                    {
                        bCambioTab = true;
                        objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                        objZalvovexTextEditorCodigoPromocion.Focus();
                        System.Windows.Forms.DialogResult objvDialogResult =
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("la Promoción aun no esta creada, si esta usted creándolo por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", "Información:",
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                        // && means the general check runs only after Yes. If the answer is No or
                        // the check fails, nothing is saved and tab 0 stays selected.
                        if (objvDialogResult.Equals(System.Windows.Forms.DialogResult.Yes) && ComprobacionesErrorProviderGeneral())
                        {
                            // After Confirmar, the secondary tabs, statistics and header are built
                            // for the code now in the field.
                            this.objClassCabecera.Confirmar();
                            InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                            InicializeTabEstadisticos();
                            LlenarCabeceraLectura();
                            ActualizarCamposExternos();
                        }
                    }
                    else
                    {
                        this.bCambioTab = false;
                    }

                }
            }
            catch (GarlaVan.BrariTorException sgex)
            {
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }

        }

        /// <summary>
        /// Actualiza la descripción de la empresa al salir del control de la cabecera de la promocion.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Passes the raw, untrimmed text, unlike ActualizarCamposExternosGeneral, and
                // updates only the empresa description.
                this.objZalvovexTextEditorDescripcionEmpresa.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(this.objZalvovexTextEditorEmpresa.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
            catch (GarlaVan.BrariTorException sgex)
            {
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Actualiza la denominación de la zona al salir del control de la cabecera de la promocion.
        /// </summary>
        private void objZalvovexTextEditorZona_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Only the zona description is re-read; other header descriptions keep their
                // values.
                this.objZalvovexTextEditorDescripcionZona.Text = VelvoRia.SQLOrathor.Tablas.Zonas.Denominacion(this.objZalvovexTextEditorZona.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
            catch (GarlaVan.BrariTorException sgex)
            {
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Actualiza la denominación de la fase al salir del control de la cabecera de la promocion.
        /// </summary>
        private void objZalvovexTextEditorFase_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Only the fase description is re-read, from the untrimmed fase text.
                this.objZalvovexTextEditorDescripcionFase.Text = VelvoRia.SQLOrathor.Tablas.Fases.Denominacion(this.objZalvovexTextEditorFase.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
            catch (GarlaVan.BrariTorException sgex)
            {
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Actualiza la descripción del banco al salir del control de la cabecera de la promocion.
        /// </summary>
        private void objZalvovexTextEditorBanco_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // Only the bank description is updated. The agency description, which is looked up
                // with the bank code, keeps its value until the agency field is left or the
                // general refresh runs.
                this.objZalvovexTextEditorDescripcionBanco.Text = VelvoRia.SQLOrathor.Tablas.Bancos.Descripcion(this.objZalvovexTextEditorBanco.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
            catch (GarlaVan.BrariTorException sgex)
            {
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Actualiza la descripción de la agencia al salir del control de la cabecera de la promocion.
        /// </summary>
        private void objZalvovexTextEditorAgencia_Leave(object sender, System.EventArgs e)
        {

            try
            {
                // The agency is looked up together with the bank code currently in its field, so
                // the result depends on the bank field's value at that moment.
                this.objZalvovexTextEditorDescripcionAgencia.Text = VelvoRia.SQLOrathor.Tablas.Agencias.Descripcion(this.objZalvovexTextEditorAgencia.Text, this.objZalvovexTextEditorBanco.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
            catch (GarlaVan.BrariTorException sgex)
            {
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Carga la promocion del codigo indicado al salir del control, salvo si se esta creando una nueva.
        /// </summary>
        private void objZalvovexTextEditorCodigoPromocion_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // While bPromocion is true, leaving the field does not call
                // CodigoPromocionSeleccionado, so the code typed for a new promoción is not used
                // to load a record. After confirmation or navigation the flag is false, and
                // leaving the field loads the typed code.
                if (!bPromocion)
                {

                    CodigoPromocionSeleccionado();


                }
            }
            catch (GarlaVan.BrariTorException sgex)
            {
                BrariTor.Log.LogException(sgex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Busca la poblacion del codigo postal de la promocion al salir del control.
        /// </summary>
        private void objZalvovexTextEditorPostal_Leave(object sender, System.EventArgs e)
        {
            // An empty field or a code with no población clears description, provincia and país. A
            // code with more than one record (VerificaRegistros above 1) runs the search filtered
            // by it and takes the first row. A count of 1 or less refreshes every header
            // description through ActualizarCamposExternosGeneral.
            string strCP = this.objZalvovexTextEditorPostal.Text;
            if (!strCP.ToString().Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion(strCP, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    // Example: a count of 3 runs the filtered search, while a count of 1 goes to
                    // the general refresh, which also re-reads empresa, zona, fase, banco and
                    // agencia.
                    if (VelvoRia.SQLOrathor.Tablas.CPostale.VerificaRegistros(strCP, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        // This branch writes only the postal text, población and numeric code;
                        // provincia and país keep their previous values.
                        System.Data.DataTable dt = Busquedas.CodigosPostales(strCP);
                        if (dt.Rows.Count > 0)
                        {
                            objZalvovexTextEditorPostal.Text = System.Convert.ToString(dt.Rows[0][0]).Trim();
                            objZalvovexTextEditorDescripcionPostal.Text = System.Convert.ToString(dt.Rows[0][1]).Trim();
                            objZalvovexNumericEditorPostal.Text = System.Convert.ToString(dt.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {
                        // The general refresh converts the numeric postal editor with
                        // Convert.ToInt64, and this handler adds no catch of its own around it.
                        ActualizarCamposExternosGeneral();
                    }
                }
                else
                {
                    this.objZalvovexTextEditorDescripcionPostal.Text = string.Empty;
                    this.objZalvovexTextEditorProvincia.Text = string.Empty;
                    this.objshmTextEditorPais.Text = string.Empty;
                }
            }
            else
            {
                this.objZalvovexTextEditorDescripcionPostal.Text = string.Empty;
                this.objZalvovexTextEditorProvincia.Text = string.Empty;
                this.objshmTextEditorPais.Text = string.Empty;
            }
        }
        /// <summary>
        /// Carga la promocion del codigo indicado cuando se pulsa Enter.
        /// </summary>
        private void objZalvovexTextEditorCodigoPromocion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyValue 13 is Enter. Unlike the Leave handler, this ignores bPromocion, so Enter
            // passes the typed code to CodigoPromocionSeleccionado even while a new promoción is
            // being created.
            if (e.KeyValue == 13)
            {
                try
                {
                    CodigoPromocionSeleccionado();
                }
                catch (GarlaVan.BrariTorException sgex)
                {
                    BrariTor.Log.LogException(sgex);
                    ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(sgex);
                }
                catch (System.Exception ex)
                {
                    BrariTor.Log.LogException(ex);
                    ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
        }

        /// <summary>
        /// Guarda "S" (Llega) o "N" (No llega) en el Tag cuando cambia la casilla.
        /// </summary>
        private void objZalvovexCheckEditorLlega_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.objZalvovexCheckEditorLlega.Checked)
            {
                this.objZalvovexCheckEditorLlega.Tag = "S";
            }
            else
            {
                this.objZalvovexCheckEditorLlega.Tag = "N";
            }
        }
        #endregion

        #region GRID ARQUITECTOS
        /// <summary>
        /// Metodo para el boton de Arquitectos de la Dirección facultativa que permite buscar un Arquitecto.
        /// </summary>
        private void objZalvovexWinGridAquitectos_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // The key is compared in upper case, so it matches in any casing. Only the first
            // search row is used, written to the clicked row's PRARDNI cell. External columns are
            // refreshed even when the search returns nothing.
            if (e.Cell.Column.Key.ToUpper().Equals("PRARDNI"))
            {
                System.Data.DataTable dt = Busquedas.Arquitectos();
                if (dt.Rows.Count > 0)
                {
                    this.objZalvovexWinGridAquitectos.Rows[e.Cell.Row.Index].Cells["PRARDNI"].Value = System.Convert.ToString(dt.Rows[0][0]).Trim();
                }
                this.objZalvovexGridClassArquitectos.RefrescarColumnasExternas();
            }

        }
        private void objZalvovexButtonNuevaLineaAquitectos_Click(object sender, System.EventArgs e)
        {
            // Adds an empty architects row through the grid helper.
            this.objZalvovexGridClassArquitectos.CrearFilaVacia();
        }
        private void objZalvovexWinGridAquitectos_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // The grid helper handles the insert first. Then the code on screen is written into
            // PromCod of the active row, tying the new line to the promoción currently shown.
            objZalvovexGridClassArquitectos.AfterRowInsert(e);
            this.objZalvovexWinGridAquitectos.ActiveRow.Cells["PromCod"].Value = this.objZalvovexTextEditorCodigoPromocion.Text.Trim();
        }
        private void objZalvovexWinGridAquitectos_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // External columns are refreshed each time a cell is about to lose focus, so dependent
            // values follow the edit just made. This handler never sets e.Cancel.
            objZalvovexGridClassArquitectos.RefrescarColumnasExternas();
        }
        #endregion

        #region GRID SUPERFICIES
        private void objZalvovexButtonNuevaLineaSuperficie_Click(object sender, System.EventArgs e)
        {
            // The superficies grid adds its empty row through its own helper; it is also one of
            // the four grids that Refrescar reloads.
            this.objZalvovexGridSoloClassSuperficies.CrearFilaVacia();
        }
        #endregion
        #endregion

    }
}
