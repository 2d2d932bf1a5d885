/*
 * Drives the client form's toolbar buttons (new, confirm, delete, refresh, first, previous, next,
 * last, search) and the Leave and ValueChanged handlers of the client code, postal code and DNI
 * editors. The navigation handlers share one pattern: they ask about pending changes, save only
 * after comprobacionErrorTab reports all eight tab groups valid, then move the header cursor
 * through objClassCabeceraClientes. After the move they rebuild the read-only summary with
 * llenarCabeceraLectura, reload the secondary tabs for the code in that summary, refresh lookup
 * descriptions and clear error icons. The bCliente flag is set when a new record is started and
 * makes Confirmar save only the client header until it is cleared.
 * objZalvovexTextEditorCodigoCliente holds the current client key read by the secondary tabs and
 * the contacts grid.
 */
#region Using Directives

using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;

using Infragistics.Win.UltraWinEditors;
using GarlaVan;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using VelvoRia.SQLOrathor.Vistas;

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

#endregion 

namespace ORATHOR.ModuloTerceros.Terceros
{
    public partial class FormClientesTerceros : Form
    {
        /// <summary>
        /// Runs every tab's validation, with no early exit, so each tab's error icon is set or
        /// cleared on every call. Returns how many of the eight tab groups passed. Callers treat
        /// only a result of 8 as "all valid".
        /// </summary>
        int comprobacionErrorTab()
        {
            // iRegistros counts passing tab groups and ranges from 0 to 8. The two helper counters
            // collect the sub-checks of the Gestion and Tarifas tabs.
            int iRegistros = 0;
            int iRegistrosGestion = 0;
            int iRegistrosTarifas = 0;

            // Every provider attaches its message to objLabel_Posicion. Each tab has its own
            // ErrorProvider, so the messages can show independently, and an empty string clears
            // that provider's icon.
            if (comprobacionesErrorProvider()) { iRegistros++; objErrorProviderTabClientes.SetError(objLabel_Posicion, ""); }
            else { objErrorProviderTabClientes.SetError(objLabel_Posicion, "Clientes:   Existen Errores aqui verifique e ingrese datos correctos"); }

            if (comprobacionesErrorProviderCuentas()) { iRegistros++; objErrorProviderTabCuentas.SetError(objLabel_Posicion, ""); }
            else { objErrorProviderTabCuentas.SetError(objLabel_Posicion, "Cuentas:   Existen Errores aqui verifique e ingrese datos correctos"); }

            if (comprobacionesErrorProviderFinanciero()) { iRegistros++; objErrorProviderTabFinanciero.SetError(objLabel_Posicion, ""); }
            else { objErrorProviderTabFinanciero.SetError(objLabel_Posicion, "Datos Financieros:   Existen Errores aqui verifique e ingrese datos correctos"); }

            if (comprobacionesErrorProviderDomiciliacionBancaria()) { iRegistros++; objErrorProviderTabDomiciliacion.SetError(objLabel_Posicion, ""); }
            else { objErrorProviderTabDomiciliacion.SetError(objLabel_Posicion, "Domiciliacion Bancaria:   Existen Errores aqui verifique e ingrese datos correctos"); }

            // The Gestion tab counts as one group and passes only when both the company check and
            // the representative check pass.
            if (comprobacionesErrorProviderEmpresa()) { iRegistrosGestion++; }
            if (comprobacionesErrorProviderRepresentante()) { iRegistrosGestion++; }
            if (iRegistrosGestion == 2) { iRegistros++; objErrorProviderTabGestion.SetError(objLabel_Posicion, ""); }
            else { objErrorProviderTabGestion.SetError(objLabel_Posicion, "Gestion:   Existen Errores aqui verifique e ingrese datos correctos"); }

            // Tarifas works the same way: the rate check and the price check must both pass before
            // iRegistros is incremented once.
            if (comprobacionesErrorProviderTarifa()) { iRegistrosTarifas++; }
            if (comprobacionesErrorProviderPrecios()) { iRegistrosTarifas++; }
            if (iRegistrosTarifas == 2) { iRegistros++; objErrorProviderTabTarifas.SetError(objLabel_Posicion, ""); }
            else { objErrorProviderTabTarifas.SetError(objLabel_Posicion, "Tarifas:   Existen Errores aqui verifique e ingrese datos correctos"); }

            if (comprobacionesErrorProveiderEntrega()) { iRegistros++; objErrorProviderTabEntrega.SetError(objLabel_Posicion, ""); }
            else { objErrorProviderTabEntrega.SetError(objLabel_Posicion, "Direccion Entrega:   Existen Errores aqui verifique e ingrese datos correctos"); }

            if (comprobacionesErrorProviderApoderado()) { iRegistros++; objErrorProviderTabApoderado.SetError(objLabel_Posicion, ""); }
            else { objErrorProviderTabApoderado.SetError(objLabel_Posicion, "Datos Apoderado:   Existen Errores aqui verifique e ingrese datos correctos"); }

            // Example: if every check passes except comprobacionesErrorProviderPrecios,
            // iRegistrosTarifas ends at 1, Tarifas is flagged and the method returns 7, so callers
            // neither save nor navigate.
            return iRegistros;
        }

        /// <summary>
        /// Adds a blank row to the contacts grid through its grid class. NuevaLinea calls it only
        /// after confirming that the current client exists in the database.
        /// </summary>
        void crearFilaVacia()
        {
            objZalvovexGridClassClientes.CrearFilaVacia();
        }

        /// <summary>
        /// Puts the form into new-client mode, first offering to save pending changes.
        /// </summary>
        private void objZalvovexButton_NuevoRegistro_Click(object sender, EventArgs e)
        {
            // A fresh CancelEventArgs is passed only to satisfy the signature. Only Yes, No and
            // None are handled below; any other result leaves the form unchanged.
            DialogResult dr = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (dr == DialogResult.Yes)
            {
                // On Yes, nothing happens unless all eight tab groups validate. Otherwise the
                // error icons set by comprobacionErrorTab stay visible and the current record
                // stays on screen.
                if (comprobacionErrorTab() == 8)
                {
                    ConfirmarCambios();
                    // bCliente makes the next Confirmar save only the header. The secondary tabs
                    // have no client to attach to until the header exists.
                    bCliente = true;
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                    objClassCabeceraClientes.LimpiarPantalla();
                    objClassCabeceraClientes.TabularClave();
                    // "0" is the code used for an unsaved client. Refrescar and
                    // objZalvovexTextEditor_Codigo_Leave look for "" or "0" to recognise that
                    // state.
                    objZalvovexTextEditor_Codigo.Text = "0";
                    objZalvovexTextEditorDni.Focus();
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    // Blanking the summary key makes NuevaLinea refuse contacts until the new
                    // client has been saved and the summary rebuilt.
                    objZalvovexTextEditorCodigoCliente.Text = String.Empty;
                    objZalvovexTextEditor_NombreCliente.Text = String.Empty;
                    objZalvovexTextEditor_DniNif.Text = String.Empty;
                }
                else
                {
                    return;
                }
            }
            else if (dr == DialogResult.No || dr == DialogResult.None)
            {
                // On No or None, pending edits are not saved and validation is skipped; the form
                // resets straight away.
                bCliente = true;
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
                objClassCabeceraClientes.LimpiarPantalla();
                objClassCabeceraClientes.TabularClave();
                objZalvovexTextEditor_Codigo.Text = "0";
                objZalvovexTextEditorDni.Focus();
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                objZalvovexTextEditorCodigoCliente.Text = String.Empty;
                objZalvovexTextEditor_NombreCliente.Text = String.Empty;
                objZalvovexTextEditor_DniNif.Text = String.Empty;
            }
        }

        /// <summary>
        /// Adds a contact line for the current client. The client must first exist in the database,
        /// because new rows are stamped with its code.
        /// </summary>
        private void objZalvovexButton_NuevaLinea_Click(object sender, EventArgs e)
        {           
            // The key is taken from the read-only summary field, not from the editable code. A
            // client typed in but not yet loaded or saved therefore counts as absent.
            string sClave = objZalvovexTextEditorCodigoCliente.Text.TrimEnd();

            if (sClave.Equals(""))
            {
                ZalvovexMessageBox.Show("Para anotar contactos debe tener una cliente seleccionado");
            }
            else
            {
                // Existe looks the code up through the main connection. Only an existing client
                // gets a blank contact row immediately.
                if (TeCli.Existe(Convert.ToInt64(sClave), BBDDOrathor.GetConexionPrincipal()))
                {
                    crearFilaVacia();
                }
                else
                {
                    // If the client is not stored yet, the user may save it now; choosing No adds
                    // no row.
                    DialogResult dr = ZalvovexMessageBox.Show("Para anotar contactos el cliente debe estar en BBDD, si esta usted creandolo por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", "Advertencia de seguridad", ZalvovexMessageBox.ZalvovexButtons.YesNo);
                    if (dr.Equals(DialogResult.Yes))
                    {
                        // Only the header validation runs here, not all tabs. If it fails, the
                        // header is not saved, no row is added, and the error icons show the
                        // problems.
                        if (comprobacionesErrorProvider())
                        {
                            objClassCabeceraClientes.Confirmar();
                            crearFilaVacia();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the client shown in the editable code field after a Yes/No prompt, then moves to
        /// the last remaining client.
        /// </summary>
        private void objZalvovexButton_Eliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A new client (code "0") or any code not in the database takes the else branch
                // and only shows a message. Non-numeric text throws and is handled by the general
                // catch below.
                if (TeCli.Existe(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal())
                    )
                {
                    DialogResult dr = ZalvovexMessageBox.Show("¿Desea Eliminar el cliente ahora?",
                                                                "Información:",
                                                                ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                                                ZalvovexMessageBox.ZalvovexIcon.Question);
                    if (dr.Equals(DialogResult.Yes))
                    {
                        TeCli.BorrarClientes(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal());
                        // After the delete, the cursor moves to the last record. The summary is
                        // rebuilt before InitializeTabsSecundarias because that call reads the
                        // summary key.
                        objClassCabeceraClientes.UltimoRegistro();
                        llenarCabeceraLectura();
                        InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                        ActualizarCamposExternos();
                        objZalvovexTabControlProductos.Tabs[0].Selected = true;
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show("El Cliente aun no esta creado, No es posible elminarlo",
                                                    "Información:",
                                                    ZalvovexMessageBox.ZalvovexButtons.OK,
                                                    ZalvovexMessageBox.ZalvovexIcon.Question);
                }
            }
            catch (BrariTorException gex)
            {
                // Both catch blocks log the exception and show the standard error message, so a
                // failed delete leaves the form open.
                Log.LogException((Exception)gex);
                LogicaNegocio.MensajeErrorEstandar(gex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Saves the record. A new client saves only its header; an existing client saves every
        /// section after full validation.
        /// </summary>
        private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
        {
            // New-client path: only header validation is required, because the secondary sections
            // have no stored client yet.
            if (bCliente)
            {
                if (comprobacionesErrorProvider())
                {
                    ComprobarNif(objZalvovexTextEditorDni.Text);
                    objClassCabeceraClientes.Confirmar();
                    // This reads objZalvovexTextEditor_Codigo directly, since the summary field is
                    // not rebuilt until the next line.
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text));
                    llenarCabeceraLectura();
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    // Clearing the flag means the next Confirmar takes the full-validation path
                    // that saves all sections.
                    bCliente = false;
                }
                
            }
            else
            {
                // Existing-client path: all eight tab groups must validate, or nothing is saved.
                if (comprobacionErrorTab() == 8)
                {
                    ComprobarNif(objZalvovexTextEditorDni.Text);
                    // The header is confirmed first and the summary refreshed before the dependent
                    // sections. The sections then save in a fixed order: accounts, financial data,
                    // bank direct debit, payments, management, delegations, both rate grids and
                    // delivery.
                    objClassCabeceraClientes.Confirmar();
                    llenarCabeceraLectura();
                    objClassCabeceraCuenta.Confirmar();
                    objClassCabeceraFinanciero.Confirmar();
                    objZalvovexGridSoloClassBancaria.Confirmar();
                    objZalvovexGridSoloClassPagos.Confirmar();
                    objClassCabeceraGestion.Confirmar();
                    objZalvovexGridSoloClassGestionDelegacion.Confirmar();
                    objZalvovexGridSoloClassTarifa1.Confirmar();
                    objZalvovexGridSoloClassTarifa2.Confirmar();
                    objZalvovexGridSoloClassEntrega.Confirmar();
                    LimpiarErrorProvidersFormulario();
                }
            }

            
        }

        /// <summary>
        /// Reloads the current client, offering to save pending changes first.
        /// </summary>
        private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dr == DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 8)
                {
                    ConfirmarCambios();

                    // A blank or "0" code means no stored record to reload, so the form falls back
                    // to the last client and rebuilds everything from it.
                    if (objZalvovexTextEditor_Codigo.Text.Equals("") || objZalvovexTextEditor_Codigo.Text.Equals("0"))
                    {
                        objClassCabeceraClientes.UltimoRegistro();
                        llenarCabeceraLectura();
                        InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                        ActualizarCamposExternos();
                        if (!objZalvovexTextEditorDni.Text.Equals(""))
                        {
                            ComprobarNif(objZalvovexTextEditorDni.Text);
                        }
                        objZalvovexTabControlProductos.Tabs[0].Selected = true;
                    }
                    else
                    {
                        // Refrescar reloads the record whose code is already in the form. The NIF
                        // is re-checked afterwards so its error icon matches the reloaded value.
                        Refrescar();
                        LimpiarErrorProvidersFormulario();
                        if (!objZalvovexTextEditorDni.Text.Equals(""))
                        {
                            ComprobarNif(objZalvovexTextEditorDni.Text);
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            else if (dr == DialogResult.No || dr == DialogResult.None)
            {
                // Same two cases as above, without saving: an unsaved or empty record falls back
                // to the last client; otherwise the current one is reloaded.
                if (objZalvovexTextEditor_Codigo.Text.Equals("") || objZalvovexTextEditor_Codigo.Text.Equals("0"))
                {
                    objClassCabeceraClientes.UltimoRegistro();
                    llenarCabeceraLectura();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                    ActualizarCamposExternos();
                    if (!objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(objZalvovexTextEditorDni.Text);
                    }
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                }
                else
                {
                    Refrescar();
                    LimpiarErrorProvidersFormulario();
                    if (!objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(objZalvovexTextEditorDni.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Moves to the first client. It shares the structure of the other three navigation
        /// handlers and differs only in the cursor call.
        /// </summary>
        private void objZalvovexButton_Primero_Click(object sender, System.EventArgs e)
        {

            DialogResult dr = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dr == DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 8)
                {
                    ConfirmarCambios();
                    objClassCabeceraClientes.PrimerRegistro();
                    // Order matters in every navigation handler. llenarCabeceraLectura copies the
                    // new code into objZalvovexTextEditorCodigoCliente, and
                    // InitializeTabsSecundarias reads that field next.
                    llenarCabeceraLectura();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    // The NIF is validated only when a DNI is present, so a record without one
                    // shows no DNI error.
                    if (!objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(objZalvovexTextEditorDni.Text);
                    }
                    // Selecting tab 0 returns the user to the client header after every move.
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                }
                else
                {
                    return;
                }
            }
            else if (dr == DialogResult.No || dr == DialogResult.None)
            {
                // On No or None, pending edits are not saved and the form moves without
                // validation.
                objClassCabeceraClientes.PrimerRegistro();
                llenarCabeceraLectura();
                InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                if (!objZalvovexTextEditorDni.Text.Equals(""))
                {
                    ComprobarNif(objZalvovexTextEditorDni.Text);
                }
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
            }
        }

        /// <summary>
        /// Moves to the previous client through objClassCabeceraClientes.Anterior, with the same
        /// save, validate and rebuild steps as the other navigation handlers.
        /// </summary>
        private void objZalvovexButton_Atras_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dr == DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 8)
                {
                    ConfirmarCambios();
                    objClassCabeceraClientes.Anterior();
                    llenarCabeceraLectura();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    if (!objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(objZalvovexTextEditorDni.Text);
                    }
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                }
                else
                {
                    return;
                }
            }
            else if (dr == DialogResult.No || dr == DialogResult.None)
            {
                objClassCabeceraClientes.Anterior();
                llenarCabeceraLectura();
                InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                if (!objZalvovexTextEditorDni.Text.Equals(""))
                {
                    ComprobarNif(objZalvovexTextEditorDni.Text);
                }
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
            }
        }

        /// <summary>
        /// Moves to the next client through objClassCabeceraClientes.Siguiente, with the same save,
        /// validate and rebuild steps.
        /// </summary>
        private void objZalvovexButton_Adelante_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (dr == DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 8)
                {
                    ConfirmarCambios();
                    objClassCabeceraClientes.Siguiente();
                    llenarCabeceraLectura();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    if (!objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(objZalvovexTextEditorDni.Text);
                    }
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                }
                else
                {
                    return;
                }
            }
            else if (dr == DialogResult.No || dr == DialogResult.None)
            {
                objClassCabeceraClientes.Siguiente();
                llenarCabeceraLectura();
                InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                if (!objZalvovexTextEditorDni.Text.Equals(""))
                {
                    ComprobarNif(objZalvovexTextEditorDni.Text);
                }
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
            }
        }

        /// <summary>
        /// Moves to the last client through UltimoRegistro. Eliminar and Refrescar use the same
        /// call as their fallback position.
        /// </summary>
        private void objZalvovexButton_Ultimo_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (dr == DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 8)
                {
                    ConfirmarCambios();
                    objClassCabeceraClientes.UltimoRegistro();
                    llenarCabeceraLectura();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                    ActualizarCamposExternos();
                    LimpiarErrorProvidersFormulario();
                    if (!objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(objZalvovexTextEditorDni.Text);
                    }
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                }
                else
                {
                    return;
                }
            }
            else if (dr == DialogResult.No || dr == DialogResult.None)
            {
                objClassCabeceraClientes.UltimoRegistro();
                llenarCabeceraLectura();
                InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
                if (!objZalvovexTextEditorDni.Text.Equals(""))
                {
                    ComprobarNif(objZalvovexTextEditorDni.Text);
                }
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
            }
        }

        /// <summary>
        /// Rebuilds the read-only summary (code, full name, DNI) from objZalvovexTextEditor_Codigo.
        /// That text must parse as Int64: an empty or non-numeric value throws FormatException.
        /// </summary>
        private void llenarCabeceraLectura()
        {
            // The three fields are blanked first. If a lookup below throws, they are left empty,
            // or hold only the code, rather than values from the previous client.
            objZalvovexTextEditorCodigoCliente.Text = String.Empty;
            objZalvovexTextEditor_NombreCliente.Text = String.Empty;
            objZalvovexTextEditor_DniNif.Text = String.Empty;
            objZalvovexTextEditorCodigoCliente.Text = Convert.ToString(objZalvovexTextEditor_Codigo.Text);
            // The name and the DNI each need their own lookup by code through the main connection.
            objZalvovexTextEditor_NombreCliente.Text = TeCli.NombreCompleto(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditor_DniNif.Text = TeCli.DNI(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Opens the client search and loads the chosen client. An empty result table leaves the
        /// form unchanged.
        /// </summary>
        private void objZalvovexButton_BuscarCliente_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable dt = Busquedas.Clientes();
                if (dt.Rows.Count > 0)
                {
                    // Column 0 of the first result row is the client code. It is written to both
                    // the editable key and the summary key so the loads below agree.
                    objZalvovexTextEditor_Codigo.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditorCodigoCliente.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditor_NombreCliente.Text = TeCli.NombreCompleto(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text), BBDDOrathor.GetConexionPrincipal());
                    // RefrescarPorClave loads the header for the code just placed in
                    // objZalvovexTextEditor_Codigo. Only the name is filled in the summary here;
                    // the DNI field is not set.
                    objClassCabeceraClientes.RefrescarPorClave();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                    ActualizarCamposExternos();
                }
            }
            catch (BrariTorException gex)
            {
                Log.LogException((Exception)gex);
                LogicaNegocio.MensajeErrorEstandar(gex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Runs when a contact row is inserted. The grid class handles the row first, then the row
        /// is linked to the current client.
        /// </summary>
        private void objZalvovexWinGridContactos_AfterRowInsert_1(object sender, RowEventArgs e)
        {
            objZalvovexGridClassClientes.AfterRowInsert(e);
            // CltCod receives the summary key, so a contact always belongs to the client shown in
            // the read-only summary.
            objZalvovexWinGridContactos.ActiveRow.Cells["CltCod"].Value = objZalvovexTextEditorCodigoCliente.Text;
        }

        /// <summary>
        /// Opens the postal-code search and copies the chosen row into the address fields.
        /// </summary>
        private void objZalvovexButton_BuscarCodigoPostal_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable dt = Busquedas.CodigosPostales();
                if (dt.Rows.Count > 0)
                {
                    // Result columns map as follows: 0 to the code editor, 1 to the town, and 2 to
                    // the second postal-code editor.
                    objZalvovexTextEditorCodigoPostal.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditor_Poblacion.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                    objZalvovexTextEditor_CodigoPostal.Text = Convert.ToString(dt.Rows[0][2]).Trim();
                    // A chosen entry always supplies a town, so any earlier postal-code error on
                    // the town field is removed.
                    objErrorProviderCodigoPostal.SetError(objZalvovexTextEditor_Poblacion, "");
                }
            }
            catch (BrariTorException gex)
            {
                Log.LogException((Exception)gex);
                LogicaNegocio.MensajeErrorEstandar(gex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// When the user leaves the code field, the form loads that client if the code exists;
        /// otherwise it switches to new-client mode.
        /// </summary>
        private void objZalvovexTextEditor_Codigo_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Trimmed text is parsed as Int64. Empty or non-numeric text raises
                // FormatException, which the catch below treats the same as an unknown code.
                long lCodigo = Convert.ToInt64(objZalvovexTextEditor_Codigo.Text.Trim());
                if (TeCli.Existe(Convert.ToInt64(lCodigo),
                    BBDDOrathor.GetConexionPrincipal()))
                {
                    objClassCabeceraClientes.TabularClave();
                    llenarCabeceraLectura();
                    InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text));
                    ActualizarCamposExternos();
                    // An existing client is loaded with the same rebuild order as the navigation
                    // handlers: header, summary, secondary tabs, lookups.
                    LimpiarErrorProviders();
                }
                else
                {
                    // An unknown code resets the form to a blank record and sets the code to "0",
                    // as NuevoRegistro does. bCliente is not changed here.
                    objZalvovexTabControlProductos.Tabs[0].Selected = true;
                    objClassCabeceraClientes.LimpiarPantalla();
                    objClassCabeceraClientes.TabularClave();
                    objZalvovexTextEditor_Codigo.Text = "0";
                    objZalvovexTextEditorDni.Focus();
                    ActualizarCamposExternos();
                    objZalvovexTextEditorCodigoCliente.Text = String.Empty;
                    objZalvovexTextEditor_NombreCliente.Text = String.Empty;
                    objZalvovexTextEditor_DniNif.Text = String.Empty;
                }
            }
            catch (FormatException)
            {
                // Non-numeric input ends up in the same blank new-record state as an unknown code,
                // so leaving the field never shows a parse error.
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
                objClassCabeceraClientes.LimpiarPantalla();
                objClassCabeceraClientes.TabularClave();
                objZalvovexTextEditor_Codigo.Text = "0";
                objZalvovexTextEditorDni.Focus();
                ActualizarCamposExternos();
                objZalvovexTextEditorCodigoCliente.Text = String.Empty;
                objZalvovexTextEditor_NombreCliente.Text = String.Empty;
                objZalvovexTextEditor_DniNif.Text = String.Empty;
            }
        }

        /// <summary>
        /// Resolves a typed postal code into a town when the user leaves the field.
        /// </summary>
        private void objZalvovexTextEditorCodigoPostal_Leave(object sender, System.EventArgs e)
        {
            string Codigo;
            Codigo = objZalvovexTextEditorCodigoPostal.Text;

            // An empty code blanks the town (else branch) without touching the database.
            if (!Codigo.ToString().Equals(""))
            {
                // A code with no town blanks the town field; any other address fields keep their
                // values.
                if (CPostale.ExistePoblacion(Codigo, BBDDOrathor.GetConexionPrincipal()))
                {
                    // VerificaRegistros returns how many entries share this code. Since
                    // ExistePoblacion already passed, the count is at least 1 here.
                    long registros = CPostale.VerificaRegistros(Codigo, BBDDOrathor.GetConexionPrincipal());

                    // More than one town for the code opens the search filtered to it, so the user
                    // picks the exact entry. If the user picks nothing, the fields stay as typed.
                    if (registros > 1)
                    {
                        DataTable dt = Busquedas.CodigosPostales(Codigo);
                        if (dt.Rows.Count > 0)
                        {
                            objZalvovexTextEditorCodigoPostal.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                            objZalvovexTextEditor_Poblacion.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                            objZalvovexTextEditor_CodigoPostal.Text = Convert.ToString(dt.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {
                        // Exactly one match: the helper fills the dependent fields directly,
                        // without a dialog.
                        ActualizarCamposExternosClientes();
                    }
                }
                else
                {
                    objZalvovexTextEditor_Poblacion.Text = "";
                }
            }
            else
            {
                objZalvovexTextEditor_Poblacion.Text = "";
            }
        }

        /// <summary>
        /// Any edit to the postal code removes the town error straight away; it is raised again
        /// only by validation.
        /// </summary>
        private void objZalvovexTextEditorCodigoPostal_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderCodigoPostal.SetError(objZalvovexTextEditor_Poblacion, "");
        }

        /// <summary>
        /// Checks the NIF as soon as the DNI field loses focus, skipping empty values.
        /// </summary>
        private void objZalvovexTextEditorDni_Leave(object sender, System.EventArgs e)
        {
            if (!objZalvovexTextEditorDni.Text.Equals(""))
            {
                ComprobarNif(objZalvovexTextEditorDni.Text);
            }
        }

        /// <summary>
        /// Typing in the DNI clears its error icon until ComprobarNif or validation sets it again.
        /// </summary>
        private void objZalvovexTextEditorDni_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderDni.SetError(objZalvovexTextEditorDni, "");
        }

        /// <summary>
        /// Rebuilds an amount into the CLRCIRET cell of the active accounts row. After both
        /// separators are stripped, the first three digits form the integer part and up to two
        /// following digits form the decimals.
        /// </summary>
        private void DecimalesCuentas(String sCantidad)
        {
            string Enteros = string.Empty;
            string Decimales = string.Empty;

            sCantidad = sCantidad.Replace(".", "").Trim();//Eliminar el punto de millar en caso de que lo tenga.
            sCantidad = sCantidad.Replace(",", "").Trim();//Eliminar la coma en caso de que la tenga.

            // The decimal separator comes from the current culture, so the cell text follows the
            // user's regional format.
            string SeparadorDecimales = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            // Traces: "1234" (length 4) gives decimals "4", so the cell gets "123" + separator +
            // "4". "12345" gives decimals "45", so the cell gets "123" + separator + "45".
            if (sCantidad.Length == 4)
            {
                Decimales = sCantidad.Substring(3, 1); //(23.3).Obtener el ultimo digito que es el decimal
            }
            else if (sCantidad.Length > 4)
            {
                Decimales = sCantidad.Substring(3, 2); //Obtener los dos ultimos digitos que son los decimales
            }

            // The first three characters are always the integer part. With exactly three digits,
            // such as "233", no decimals are set and the cell receives "233".
            Enteros = sCantidad.Substring(0, 3);//Numeros enteros de la cantidad
            if (Decimales.Trim().Equals(""))
            {
                objZalvovexWinGridCuentas.ActiveRow.Cells["CLRCIRET"].Value = Enteros; //solo se añade los enteros
            }
            else
            {
                objZalvovexWinGridCuentas.ActiveRow.Cells["CLRCIRET"].Value = Enteros + SeparadorDecimales + Decimales; //Se añaden decimales y enteros
            }
        }

        /// <summary>
        /// Fills the three read-only description fields of the accounts tab by looking up the VAT
        /// type, withholding province and withholding code through the main connection.
        /// </summary>
        private void ActualizarCamposExternosCuentas()
        {
            objZalvovexTextEditor_DescripcionIva.Text = Ivas.Descripcion(objZalvovexTextEditor_TipoIva.Text, BBDDOrathor.GetConexionPrincipal());
            // The numeric editor's Value is converted with Convert.ToInt64, so a null value is
            // looked up as province 0.
            objZalvovexTextEditor_DescripcionProvincia.Text = Provinci.Nombre( Convert.ToInt64(objZalvovexNumericEditor_ProvinciaRetencion.Value), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditor_DescripcionRetencion.Text = Retencio.Descripcion( Convert.ToString(objZalvovexTextEditor_CodigoRetencion.Text), BBDDOrathor.GetConexionPrincipal());
        }
                
        /// <summary>
        /// Blanks the same three description fields that ActualizarCamposExternosCuentas fills.
        /// </summary>
        private void limpiarCamposExternosCuentas()
        {
            objZalvovexTextEditor_DescripcionRetencion.Text = "";
            objZalvovexTextEditor_DescripcionProvincia.Text = "";
            objZalvovexTextEditor_DescripcionIva.Text = "";
        }
    }    
}
