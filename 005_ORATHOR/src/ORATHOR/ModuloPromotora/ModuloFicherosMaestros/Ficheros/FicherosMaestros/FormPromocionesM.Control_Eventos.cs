/*
 * Runs the promotions master form's event handlers: record navigation, confirm, refresh and delete
 * buttons, field Leave handlers that look up descriptions on the main connection, and grid events
 * for the architects, responsables and superficies tabs. The navigation handlers share one
 * sequence: ask VerificarSiHayCambios, save through ConfirmaCambios only when comprobacionErrorTab
 * returns 10, move objClassCabecera, then reload header, secondary tabs, external fields and
 * statistics and reselect the first tab. The bPromocion flag tells an unconfirmed new promotion
 * from an existing one and picks the confirm path. bCambioTab and sCodPost carry state between
 * event calls.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using GarlaVan;
using VelvoRia.LogicaNegocio;
using BrariTor;
using Zalvovex;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;

using Infragistics.Win.UltraWinGrid;

using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormPromocionesM : Form
    {
        /// <summary>
        /// Refills every description box from the codes on the form (company, zone, phase, postal
        /// data, bank, agency), each with its own query on the main connection. It is called when a
        /// postal code has a single match, so that path also refreshes all the other descriptions.
        /// </summary>
        private void ActualizarCamposExternosGeneral()
        {
            this.objZalvovexTextEditorDescripcionEmpresa.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(this.objZalvovexTextEditorEmpresa.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexTextEditorDescripcionZona.Text = Zonas.Denominacion(this.objZalvovexTextEditorZona.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexTextEditorDescripcionFase.Text = Fases.Denominacion(this.objZalvovexTextEditorFase.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            // The numeric postal editor is filled first because the next three lookups read its
            // text, so this line must stay ahead of them.
            this.objZalvovexNumericEditorPostal.Text = Convert.ToString(CPostale.CodigoPostal(this.objZalvovexTextEditorPostal.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
            // An empty editor is mapped to "0" so Convert.ToInt64 gets a parseable value: ""
            // becomes "0", and the lookup runs with 0 instead of throwing a FormatException.
            this.objZalvovexTextEditorDescripcionPostal.Text = CPostale.Poblacion(Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text == string.Empty ? "0" : this.objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text == string.Empty ? "0" : this.objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
            this.objshmTextEditorPais.Text = CPostale.Pais(Convert.ToInt64(this.objZalvovexNumericEditorPostal.Text == string.Empty ? "0" : this.objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
            this.objZalvovexTextEditorDescripcionBanco.Text = Bancos.Descripcion(this.objZalvovexTextEditorBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            // The agency description is looked up by agency code together with the bank code, so
            // it depends on the bank box holding the matching code.
            this.objZalvovexTextEditorDescripcionAgencia.Text = Agencias.Descripcion(this.objZalvovexTextEditorAgencia.Text.Trim(), this.objZalvovexTextEditorBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
        }

       #region ControlBotonAcciones

        /// <summary>
        /// Moves to the first record. If VerificarSiHayCambios returns Yes, pending edits are saved
        /// first. If it returns No or None, they are dropped. Any other result, such as Cancel,
        /// leaves the form unchanged.
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult dialogResultCancel = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (dialogResultCancel == System.Windows.Forms.DialogResult.Yes)
            {
                // The move happens only when comprobacionErrorTab returns 10. With any other value
                // the user stays on the current record, and nothing is saved or moved.
                if (comprobacionErrorTab() == 10)
                {
                    // Saving must come before the cursor moves, because after PrimerRegistro the
                    // form is reloaded and the edits on screen are overwritten.
                    ConfirmaCambios();
                    objClassCabecera.PrimerRegistro();
                    LlenarCabeceraLectura();
                    // The secondary tabs are keyed by the code in the promotion text box, so this
                    // call follows LlenarCabeceraLectura and receives the code of the record just
                    // reached.
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    // Reselecting the first tab after every move sends the user back to the
                    // header. Clearing bPromocion marks the shown record as existing, so the
                    // confirm button takes the update path.
                    objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    bPromocion = false;
                }
            }
            else if ((dialogResultCancel == System.Windows.Forms.DialogResult.No) || (dialogResultCancel == System.Windows.Forms.DialogResult.None))
            {
                objClassCabecera.PrimerRegistro();
                LlenarCabeceraLectura();
                InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                ActualizarCamposExternos();
                InicializeTabEstadisticos();
                LimpiarErrorProvidersFormulario();
                objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                bPromocion = false;
            }
        }

        /// <summary>
        /// Moves to the previous record through objClassCabecera.Anterior. It uses the same
        /// save-or-discard rules as the first-record button: Yes saves only when
        /// comprobacionErrorTab returns 10, No or None discard, and any other result does nothing.
        /// </summary>
        private void objZalvovexButtonAtras_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult dialogResultCancel = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (dialogResultCancel == System.Windows.Forms.DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 10)
                {
                    ConfirmaCambios();
                    // Anterior runs only after ConfirmaCambios, so the edits belong to the record
                    // being left, not the one reached.
                    objClassCabecera.Anterior();
                    LlenarCabeceraLectura();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    bPromocion = false;
                }
            }
            else if ((dialogResultCancel == System.Windows.Forms.DialogResult.No) || (dialogResultCancel == System.Windows.Forms.DialogResult.None))
            {
                objClassCabecera.Anterior();
                LlenarCabeceraLectura();
                InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                ActualizarCamposExternos();
                InicializeTabEstadisticos();
                LimpiarErrorProvidersFormulario();
                objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                bPromocion = false;
            }
        }

        /// <summary>
        /// Moves to the next record through objClassCabecera.Siguiente. It uses the same prompt and
        /// the same gate on comprobacionErrorTab returning 10 as the other navigation buttons.
        /// </summary>
        private void objZalvovexButtonAdelante_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult dialogResultCancel = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (dialogResultCancel == System.Windows.Forms.DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 10)
                {
                    ConfirmaCambios();
                    objClassCabecera.Siguiente();
                    LlenarCabeceraLectura();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    bPromocion = false;
                }
            }
            else if ((dialogResultCancel == System.Windows.Forms.DialogResult.No) || (dialogResultCancel == System.Windows.Forms.DialogResult.None))
            {
                objClassCabecera.Siguiente();
                LlenarCabeceraLectura();
                InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                ActualizarCamposExternos();
                InicializeTabEstadisticos();
                LimpiarErrorProvidersFormulario();
                objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                bPromocion = false;
            }
        }

        /// <summary>
        /// Moves to the last record through objClassCabecera.UltimoRegistro. It uses the same
        /// prompt, save gate and reload order as the other navigation handlers.
        /// </summary>
        private void objZalvovexButtonUltimo_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult dialogResultCancel = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (dialogResultCancel == System.Windows.Forms.DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 10)
                {
                    ConfirmaCambios();
                    objClassCabecera.UltimoRegistro();
                    LlenarCabeceraLectura();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    bPromocion = false;
                }
            }
            else if ((dialogResultCancel == System.Windows.Forms.DialogResult.No) || (dialogResultCancel == System.Windows.Forms.DialogResult.None))
            {
                objClassCabecera.UltimoRegistro();
                LlenarCabeceraLectura();
                InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                ActualizarCamposExternos();
                InicializeTabEstadisticos();
                LimpiarErrorProvidersFormulario();
                objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                bPromocion = false;
            }
        }

        /// <summary>
        /// Starting a new promotion is handed to NuevoRegistro without asking about unsaved
        /// changes.
        /// </summary>
        private void objZalvovexButtonNuevaPromocion_Click(object sender, EventArgs e)
        {
            NuevoRegistro();
        }

        /// <summary>
        /// Confirm has two paths. When bPromocion is set, the header is inserted as a new promotion
        /// and a delivery-date row is added. Otherwise the existing record is saved and reloaded by
        /// its key.
        /// </summary>
        private void objZalvovexButtonConfirmarPromocion_Click(object sender, EventArgs e)
        {
            if (bPromocion)
            {
                // A new promotion needs both the general and the architect checks to pass. If
                // either fails, nothing is written and bPromocion stays set, so the user can
                // correct the fields and confirm again.
                if (ComprobacionesErrorProviderGeneral() && ComprobacionesErrorProviderArquitecto())
                {
                    // The reception date is filled with the server's date and time before
                    // Confirmar is called, so the new record does not take the local clock.
                    objZalvovexDateTimeEditorFechaRecepcion.Value = FuncionesGenericas.GetFechaHoraServidor(BBDDOrathor.GetConexionPrincipal());
                    objClassCabecera.Confirmar();
                    // RefrescarPorClave reloads the just-confirmed row before the tabs and header
                    // are rebuilt. InitializeTabsSecundarios runs here with the code still in the
                    // text box, before the header is refilled.
                    objClassCabecera.RefrescarPorClave();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    LlenarCabeceraLectura();
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    // The delivery-date row is inserted only after Confirmar. Convert.ToDateTime
                    // turns a null editor Value into DateTime.MinValue.
                    FecEntRp.Insert(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), Convert.ToDateTime(objZalvovexDateTimeEditorFechaEntrega.Value), BBDDOrathor.GetConexionPrincipal());
                    bPromocion = false;
                    // Once the first confirm has stored a delivery date, the delivery-date editor
                    // is locked, and bPromocion is cleared so later confirms take the update path.
                    this.objZalvovexDateTimeEditorFechaEntrega.Enabled = false;
                }
            }
            else
            {
                // For an existing promotion, saving uses the same gate as navigation: nothing is
                // written unless comprobacionErrorTab returns 10. The record is not changed and
                // the selected tab is kept.
                if (comprobacionErrorTab() == 10)
                {
                    ConfirmaCambios();
                    objClassCabecera.RefrescarPorClave();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    LlenarCabeceraLectura();
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                }
            }
        }

        /// <summary>
        /// Reloads the current promotion after the usual unsaved-changes prompt. With an empty
        /// promotion code there is no key to reload, so the form falls back to the last record.
        /// </summary>
        private void objZalvovexButtonRefrescarPromocion_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult dialogResultCancel = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (dialogResultCancel == System.Windows.Forms.DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 10)
                {
                    ConfirmaCambios();
                    // The emptiness test is on the raw text, so a code made only of spaces is not
                    // empty here. Such a code goes to Refrescar instead of the last-record
                    // fallback.
                    if (this.objZalvovexTextEditorCodigoPromocion.Text.Equals(string.Empty))
                    {
                        objClassCabecera.UltimoRegistro();
                        LlenarCabeceraLectura();
                        InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                        ActualizarCamposExternos();
                        InicializeTabEstadisticos();
                        LimpiarErrorProvidersFormulario();
                        objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                        bPromocion = false;
                    }
                    else
                    {
                        // Refrescar handles a non-empty code. Only the error marks are cleared
                        // afterwards; the tab selection and bPromocion are left as they were.
                        Refrescar();
                        LimpiarErrorProvidersFormulario();
                    }
                }
            }
            else if ((dialogResultCancel == System.Windows.Forms.DialogResult.No) || (dialogResultCancel == System.Windows.Forms.DialogResult.None))
            {
                if (this.objZalvovexTextEditorCodigoPromocion.Text.Equals(string.Empty))
                {
                    objClassCabecera.UltimoRegistro();
                    LlenarCabeceraLectura();
                    InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                    ActualizarCamposExternos();
                    InicializeTabEstadisticos();
                    LimpiarErrorProvidersFormulario();
                    objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    bPromocion = false;
                }
                else
                {
                    Refrescar();
                    LimpiarErrorProvidersFormulario();
                }
            }
        }

        /// <summary>
        /// Deletes the promotion shown, after a Yes/No prompt, and then moves to the last record.
        /// The single connection fetched here is used for both the existence check and the delete.
        /// </summary>
        private void objZalvovexButtonEliminarPromocion_Click(object sender, EventArgs e)
        {
            BBDD conexionBBDD = BBDDOrathor.GetConexionPrincipal();
            try
            {
                // Only a code that Promocio.Existe finds can be deleted. An unsaved new promotion
                // gets an information message, and no database change is made.
                if (Promocio.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), conexionBBDD))
                {
                    System.Windows.Forms.DialogResult dialogResultCancel = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿Desea Eliminar la promoción ahora?"), Regionalizar.traducirTexto("Información"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                    if (dialogResultCancel.Equals(DialogResult.Yes))
                    {
                        Promocio.BorrarPromocion(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), conexionBBDD);
                        // After the delete the cursor goes to the last record, because the deleted
                        // row can no longer be shown. The first tab is then reselected.
                        objClassCabecera.UltimoRegistro();
                        InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                        LlenarCabeceraLectura();
                        ActualizarCamposExternos();
                        InicializeTabEstadisticos();
                        objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                    }
                }
                else
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("La Promoción aun no esta creada, No es posible elminarla", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                }
            }
            catch (Exception exc)
            {
                // An exception whose message is exactly "PLAN_CUENTAS" is shown as a plain "linked
                // to other processes" notice and is not logged. Every other exception is logged
                // and opened in a modeless FormException window.
                if ((exc.Message == "PLAN_CUENTAS"))
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Esta Promoción esta asociada a otros procesos\nNo se puede eliminar", "Información", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                }
                else
                {
                    Log.LogException(exc);
                    Zalvovex.WinForms.Util.FormException objFormExcp = new Zalvovex.WinForms.Util.FormException(exc);
                    objFormExcp.Show();
                }
            }
        }
        #endregion

        #region ControlesFormulario

        /// <summary>
        /// Blocks the other tabs while the promotion code is empty or not yet in the database. It
        /// sends the user back to the first tab and offers to confirm the header on the spot.
        /// </summary>
        private void objZalvovexTabControlPromociones_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // The empty check comes first, so with no code the database lookup through
                // Promocio.Existe is skipped by short-circuit evaluation.
                if (this.objZalvovexTextEditorCodigoPromocion.Text.Equals(string.Empty) || !Promocio.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    // Selecting tab 0 below can raise this event again. On that nested call
                    // bCambioTab is already true, so the call only resets it, and the user is not
                    // prompted twice.
                    if (!bCambioTab)
                    {
                        bCambioTab = true;
                        objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                        objZalvovexTextEditorCodigoPromocion.Focus();
                        System.Windows.Forms.DialogResult dialogResultCancel = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("la Promoción aun no esta creada, si esta usted creándolo por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
                        if (dialogResultCancel.Equals(System.Windows.Forms.DialogResult.Yes))
                        {
                            // Confirming from here checks only ComprobacionesErrorProviderGeneral,
                            // not the architect check required by the confirm button. When the
                            // user answers No, the first tab stays selected and nothing is saved.
                            if (ComprobacionesErrorProviderGeneral())
                            {
                                objClassCabecera.Confirmar();
                                InitializeTabsSecundarios(this.objZalvovexTextEditorCodigoPromocion.Text.Trim());
                                InicializeTabEstadisticos();
                                LlenarCabeceraLectura();
                                ActualizarCamposExternos();
                            }
                        }
                    }
                    else
                    {
                        bCambioTab = false;
                    }
                }
            }
            catch (BrariTorException exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
        }

        /// <summary>
        /// When the user leaves the company field, a non-empty code is accepted only if the company
        /// exists and is in the list returned for DatosUserGeneral.Nombre. An empty code does
        /// nothing.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
        {
            try
            {
                bool empresaEncontrada = false;
                string codigoEmpresa = this.objZalvovexTextEditorEmpresa.Text.Trim();
                string descripcionEmpresa = string.Empty;
                if (codigoEmpresa != string.Empty)
                {
                    // Existence is checked before the user's company list is fetched. An unknown
                    // code therefore gets the "does not exist" error, not the "no access" one.
                    if (this.GetCore().existsEmpresaOrathor(codigoEmpresa))
                    {
                        BusinessContainer<EmpresaOrathor> empresasUsuarioOrathor = GetCore().getEmpresasUsuarioOrathor(DatosUserGeneral.Nombre);
                        // The loop runs over the whole list without breaking. If a code appears
                        // twice, the denomination of the last match is kept.
                        foreach (EmpresaOrathor empresa in empresasUsuarioOrathor)
                        {
                            if (empresa.CodEmpresa == codigoEmpresa)
                            {
                                empresaEncontrada = true;
                                descripcionEmpresa = empresa.Denominacion;
                            }
                        }
                        if (empresaEncontrada)
                        {
                            this.objZalvovexTextEditorDescripcionEmpresa.Text = descripcionEmpresa;
                        }
                        else
                        {
                            // On a failed check the error mark is set, but the description box
                            // keeps whatever text it had before.
                            this.objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "No tiene acceso a la empresa seleccionada");
                        }
                    }
                    else
                    {
                        this.objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "Código de empresa no existe o no se ha ingresado correctamente");
                    }
                }
            }
            catch (BrariTorException exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
        }

        /// <summary>
        /// The zone description is refreshed from the code as typed. Unlike
        /// ActualizarCamposExternosGeneral, the text is not trimmed before the lookup.
        /// </summary>
        private void objZalvovexTextEditorZona_Leave(object sender, EventArgs e)
        {
            try
            {
                this.objZalvovexTextEditorDescripcionZona.Text = Zonas.Denominacion(this.objZalvovexTextEditorZona.Text, BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }

        }

        /// <summary>
        /// The phase description is refreshed from the untrimmed phase code when the field loses
        /// focus. Lookup errors are logged and shown through MensajeErrorEstandar.
        /// </summary>
        private void objZalvovexTextEditorFase_Leave(object sender, EventArgs e)
        {
            try
            {
                this.objZalvovexTextEditorDescripcionFase.Text = Fases.Denominacion(this.objZalvovexTextEditorFase.Text, BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
        }
        /// <summary>
        /// The bank description is refreshed when the bank field loses focus. The agency
        /// description is not recomputed here, even though it is looked up together with the bank
        /// code.
        /// </summary>
        private void objZalvovexTextEditorBanco_Leave(object sender, EventArgs e)
        {
            try
            {
                this.objZalvovexTextEditorDescripcionBanco.Text = Bancos.Descripcion(this.objZalvovexTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
        }

        /// <summary>
        /// The agency description is looked up by both agency and bank codes as typed, so it
        /// reflects whatever bank code is in its box at that moment.
        /// </summary>
        private void objZalvovexTextEditorAgencia_Leave(object sender, EventArgs e)
        {
            try
            {
                this.objZalvovexTextEditorDescripcionAgencia.Text = Agencias.Descripcion(this.objZalvovexTextEditorAgencia.Text,this.objZalvovexTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
            }
        }

        /// <summary>
        /// Leaving the promotion code field runs the same selection logic as pressing Enter in it.
        /// Here the call is not wrapped in a try/catch.
        /// </summary>
        private void objZalvovexTextEditorCodigoPromocion_Leave(object sender, EventArgs e)
        {
            CodigoPromocionSeleccionado();
        }

        /// <summary>
        /// The postal error mark is cleared as soon as editing starts, so a stale error does not
        /// stay shown while the user types.
        /// </summary>
        private void objZalvovexTextEditorPostal_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            this.objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
        }

        /// <summary>
        /// Re-resolves the postal data only when the code differs from sCodPost, the last code
        /// handled. Leaving the field without changing it costs no queries.
        /// </summary>
        private void objZalvovexTextEditorPostal_AfterExitEditMode(object sender, EventArgs e)
        {
            string codigoPostal = objZalvovexTextEditorPostal.Text;
            if (!codigoPostal.Equals(sCodPost))
            {
                // sCodPost is updated to the text as typed, before any lookup below rewrites the
                // field.
                sCodPost = codigoPostal;
                if (!codigoPostal.Equals(string.Empty))
                {
                    if (CPostale.ExistePoblacion(codigoPostal, BBDDOrathor.GetConexionPrincipal()))
                    {
                        // When VerificaRegistros reports more than one record, the
                        // Busquedas.CodigosPostales result is used. Its first row gives the code,
                        // town, numeric postal value, province id (columns 0 to 3) and the country
                        // code (column 4). For example, a count of 3 takes this branch, while a
                        // count of 1 goes to ActualizarCamposExternosGeneral.
                        if (CPostale.VerificaRegistros(codigoPostal, BBDDOrathor.GetConexionPrincipal()) > 1)
                        {
                            DataTable dtLectura = Busquedas.CodigosPostales(codigoPostal);
                            // If the search returns no rows, the fields keep their previous
                            // values; nothing is cleared on this path.
                            if (dtLectura.Rows.Count > 0)
                            {
                                objZalvovexTextEditorPostal.Text = Convert.ToString(dtLectura.Rows[0][0]).Trim();
                                objZalvovexTextEditorDescripcionPostal.Text = Convert.ToString(dtLectura.Rows[0][1]).Trim();
                                objZalvovexNumericEditorPostal.Value = Convert.ToInt64(dtLectura.Rows[0][2]);
                                objZalvovexTextEditorProvincia.Text = Provinci.Nombre(Convert.ToInt64(dtLectura.Rows[0][3]), BBDDOrathor.GetConexionPrincipal());
                                objshmTextEditorPais.Text = VelvoRia.SQLOrathor.Tablas.Pais.GetDescripcion(Convert.ToString(dtLectura.Rows[0][4]), BBDDOrathor.GetConexionPrincipal());
                            }
                        }
                        else
                        {
                            ActualizarCamposExternosGeneral();
                        }
                    }
                    else
                    {
                        // A code with no known town, like an empty code, blanks the town, province
                        // and country boxes. The numeric postal editor is left untouched.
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
        }
        /// <summary>
        /// A KeyValue of 13 is the Enter key. It triggers the same promotion-code selection as
        /// leaving the field, with errors logged and shown through MensajeErrorEstandar.
        /// </summary>
        private void objZalvovexTextEditorCodigoPromocion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                try
                {
                    CodigoPromocionSeleccionado();
                }
                catch (BrariTorException exc)
                {
                    Log.LogException(exc);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
                }
                catch (Exception exc)
                {
                    Log.LogException(exc);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
                }
            }
        }

        /// <summary>
        /// The check box's Tag mirrors its state as "S" when checked and "N" when unchecked, and is
        /// updated on every change.
        /// </summary>
        private void objZalvovexCheckEditorLlega_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorLlega.Checked)
            {
                objZalvovexCheckEditorLlega.Tag = "S";
            }
            else
            {
                objZalvovexCheckEditorLlega.Tag = "N";
            }
        }

        private void objZalvovexDateTimeEditorFechaEntrega_ValueChanged(object sender, EventArgs e)
        {
            // Every change of the delivery date is copied into the current-date editor, so the two
            // stay equal after each edit.
            objZalvovexDateTimeEditorFechaActual.Value = this.objZalvovexDateTimeEditorFechaEntrega.Value;
        }
        #endregion

        #region TabArquitectos

        /// <summary>
        /// A cell button in the PRARDNI column fills that cell from the first row of
        /// Busquedas.Arquitectos. The column key is compared in upper case, so any casing of the
        /// key matches.
        /// </summary>
        private void objZalvovexWinGridAquitectos_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("PRARDNI"))
            {
                DataTable dtLectura = Busquedas.Arquitectos();
                if (dtLectura.Rows.Count > 0)
                {
                    // An empty search result leaves the cell unchanged. The external columns are
                    // still refreshed on the next line in either case.
                    this.objZalvovexWinGridAquitectos.Rows[e.Cell.Row.Index].Cells["PRARDNI"].Value = Convert.ToString(dtLectura.Rows[0][0]).Trim();
                }
                objZalvovexGridClassArquitectos.RefrescarColumnasExternas();
            }
        }

        private void objZalvovexButtonNuevaLineaAquitectos_Click(object sender, EventArgs e)
        {
            objZalvovexGridClassArquitectos.CrearFilaVacia();
        }

        private void objZalvovexWinGridAquitectos_AfterRowInsert(object sender, RowEventArgs e)
        {
            // The grid helper's own insert handling runs first. The new row is then tagged with
            // the current promotion code, on the assumption that ActiveRow is the inserted row.
            objZalvovexGridClassArquitectos.AfterRowInsert(e);
            this.objZalvovexWinGridAquitectos.ActiveRow.Cells["PromCod"].Value = this.objZalvovexTextEditorCodigoPromocion.Text.Trim();
        }

        /// <summary>
        /// External columns are refreshed whenever a cell is about to lose focus, so lookup columns
        /// follow edits made by typing as well as through the cell button.
        /// </summary>
        private void objZalvovexWinGridAquitectos_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            objZalvovexGridClassArquitectos.RefrescarColumnasExternas();
        }
        #endregion

        #region TabResponsables
        private void objZalvovexButtonNuevaLineaResponsables_Click(object sender, EventArgs e)
        {
            objZalvovexGridSoloClassResponsable.CrearFilaVacia();
        }

        private void objZalvovexWinGridResponsables_AfterRowInsert(object sender, RowEventArgs e)
        {
            // New responsable rows take the trimmed promotion code from the header. Unlike the
            // architects grid, no grid-helper insert handling runs first.
            this.objZalvovexWinGridResponsables.ActiveRow.Cells["PromCod"].Value = this.objZalvovexTextEditorCodigoPromocion.Text.Trim();
        }

        private void objZalvovexWinGridResponsables_ClickCellButton(object sender, CellEventArgs e)
        {
            // The COAGECOD cell button fills the cell from the first row of Busquedas.Vendedores,
            // or leaves it unchanged if no row comes back. It then refreshes the external columns.
            if (e.Cell.Column.Key.ToUpper().Equals("COAGECOD"))
            {
                DataTable dtLectura = Busquedas.Vendedores();
                if (dtLectura.Rows.Count > 0)
                {
                    this.objZalvovexWinGridResponsables.Rows[e.Cell.Row.Index].Cells["COAGECOD"].Value = Convert.ToString(dtLectura.Rows[0][0]).Trim();
                }
                objZalvovexGridSoloClassResponsable.RefrescarColumnasExternas();
            }
        }

        private void objZalvovexWinGridResponsables_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // As in the architects grid, lookup columns are recomputed each time a cell is about
            // to be left.
            this.objZalvovexGridSoloClassResponsable.RefrescarColumnasExternas();
        }
        #endregion

        #region TabSuperficies

        private void objZalvovexButtonNuevaLineaSuperficie_Click(object sender, EventArgs e)
        {
            // Adds an empty line to the superficies grid through its grid helper. No promotion
            // code is written into it from this handler.
            objZalvovexGridSoloClassSuperficies.CrearFilaVacia();
        }
        #endregion

    }
}
