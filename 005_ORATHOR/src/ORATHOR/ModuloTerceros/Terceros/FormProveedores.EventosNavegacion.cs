/*
 * Handles record navigation, supplier lookup by code or search, contact-row defaults, postal-code
 * lookups and retention-account helpers for the suppliers form. The Previous, Next and Last
 * buttons share one flow: VerificarSiHayCambios decides whether to save, discard or stay. Saving
 * goes one of two ways, a transactional confirm for a supplier being created or a tab-validated
 * ConfirmarCambios. Then objClassCabeceraProveedores moves, llenarCabeceraLectura rebuilds the
 * read-only header from the code field, and the secondary tabs and external fields are reloaded
 * from that header code. The bProveedor flag is shared state that marks a supplier being created,
 * and every completed navigation or load clears it.
 */
using System;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.LogicaDeNegocio;
using VelvoRia;
using ORATHOR.Comunicacion;
using BrariTor;
using System.Data;
using GarlaVan;

namespace ORATHOR.ModuloTerceros.Terceros
{
    public partial class FormProveedores : FormKey, IScreenId
    {

        #region Eventos

        /// <summary>
        /// Moves to the previous supplier. Yes from VerificarSiHayCambios saves before moving,
        /// while No or None discards and moves. Any other result, such as Cancel, leaves the form
        /// untouched.
        /// </summary>
        private void objZalvovexButton_Atras_Click(object sender, EventArgs e)
        {
            DialogResult copDialog;

            // The CancelEventArgs is created here and never read afterwards, so only the returned
            // DialogResult drives the branches below.
            copDialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (copDialog == DialogResult.Yes)
            {
                // This is the new-supplier path: a supplier is being created (bProveedor) and its
                // code is not yet stored. Convert.ToInt64 throws on a non-numeric code, and
                // nothing in this handler catches it.
                if (bProveedor && !RePro.Existe(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal()))
                {
                    //No cargé ningún Proveedor para modificar
                    objClassCabeceraProveedores.Confirmar();
                    // Both updates below use this one connection inside one transaction, so they
                    // are committed or rolled back together.
                    Zalvovex.BasesDatos.BBDD oConexionTransaccional = BBDDOrathor.GetConexionPrincipal();
                    try
                    {
                        oConexionTransaccional.beginTransaction();
                        ContTer.UpdateProveedores(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), oConexionTransaccional);
                        RePro.UpdateNulosGX(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), oConexionTransaccional);
                        oConexionTransaccional.commitTransaction();
                    }
                    catch (Exception ex)
                    {
                        // After a rollback the error is shown modally, but execution continues, so
                        // the form still refreshes and moves to the previous record.
                        oConexionTransaccional.rollbackTransaction();
                        FormException frm = new FormException(ex);
                        frm.ShowDialog();
                    }

                    // RefrescarPorClave re-reads the current key after the confirm and updates, so
                    // the move starts from the stored row rather than the in-memory one.
                    objClassCabeceraProveedores.RefrescarPorClave();
                    objClassCabeceraProveedores.Anterior();
                    // Runs after the move because llenarCabeceraLectura builds the read-only
                    // header from the code field as Anterior left it.
                    llenarCabeceraLectura();
                    // The tabs are loaded with the code just copied into the read-only header, so
                    // this must follow llenarCabeceraLectura.
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    // The NIF check is skipped when the DNI field is empty.
                    if (!objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(objZalvovexTextEditorDni.Text);
                    }
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                    // Cleared so that the next navigation is not treated as confirming a new
                    // supplier.
                    bProveedor = false;
                }
                else
                {
                    // Saving and moving happen only when comprobacionErrorTab returns 7. Any other
                    // value leaves the user on the current record with nothing saved.
                    if (comprobacionErrorTab() == 7)
                    //No hay error en ninguno de los tabs
                    {
                        // Unlike the new-supplier path, there is no RefrescarPorClave between
                        // confirming and moving.
                        ConfirmarCambios();
                        objClassCabeceraProveedores.Anterior();
                        llenarCabeceraLectura();
                        InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                        ActualizarCamposExternos();
                        LimpiarErrorProvidersFormulario();
                        if (!objZalvovexTextEditorDni.Text.Equals(""))
                        {
                            ComprobarNif(objZalvovexTextEditorDni.Text);
                        }
                        objZalvovexTabControlProductos.Tabs[0].Selected = true;
                        bProveedor = false;
                    }
                }
            }
            else if (copDialog == DialogResult.No || copDialog == DialogResult.None)
            {
                // No or None: changes are discarded and the same refresh sequence runs without
                // saving.
                objClassCabeceraProveedores.Anterior();
                llenarCabeceraLectura();
                InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                if (!objZalvovexTextEditorDni.Text.Equals(""))
                {
                    ComprobarNif(objZalvovexTextEditorDni.Text);
                }
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
                bProveedor = false;
            }
        }

        /// <summary>
        /// Same flow as the Previous handler, but it moves with Siguiente. Any change to one of the
        /// three handlers usually needs mirroring in the other two.
        /// </summary>
        private void objZalvovexButton_Adelante_Click(object sender, EventArgs e)
        {
            DialogResult copDialog;

            copDialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (copDialog == DialogResult.Yes)
            {
                // New-supplier path, as in the Previous handler. A non-numeric code throws
                // FormatException here.
                if (bProveedor && !RePro.Existe(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal()))
                {
                    //No cargé ningún Proveedor para modificar
                    objClassCabeceraProveedores.Confirmar();
                    Zalvovex.BasesDatos.BBDD oConexionTransaccional = BBDDOrathor.GetConexionPrincipal();
                    try
                    {
                        oConexionTransaccional.beginTransaction();
                        ContTer.UpdateProveedores(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), oConexionTransaccional);
                        RePro.UpdateNulosGX(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), oConexionTransaccional);
                        oConexionTransaccional.commitTransaction();
                    }
                    catch (Exception ex)
                    {
                        oConexionTransaccional.rollbackTransaction();
                        FormException frm = new FormException(ex);
                        frm.ShowDialog();
                    }
                    // Re-reads by key after the transactional save so that Siguiente starts from
                    // the stored record.
                    objClassCabeceraProveedores.RefrescarPorClave();
                    objClassCabeceraProveedores.Siguiente();
                    llenarCabeceraLectura();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    if (!objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(objZalvovexTextEditorDni.Text);
                    }
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                    bProveedor = false;
                }
                else
                {
                    // Only the value 7 lets the save and move proceed.
                    if (comprobacionErrorTab() == 7)
                    //No hay error en ninguno de los tabs
                    {
                        ConfirmarCambios();
                        objClassCabeceraProveedores.Siguiente();
                        llenarCabeceraLectura();
                        InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                        ActualizarCamposExternos();
                        LimpiarErrorProvidersFormulario();
                        if (!objZalvovexTextEditorDni.Text.Equals(""))
                        {
                            ComprobarNif(objZalvovexTextEditorDni.Text);
                        }
                        objZalvovexTabControlProductos.Tabs[0].Selected = true;
                        bProveedor = false;
                    }
                }
            }
            else if (copDialog == DialogResult.No || copDialog == DialogResult.None)
            {
                // Discard branch, which moves straight to the next record.
                objClassCabeceraProveedores.Siguiente();
                llenarCabeceraLectura();
                InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                if (!objZalvovexTextEditorDni.Text.Equals(""))
                {
                    ComprobarNif(objZalvovexTextEditorDni.Text);
                }
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
                bProveedor = false;
            }
        }

        /// <summary>
        /// Same flow as Previous and Next, but it jumps with UltimoRegistro.
        /// </summary>
        private void objZalvovexButton_Ultimo_Click(object sender, EventArgs e)
        {
            DialogResult copDialog;

            copDialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (copDialog == DialogResult.Yes)
            {
                // New-supplier path, as in the other navigation handlers.
                if (bProveedor && !RePro.Existe(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal()))
                {
                    //No cargé ningún Proveedor para modificar
                    objClassCabeceraProveedores.Confirmar();
                    Zalvovex.BasesDatos.BBDD oConexionTransaccional = BBDDOrathor.GetConexionPrincipal();
                    try
                    {
                        oConexionTransaccional.beginTransaction();
                        ContTer.UpdateProveedores(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), oConexionTransaccional);
                        RePro.UpdateNulosGX(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), oConexionTransaccional);
                        oConexionTransaccional.commitTransaction();
                    }
                    catch (Exception ex)
                    {
                        oConexionTransaccional.rollbackTransaction();
                        FormException frm = new FormException(ex);
                        frm.ShowDialog();
                    }
                    // Refreshes by key before UltimoRegistro, matching the other two handlers.
                    objClassCabeceraProveedores.RefrescarPorClave();
                    objClassCabeceraProveedores.UltimoRegistro();
                    llenarCabeceraLectura();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    if (!objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(objZalvovexTextEditorDni.Text);
                    }
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                    bProveedor = false;
                }
                else
                {
                    // Only the value 7 lets the save and jump proceed.
                    if (comprobacionErrorTab() == 7)
                    //No hay error en ninguno de los tabs
                    {
                        ConfirmarCambios();
                        objClassCabeceraProveedores.UltimoRegistro();
                        llenarCabeceraLectura();
                        InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                        ActualizarCamposExternos();
                        LimpiarErrorProvidersFormulario();
                        if (!objZalvovexTextEditorDni.Text.Equals(""))
                        {
                            ComprobarNif(objZalvovexTextEditorDni.Text);
                        }
                        objZalvovexTabControlProductos.Tabs[0].Selected = true;
                        bProveedor = false;
                    }
                }
            }
            else if (copDialog == DialogResult.No || copDialog == DialogResult.None)
            {
                // Discard branch, which jumps straight to the last record.
                objClassCabeceraProveedores.UltimoRegistro();
                llenarCabeceraLectura();
                InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                if (!objZalvovexTextEditorDni.Text.Equals(""))
                {
                    ComprobarNif(objZalvovexTextEditorDni.Text);
                }
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
                bProveedor = false;
            }
        }

        /// <summary>
        /// Rebuilds the read-only header (code, full name, NIF) from the editable code field,
        /// querying RePro for name and DNI.
        /// </summary>
        private void llenarCabeceraLectura()
        {
            // The three fields are blanked first, so a lookup that throws leaves name and NIF
            // empty rather than showing the previous supplier's values.
            objZalvovexTextEditorCodigoProveedor.Text = string.Empty;
            objZalvovexTextEditor_NombreProveedor.Text = string.Empty;
            objZalvovexTextEditor_DniNif.Text = string.Empty;

            objZalvovexTextEditorCodigoProveedor.Text = Convert.ToString(objZalvovexTextEditor_Codigo.Text);
            // The code text goes through Convert.ToInt64, so an empty or non-numeric code throws
            // here.
            objZalvovexTextEditor_NombreProveedor.Text = RePro.NombreCompleto(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditor_DniNif.Text = RePro.DNI(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal());
            
        }

        /// <summary>
        /// Opens the supplier search and loads the chosen supplier. Only the first returned row is
        /// used. An empty result leaves the form as it was.
        /// </summary>
        private void objZalvovexButton_BuscarProveedor_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtbTemporal = Busquedas.Proveedores();
                if (dtbTemporal.Rows.Count > 0)
                {
                    // Column 0 holds the supplier code, and it is written to both the editable and
                    // the read-only code fields so later lookups agree.
                    objZalvovexTextEditor_Codigo.Text = Convert.ToString(dtbTemporal.Rows[0][0]).Trim();
                    objZalvovexTextEditorCodigoProveedor.Text = Convert.ToString(dtbTemporal.Rows[0][0]).Trim();
                    objZalvovexTextEditor_NombreProveedor.Text = RePro.NombreCompleto(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text), BBDDOrathor.GetConexionPrincipal());
                    objZalvovexTextEditor_DniNif.Text = RePro.DNI(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text),BBDDOrathor.GetConexionPrincipal());
                    // Reloads the header object for the new key before the tabs are rebuilt from
                    // the read-only code.
                    objClassCabeceraProveedores.RefrescarPorClave();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                    ActualizarCamposExternos();
                    bProveedor = false;
                }
            }
            catch (BrariTorException exc)
            {
                Log.LogException(exc);
                LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// When a contact row is inserted while bContacto is set, it fills the row's key columns
        /// with the supplier code and the next line number, then calls F2.
        /// </summary>
        private void objZalvovexWinGridContactos_AfterRowInsert_1(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            try
            {
                if (bContacto)
                {
                    objZalvovexWinGridContactos.ActiveRow.Cells["PrrCod"].Value = objZalvovexTextEditorCodigoProveedor.Text;
                    // The line number comes from getProveedorContactoSec with the code converted
                    // by Convert.ToInt32, so the code must fit in an int here, unlike the Int64
                    // conversions elsewhere.
                    objZalvovexWinGridContactos.ActiveRow.Cells["PrrLin"].Value = getCoreFactory().getProveedorContactoSec(Convert.ToInt32(objZalvovexTextEditor_Codigo.Text));
                    F2();
                }
            }
            catch (Exception ex)
            {
                // Any failure while filling the row is shown in a modal exception form, and the
                // row keeps whatever values were already set.
                FormException frm = new FormException(ex);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the postal-code search and copies the first row. Column 0 goes to the visible
        /// postal code, column 1 to the town, and column 2 to a second code field that serves as
        /// the numeric key for province and country.
        /// </summary>
        private void objZalvovexButton_BuscarCodigoPostal_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtbTemporal = Busquedas.CodigosPostales();
                if (dtbTemporal.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoPostal.Text = Convert.ToString(dtbTemporal.Rows[0][0]).Trim();
                    objZalvovexTextEditor_Poblacion.Text = Convert.ToString(dtbTemporal.Rows[0][1]).Trim();
                    objZalvovexTextEditor_CodigoPostal.Text = Convert.ToString(dtbTemporal.Rows[0][2]).Trim();
                    // Province and country are looked up by that column-2 value, so it must be
                    // numeric or Convert.ToInt64 throws into the catch blocks below.
                    objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64(objZalvovexTextEditor_CodigoPostal.Text), BBDDOrathor.GetConexionPrincipal());
                    objshmTextEditorPais.Text = CPostale.Pais(Convert.ToInt64(objZalvovexTextEditor_CodigoPostal.Text), BBDDOrathor.GetConexionPrincipal());
                    // Clears the postal-code error shown next to the town field, since a town has
                    // now been chosen.
                    objErrorProviderCodigoPostal.SetError(objZalvovexTextEditor_Poblacion, "");
                }
            }
            catch (BrariTorException exc)
            {
                Log.LogException(exc);
                LogicaNegocio.MensajeErrorEstandar(exc);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// On Enter (key value 13), loads the supplier whose code was typed. An empty field is
        /// ignored.
        /// </summary>
        private void objZalvovexTextEditor_Codigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                if (objZalvovexTextEditor_Codigo.Text != "")
                {
                    long lTmp;

                    try
                    {
                        // TryParse rejects text such as "12a" before any database call, showing
                        // the numeric-only message instead.
                        if (long.TryParse(objZalvovexTextEditor_Codigo.Text, out lTmp))
                        {
                            if (RePro.Existe(Convert.ToInt64(lTmp), BBDDOrathor.GetConexionPrincipal()))
                            {
                                // An existing code is loaded through TabularClave, and the header,
                                // tabs and external fields are rebuilt in the same order as in
                                // navigation.
                                objClassCabeceraProveedores.TabularClave();
                                llenarCabeceraLectura();
                                InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                                ActualizarCamposExternos();
                                LimpiarErrorProviders();
                            }
                            else
                            {
                                ZalvovexMessageBox.Show("El Proveedor código " + objZalvovexTextEditor_Codigo.Text + " no existe.", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                                // An unknown code is reverted to the last loaded code held in the
                                // read-only header, and focus returns to the field.
                                objZalvovexTextEditor_Codigo.Text = objZalvovexTextEditorCodigoProveedor.Text;
                                objZalvovexTextEditor_Codigo.Focus();
                            }
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("El código de Proveedor \"" + objZalvovexTextEditor_Codigo.Text + "\" es invalido.\nSolo se permiten códigos numéricos.", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                            objZalvovexTextEditor_Codigo.Text = objZalvovexTextEditorCodigoProveedor.Text;
                            objZalvovexTextEditor_Codigo.Focus();
                        }
                    }
                    catch (Exception ex)
                    {
                        FormException frm = new FormException(ex);
                        // Errors here open the exception form non-modally with Show, while the
                        // navigation handlers use ShowDialog.
                        frm.Show();
                    }
                }
            }
        }

        /// <summary>
        /// On leaving the code field, it acts only when the text is non-empty and differs from the
        /// loaded code. This means tabbing out without a change does not reload the record.
        /// </summary>
        private void objZalvovexTextEditor_Codigo_Leave(object sender, EventArgs e)
        {
            if (objZalvovexTextEditor_Codigo.Text != "" && objZalvovexTextEditor_Codigo.Text != objZalvovexTextEditorCodigoProveedor.Text)
            {
                long lTmp;

                try
                {
                    if (long.TryParse(objZalvovexTextEditor_Codigo.Text, out lTmp))
                    {
                        if (RePro.Existe(Convert.ToInt64(lTmp), BBDDOrathor.GetConexionPrincipal()))
                        {
                            // An existing code ends any pending creation before the record is
                            // loaded.
                            bProveedor = false;
                            objClassCabeceraProveedores.TabularClave();
                            llenarCabeceraLectura();
                            InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                            ActualizarCamposExternos();
                            LimpiarErrorProviders();
                        }
                        else
                        {
                            // Creation is offered only when no supplier is already being created.
                            // While bProveedor is set, an unknown code is kept silently.
                            if (bProveedor == false)
                            {
                                DialogResult rdo =
                                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto(
                                   "El proveedor introducido no existe.\n¿desea dar de alta un nuevo proveedor?"),
                                   Regionalizar.traducirTexto("atención"),
                                   ZalvovexMessageBox.ZalvovexButtons.SiNoCancelar,
                                   ZalvovexMessageBox.ZalvovexIcon.Question);

                                // Yes calls F3 and then writes the parsed number back, so the
                                // field holds the typed code after F3 runs. Leading zeros are
                                // dropped, so "007" becomes "7".
                                if (rdo == DialogResult.Yes)
                                {
                                    F3();
                                    objZalvovexTextEditor_Codigo.Text = lTmp.ToString();
                                    objZalvovexTextEditor_Codigo.Focus();
                                }
                                else if (rdo == DialogResult.No)
                                {
                                    objZalvovexTextEditor_Codigo.Text = objZalvovexTextEditorCodigoProveedor.Text;
                                    objZalvovexTextEditor_Codigo.Focus();
                                }
                                else if (rdo == DialogResult.None)
                                {
                                    objZalvovexTextEditor_Codigo.Text = objZalvovexTextEditorCodigoProveedor.Text;
                                    objZalvovexTextEditor_Codigo.Focus();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-numeric text gets the same message and revert as the Enter handler.
                        ZalvovexMessageBox.Show("El código de Proveedor \"" + objZalvovexTextEditor_Codigo.Text + "\" es invalido.\nSolo se permiten códigos numéricos.", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Information);
                        objZalvovexTextEditor_Codigo.Text = objZalvovexTextEditorCodigoProveedor.Text;
                        objZalvovexTextEditor_Codigo.Focus();
                    }
                }
                catch (Exception ex)
                {
                    FormException frm = new FormException(ex);
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// Resolves the typed postal code into town, province and country. When several towns share
        /// the code (VerificaRegistros above 1), a search filtered by that code lets the user pick
        /// one. A single match is filled by ActualizarCamposExternosProveedor. An unknown or empty
        /// code clears the three dependent fields.
        /// </summary>
        private void objZalvovexTextEditorCodigoPostal_Leave(object sender, EventArgs e)
        {
            string lpcodposv = objZalvovexTextEditorCodigoPostal.Text;
            if (!lpcodposv.ToString().Equals(""))
            {
                if (CPostale.ExistePoblacion(lpcodposv, BBDDOrathor.GetConexionPrincipal()))
                {
                    if (CPostale.VerificaRegistros(lpcodposv, BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        // If the filtered search returns no rows, the previous town, province and
                        // country stay as they were.
                        DataTable dtbTemporal = Busquedas.CodigosPostales(lpcodposv);
                        if (dtbTemporal.Rows.Count > 0)
                        {
                            objZalvovexTextEditorCodigoPostal.Text = Convert.ToString(dtbTemporal.Rows[0][0]).Trim();
                            objZalvovexTextEditor_Poblacion.Text = Convert.ToString(dtbTemporal.Rows[0][1]).Trim();
                            objZalvovexTextEditor_CodigoPostal.Text = Convert.ToString(dtbTemporal.Rows[0][2]).Trim();
                            // The column-2 value is the numeric key for province and country, as
                            // in the postal-code search handler.
                            objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64(objZalvovexTextEditor_CodigoPostal.Text), BBDDOrathor.GetConexionPrincipal());
                            objshmTextEditorPais.Text = CPostale.Pais(Convert.ToInt64(objZalvovexTextEditor_CodigoPostal.Text), BBDDOrathor.GetConexionPrincipal());
                        }
                    }
                    else
                    {
                        ActualizarCamposExternosProveedor();
                    }
                }
                else
                {
                    // An unknown postal code clears the dependent fields but leaves the typed code
                    // in place.
                    objZalvovexTextEditor_Poblacion.Text = string.Empty;
                    objZalvovexTextEditorProvincia.Text = string.Empty;
                    objshmTextEditorPais.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexTextEditor_Poblacion.Text = string.Empty;
                objZalvovexTextEditorProvincia.Text = string.Empty;
                objshmTextEditorPais.Text = string.Empty;
            }
        }

        /// <summary>
        /// Any edit of the postal code clears the error shown beside the town field, so a stale
        /// message does not linger.
        /// </summary>
        private void objZalvovexTextEditorCodigoPostal_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderCodigoPostal.SetError(objZalvovexTextEditor_Poblacion, "");
        }

        private void objZalvovexTextEditor_Codigo_ValueChanged(object sender, EventArgs e)
        {
            // Editing the supplier code clears the error that the supplier-code provider shows
            // next to the DNI editor.
            objErrorProviderCodigoProveedor.SetError(objZalvovexTextEditorDni, "");
        }

        private void objZalvovexTextEditorDni_ValueChanged(object sender, EventArgs e)
        {
            // Editing the DNI clears its own error marker. ComprobarNif can set it again after a
            // later load.
            objErrorProviderDni.SetError(objZalvovexTextEditorDni, "");
        }
        #endregion Eventos

        #region DecimalesCuentas
        /// <summary>
        /// Rebuilds a retention percentage from its digits and writes it to PRRCIRET on the active
        /// accounts row. The first three digits are the integer part and the next one or two are
        /// the decimals, joined with the current culture's separator. For example, "015,25" becomes
        /// "01525", then "015" plus "25", giving "015,25" under a comma culture.
        /// </summary>
        private void DecimalesCuentas(String sCantidad)
        {
            String sEntera = String.Empty;
            String sDecimales = String.Empty;

            // Both '.' and ',' are removed, so digit position alone decides the split, whatever
            // separator was typed.
            sCantidad = sCantidad.Replace(".", "").Trim();
            sCantidad = sCantidad.Replace(",", "").Trim();
            String sSeparador = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            // Four digits give one decimal and five or more give two, so any further digits are
            // dropped. Three digits give an integer only. Fewer than three make Substring throw
            // ArgumentOutOfRangeException.
            if (sCantidad.Length == 4){
                sDecimales = sCantidad.Substring(3, 1);
            }
            else if(sCantidad.Length > 4){
                sDecimales = sCantidad.Substring(3, 2);
            }
            sEntera = sCantidad.Substring(0, 3);

            // With no decimals, only the integer part is stored, without a separator.
            if (sDecimales.Trim().Equals(""))
                objZalvovexWinGridCuentas.ActiveRow.Cells["PRRCIRET"].Value = sEntera;
            else objZalvovexWinGridCuentas.ActiveRow.Cells["PRRCIRET"].Value = (sEntera + sSeparador + sDecimales);
        }
        #endregion

        #region ActualizarCampos
        
        /// <summary>
        /// Fills the account tab's descriptive fields. VAT and retention descriptions are looked up
        /// by code. The province number is turned into its code via Provinci, and that code plus
        /// the retention code fetch the province description and IRPF value.
        /// </summary>
        private void ActualizarCamposExternosCuentas()
        {
            objZalvovexTextEditor_DescripcionIva.Text = Ivas.Descripcion(objZalvovexTextEditor_TipoIva.Text, BBDDOrathor.GetConexionPrincipal());
           
            objZalvovexTextEditor_DescripcionRetencion.Text = Retencio.Descripcion(Convert.ToString(objZalvovexTextEditor_CodigoRetencion.Text), BBDDOrathor.GetConexionPrincipal());
            
            // The province code written here is the input to the GetDatosProvinciaRet query on the
            // next line, so the two must stay in this order.
            objZalvovexTextEditor_AProvinciaRetencion.Text = Provinci.GetCodigoAProvincia(Convert.ToInt64(objZalvovexTextEditor_ProvinciaRetencion.Value), BBDDOrathor.GetConexionPrincipal());
            DataTable dt=Retenci2.GetDatosProvinciaRet(objZalvovexTextEditor_CodigoRetencion.Text.Trim(), objZalvovexTextEditor_AProvinciaRetencion.Text, BBDDOrathor.GetConexionPrincipal());
            // When no retention row matches, the province description and IRPF value keep their
            // previous contents. Column 1 supplies the description and column 2 the IRPF value.
            if (dt.Rows.Count > 0)
            {
                objZalvovexTextEditor_DescripcionProvincia.Text = Convert.ToString(dt.Rows[0][1]);
                objZalvovexTextEditor_RetIrpf.Value = Convert.ToInt64(dt.Rows[0][2]);
            }
        }

        /// <summary>
        /// Clears the three description fields. The province code and IRPF value are left
        /// unchanged.
        /// </summary>
        private void limpiarCamposExternosCuentas()
        {
            objZalvovexTextEditor_DescripcionRetencion.Text = "";
            objZalvovexTextEditor_DescripcionProvincia.Text = "";
            objZalvovexTextEditor_DescripcionIva.Text = "";
        }
        #endregion ActualizarCampos
    }
}
