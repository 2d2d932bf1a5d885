/*
 * Handles the product form's lookup buttons, header check boxes, save, refresh and new-record
 * steps, and its price and mortgage calculations. The field bTodas picks the lookup mode: when it
 * is true, product and promotion lookups show every record; otherwise they are filtered by the
 * current user's name. Each lookup reads a DataTable from Busquedas and copies the first row's
 * code and description columns into editors. Saving and refreshing always go in the same order:
 * the header object objClassCabecera, then the two feature grids, then the fields outside the
 * header. The mortgage amount and percentage editors update each other when focus leaves either
 * one.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using VelvoRia.Config;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;
using GarlaVan;
using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinExplorerBar;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos 
{

	public partial class FormProductos : System.Windows.Forms.Form, IScreenId
	{
        #region EventosCamposNormalesCabecera

        /// <summary>
        /// Stores the check state in Tag as the string "S" or "N". Most of the other check editors
        /// here store the integers 1 or 0, so any code that reads Tag must expect the type each
        /// editor uses.
        /// </summary>
        private void objZalvovexCheckEditorNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorNormal.Checked)
            {
                objZalvovexCheckEditorNormal.Tag = "S";
            }
            else
            {
                objZalvovexCheckEditorNormal.Tag = "N";
            }

        }

        /// <summary>
        /// Stores 1 when checked and 0 when not, as an int in Tag. The same pattern repeats for
        /// heating, door entry, armoured door and lift.
        /// </summary>
        private void objZalvovexCheckEditorAireAcondicionado_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorAireAcondicionado.Checked)
            {
                objZalvovexCheckEditorAireAcondicionado.Tag = 1;
            }
            else
            {
                objZalvovexCheckEditorAireAcondicionado.Tag = 0;
            }
        }

        private void objZalvovexCheckEditorCalefaccion_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorCalefaccion.Checked)
            {
                objZalvovexCheckEditorCalefaccion.Tag = 1;
            }
            else
            {
                objZalvovexCheckEditorCalefaccion.Tag = 0;
            }
        }

        private void objZalvovexCheckEditorPorteroAutomatico_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorPorteroAutomatico.Checked)
            {
                objZalvovexCheckEditorPorteroAutomatico.Tag = 1;
            }
            else
            {
                objZalvovexCheckEditorPorteroAutomatico.Tag = 0;
            }
        }

        private void objZalvovexCheckEditorPuertaBlindada_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorPuertaBlindada.Checked)
            {
                objZalvovexCheckEditorPuertaBlindada.Tag = 1;
            }
            else
            {
                objZalvovexCheckEditorPuertaBlindada.Tag = 0;
            }
        }

        private void objZalvovexCheckEditorAscensor_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorAscensor.Checked)
            {
                objZalvovexCheckEditorAscensor.Tag = 1;
            }
            else
            {
                objZalvovexCheckEditorAscensor.Tag = 0;
            }
        }

        /// <summary>
        /// Uses the "S"/"N" string form, like objZalvovexCheckEditorNormal, rather than the 1/0
        /// integers used by the four handlers above.
        /// </summary>
        private void objZalvovexCheckEditorMuebles_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorMuebles.Checked)
            {
                objZalvovexCheckEditorMuebles.Tag = "S";
            }
            else
            {
                objZalvovexCheckEditorMuebles.Tag = "N";
            }
        }

        #endregion

		#region "métodos"


        /// <summary>
        /// Asks the first features grid whether its data is already stored in the database. If it
        /// is not, asks the user to save, choosing from Save, No or Cancel. The answer is returned
        /// and also assigned to the form's DialogResult property. When nothing is pending, it
        /// returns DialogResult.None so the caller can go on without a prompt. The CancelEventArgs
        /// argument is not read.
        /// </summary>
        private DialogResult VerificarSiHayCambiosCaracteristicas(CancelEventArgs e)
        {
            if (!objZalvovexGridSoloClassCaracateristicas1.IsDatosGuardadosEnBaseDatos())
            {
                this.DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.SaveNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                return this.DialogResult;
            }
            else
            {
                return System.Windows.Forms.DialogResult.None;
            }

        }

        /// <summary>
        /// Saves only after ComprobacionErrorProviders returns true. The header is confirmed before
        /// both feature grids, so an exception in the header skips the grids. Any exception is
        /// logged and shown through LogicaNegocio.MensajeErrorEstandar, so nothing propagates to
        /// the caller.
        /// </summary>
        private void Confirmar()
        {
            if (ComprobacionErrorProviders())
            {
                try
                {
                    objClassCabecera.Confirmar();
                    objZalvovexGridSoloClassCaracateristicas1.Confirmar();
                    objZalvovexGridSoloClassCaracateristicas2.Confirmar();
                    ActualizarCamposExternos();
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

        /// <summary>
        /// Runs the same header-then-grids confirm sequence as Confirmar, with two differences. It
        /// does not check the error providers first, and it has no try/catch, so exceptions reach
        /// the caller. It ends with ActualizarCaracteristicasProducto rather than
        /// ActualizarCamposExternos.
        /// </summary>
        private void ConfirmarCambios()
        {
            objClassCabecera.Confirmar();
            objZalvovexGridSoloClassCaracateristicas1.Confirmar();
            objZalvovexGridSoloClassCaracateristicas2.Confirmar();
            ActualizarCaracteristicasProducto();
        }

        /// <summary>
        /// Adds a comments row and stamps it with the current product code. This relies on the new
        /// row becoming the grid's ActiveRow. If no row is active, the cell access throws and the
        /// exception ends up in the generic catch below.
        /// </summary>
        private void CrearFilaVacia()
        {
            try
            {
                objZalvovexGridClassComentarios.CrearFilaVacia();
                objZalvovexWinGridComentarios.ActiveRow.Cells["ProdCod"].Value = objZalvovexTextEditorCodigoProducto.Text;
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
      
        
        #endregion
      
		#region "botones formulario"
       

        /// <summary>
        /// Picks a product and reloads the whole form for it. In development mode the choice comes
        /// from the FormBuscarProducto dialog; otherwise it comes from the Busquedas DataTable.
        /// Either way, the first column of the first result becomes the product code. Errors here
        /// are shown in a FormException dialog instead of being logged.
        /// </summary>
        private void objZalvovexButtonBusquedaCodigoProducto_Click(object sender, EventArgs e)
        {
            try
            {
                if (bTodas)
                {
                    if (Configuration.DevelopmentMode)
                    {
                        using (FormBuscarProducto buscar = new FormBuscarProducto())
                        {
                            // The reload runs only when the dialog returns OK and something was
                            // selected. Cancelling leaves the current product on screen.
                            if (buscar.ShowDialog() == DialogResult.OK && buscar.hayItemsSeleccionados())
                            {
                                string[][] valores = buscar.getItemsSeleccionados();
                                objZalvovexTextEditorCodigoProducto.Text = valores[0][0].Trim();

                                // The order matters: clear the outside fields, reload the header
                                // by its key, fill the read-only header fields, rebuild the
                                // secondary tabs from the field sProducto, and finally refill the
                                // outside fields.
                                LimpiarCamposExternos();

                                objClassCabecera.TabularClave();

                                LlenarCabeceraLectura();

                                InicializeTabSecundarios(this.sProducto);
                                
                                ActualizarCamposExternos();
                            }
                        }
                    }
                    else
                    {
                        // Here the reload sequence runs even when the lookup returns no rows. In
                        // that case it reloads whatever code is already in the editor.
                        DataTable oDatTab = Busquedas.Productos();
                        if (oDatTab.Rows.Count > 0)
                        {
                            this.objZalvovexTextEditorCodigoProducto.Text = Convert.ToString(oDatTab.Rows[0][0]).Trim();
                        }

                        LimpiarCamposExternos();

                        objClassCabecera.TabularClave();

                        LlenarCabeceraLectura();
                                                
                        InicializeTabSecundarios(this.sProducto);
                        
                        ActualizarCamposExternos();
                    }
                }
                else
                {
                    if (Configuration.DevelopmentMode)
                    {
                        // Passes the user name to the dialog so it lists only that user's
                        // products. This is the restricted counterpart of the parameterless dialog
                        // above.
                        using (FormBuscarProducto buscar = new FormBuscarProducto(DatosUserGeneral.Nombre))
                        {
                            if (buscar.ShowDialog() == DialogResult.OK && buscar.hayItemsSeleccionados())
                            {
                                string[][] valores = buscar.getItemsSeleccionados();
                                objZalvovexTextEditorCodigoProducto.Text = valores[0][0].Trim();

                                LimpiarCamposExternos();

                                objClassCabecera.TabularClave();

                                LlenarCabeceraLectura();

                                InicializeTabSecundarios(this.sProducto);
                                
                                ActualizarCamposExternos();;
                            }

                        }


                    }
                    else
                    {
                        // Same as the unrestricted branch, except that ProductosUsuario filters
                        // the list by DatosUserGeneral.Nombre.
                        DataTable oDatTab = Busquedas.ProductosUsuario(DatosUserGeneral.Nombre);
                        if (oDatTab.Rows.Count > 0)
                        {
                            this.objZalvovexTextEditorCodigoProducto.Text = Convert.ToString(oDatTab.Rows[0][0]).Trim();
                        }

                        LimpiarCamposExternos();

                        objClassCabecera.TabularClave();

                        LlenarCabeceraLectura();
                     
                        InicializeTabSecundarios(this.sProducto);
                        
                        ActualizarCamposExternos();
                    }
                }
            }
            catch (BrariTorException oGenEx)
            {
                FormException oForm = new FormException(oGenEx);
                oForm.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException oForm = new FormException(ex);
                oForm.ShowDialog();
            }
        }

        /// <summary>
        /// Fills the promotion code (column 0) and description (column 1) from the first result. It
        /// then queries DireccionComplemento with the new code for the full description. When the
        /// lookup returns no rows, all three editors keep their values.
        /// </summary>
        private void objZalvovexButtonBusquedaCodigoPromocion_Click(object sender, EventArgs e)
        {
            try
            {
                if (bTodas)
                {
                    DataTable oDatTab = Busquedas.Promociones();
                    if (oDatTab.Rows.Count > 0)
                    {
                        this.objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(oDatTab.Rows[0][0]).Trim();
                        this.objZalvovexTextEditorDescripcionPromocion.Text = Convert.ToString(oDatTab.Rows[0][1]).Trim();
                        this.objZalvovexTextEditorDescripcionCompletaPromo.Text = Promocio.DireccionComplemento(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else
                {
                    DataTable oDatTab = Busquedas.PromocionesUsuario(DatosUserGeneral.Nombre);
                    if (oDatTab.Rows.Count > 0)
                    {
                        this.objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(oDatTab.Rows[0][0]).Trim();
                        this.objZalvovexTextEditorDescripcionPromocion.Text = Convert.ToString(oDatTab.Rows[0][1]).Trim();
                        this.objZalvovexTextEditorDescripcionCompletaPromo.Text = Promocio.DireccionComplemento(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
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
        /// Copies the first row's code and description into the zone editors. The IVA and bank
        /// lookups below follow the same column 0 / column 1 pattern.
        /// </summary>
        private void objZalvovexButtonBusquedaZona_Click(object sender, EventArgs e)
        {

            try
            {
                DataTable oDatTab = Busquedas.Zonas();
                if (oDatTab.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorZona.Text = Convert.ToString(oDatTab.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescipcionZona.Text = Convert.ToString(oDatTab.Rows[0][1]).Trim();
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

        private void objZalvovexButtonBusquedaIva_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable oDatTab = Busquedas.Ivas();
                if (oDatTab.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorIva.Text = Convert.ToString(oDatTab.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionIva.Text = Convert.ToString(oDatTab.Rows[0][1]).Trim();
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
     
        private void objZalvovexButtonBusquedaBanco_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable oDatTab = Busquedas.Bancos();
                if (oDatTab.Rows.Count > 0)
                {
                    this.objshmTextEditorBanco.Text = Convert.ToString(oDatTab.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionBanco.Text = Convert.ToString(oDatTab.Rows[0][1]).Trim();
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
        /// Lists agencies for the bank code currently in the bank editor, so the bank should be
        /// chosen first. Unlike the other lookups, it reads columns 1 and 2 and skips column 0.
        /// </summary>
        private void objZalvovexButtonBusquedaAgencia_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable oDatTab = Busquedas.Agencias(this.objshmTextEditorBanco.Text);
                if (oDatTab.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorAgencia.Text = Convert.ToString(oDatTab.Rows[0][1]).Trim();
                    this.objZalvovexTextEditorDescripcionAgencia.Text = Convert.ToString(oDatTab.Rows[0][2]).Trim();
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
        /// Column 0 must hold a numeric client code. Each detail lookup converts it with
        /// Convert.ToInt64, and a non-numeric value throws into the catch after any earlier editors
        /// have already been filled.
        /// </summary>
        private void objZalvovexButtonBusquedaPropietario_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable oDatTab = Busquedas.Clientes();
                if (oDatTab.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorPropietario.Text = Convert.ToString(oDatTab.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionPropietario.Text = TeCli.NombreCompleto(Convert.ToInt64(this.objZalvovexTextEditorPropietario.Text),BBDDOrathor.GetConexionPrincipal());
                    this.objZalvovexTextEditorDireccionPropietario.Text = TeCli.Direccion(Convert.ToInt64(this.objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());

                    // The postal code has to be written before the next line. Poblacion reads it
                    // back from the postal code editor to find the town.
                    this.objZalvovexTextEditorCodigoPostalPropietario.Text = Convert.ToString(TeCli.CodigoPostal(Convert.ToInt64(this.objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal()));
                    this.objZalvovexTextEditorPoblacionPropietario.Text = CPostale.Poblacion(Convert.ToInt64(this.objZalvovexTextEditorCodigoPostalPropietario.Text), BBDDOrathor.GetConexionPrincipal());

                    this.objZalvovexTextEditorTelefonoPropietario.Text = TeCli.Telefono(Convert.ToInt64(this.objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                    this.objZalvovexTextEditorEMailPropietario.Text = TeCli.Email(Convert.ToInt64(this.objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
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
        /// Column 0 goes into objZalvovexTextEditorPostal untrimmed, column 1 into the town, and
        /// column 2 into the numeric postal code editor. ActualizarCamposExternosInmovilizado then
        /// runs only when a row was returned.
        /// </summary>
        private void objZalvovexButtonBusquedaCodigoPostalProducto_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable oDatTab = Busquedas.CodigosPostales();
                if (oDatTab.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorPostal.Text = Convert.ToString(oDatTab.Rows[0][0]);
                    this.objZalvovexTextEditorPoblacionProducto.Text = Convert.ToString(oDatTab.Rows[0][1]).Trim();
                    this.objZalvovexNumericEditorCodigoPostalProducto.Text = Convert.ToString(oDatTab.Rows[0][2]).Trim();

                    ActualizarCamposExternosInmovilizado();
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
        
        #endregion

		#region "eventos formulario"

        /// <summary>
        /// Only the CoAgeCod cell button triggers a lookup; the key is compared in upper case, so
        /// any casing of the key matches. The chosen seller's code and full name go into the row
        /// whose button was clicked, not into the active row. This handler has no try/catch, unlike
        /// the form buttons.
        /// </summary>
        private void objZalvovexWinGridComentarios_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("COAGECOD"))
            {
                DataTable oDatTab = Busquedas.Vendedores();
                if (oDatTab.Rows.Count > 0)
                {
                    this.objZalvovexWinGridComentarios.Rows[e.Cell.Row.Index].Cells["CoAgeCod"].Value = Convert.ToString(oDatTab.Rows[0][0]).Trim();
                    this.objZalvovexWinGridComentarios.Rows[e.Cell.Row.Index].Cells["NombreCompletoAgente"].Value = Convert.ToString(oDatTab.Rows[0][1]).Trim();
                }
            }
        }

        /// <summary>
        /// Recomputes the percentage from the mortgage amount when focus leaves the amount editor.
        /// The handler below does the reverse, so whichever editor was edited last drives the
        /// other.
        /// </summary>
        private void objZalvovexCurrencyEditorHipoteca_Leave(object sender, EventArgs e)
        {
            this.objZalvovexNumericEditorPorcHipoteca.Value = CalcularPorcentajeHipoteca();
        }

        /// <summary>
        /// Amount = percentage × sale price / 100. For example, 75 % of a 200000 sale price gives
        /// 150000. No zero guard is needed because there is no division by the price.
        /// </summary>
        private void objZalvovexNumericEditorPorcHipoteca_Leave(object sender, EventArgs e)
        {
            decimal decPrecioVenta = this.objZalvovexCurrencyEditorPrecioVenta.Value;
            decimal decHipo;
            decimal decporcHipo = Convert.ToDecimal(this.objZalvovexNumericEditorPorcHipoteca.Value);

            decHipo = decporcHipo * decPrecioVenta / 100;
            this.objZalvovexCurrencyEditorHipoteca.Value = decHipo;
        }

        /// <summary>
        /// Runs two separate checks, so each combo value sets both field groups. "Ch" enables the
        /// chalet fields and turns off the garage ones, "G" does the opposite, and any other value
        /// disables both groups.
        /// </summary>
        private void objZalvovexComboEditorProducto_ValueChanged(object sender, EventArgs e)
        {
            if (this.objZalvovexComboEditorProducto.SelectedItem.DataValue.ToString().Trim().Equals("Ch")) //Chalet
            {
                HabilitarCamposChalet(true);
            }
            else
            {
                HabilitarCamposChalet(false);
            }
            if (this.objZalvovexComboEditorProducto.SelectedItem.DataValue.ToString().Trim().Equals("G")) //Garage
            {
                HabilitarCamposGarage(true);
            }
            else
            {
                HabilitarCamposGarage(false);
            }

        }

        #endregion

		#region MetodosPrivados
        /// <summary>
        /// Turns off the buttons for images, attached files, free amounts, annexes and viewing the
        /// promotion. NuevoRegistro calls it while the record is new; HabilitarBotones reverses it.
        /// </summary>
        private void DesabilitarBotones()
        {

            objZalvovexButtonImagenesAdjuntas.Enabled = false;
            objZalvovexButtonFicherosAdjuntos.Enabled = false;
            objZalvovexButtonImportesLibres.Enabled = false;
            objZalvovexButtonProdAnexos.Enabled = false;
            objZalvovexButtonVerPromocion.Enabled = false;
        }


        private void HabilitarBotones()
        {

            objZalvovexButtonImagenesAdjuntas.Enabled = true;
            objZalvovexButtonFicherosAdjuntos.Enabled = true;
            objZalvovexButtonImportesLibres.Enabled = true;
            objZalvovexButtonProdAnexos.Enabled = true;
            objZalvovexButtonVerPromocion.Enabled = true;
        }

        /// <summary>
        /// Prepares the screen for a new product. It shows the first tab and clears the header, the
        /// outside fields and the error markers. The creation date comes from the server's clock
        /// rather than the local machine. The base price becomes editable, focus moves to the code,
        /// and bNuevoRegistro is set to true.
        /// </summary>
        private void NuevoRegistro()
        {
            this.objZalvovexTabControlProductos.Tabs[0].Selected = true;
            objClassCabecera.LimpiarPantalla();
            LimpiarCamposExternos();
            LimpiarErrorProviders();
            
            objZalvovexDateTimeEditorFechaCreacion.Value = FuncionesGenericas.GetFechaHoraServidor(BBDDOrathor.GetConexionPrincipal());
            
            objZalvovexCurrencyEditorPrecioBase.ReadOnly = false;
            objZalvovexTextEditorCodigoProducto.Focus();
            DesabilitarBotones();
            bNuevoRegistro = true;
        }

        /// <summary>
        /// Reloads everything for the current key: header, both feature grids, secondary tabs (from
        /// the trimmed code editor text, not sProducto), read-only header fields and outside
        /// fields. The error markers are cleared last, after all the values have been reloaded.
        /// </summary>
        private void Refrescar()
        {
            objClassCabecera.RefrescarPorClave();
            objZalvovexGridSoloClassCaracateristicas1.RefrescarGrid();
            objZalvovexGridSoloClassCaracateristicas2.RefrescarGrid();
            InicializeTabSecundarios(this.objZalvovexTextEditorCodigoProducto.Text.Trim());
            LlenarCabeceraLectura();
            
            ActualizarCamposExternos();

            LimpiarErrorProviders();
        }

        /// <summary>
        /// Percentage = mortgage × 100 / sale price. For example, 150000 against 200000 gives 75. A
        /// zero sale price returns 0 instead of dividing by zero.
        /// </summary>
        private decimal CalcularPorcentajeHipoteca()
        {
            decimal decPrecioVenta = this.objZalvovexCurrencyEditorPrecioVenta.Value;
            decimal decHipo;
            decimal decporcHipo;

            if (decPrecioVenta == 0)
            {
                decporcHipo = 0;
            }
            else
            {
                decHipo = this.objZalvovexCurrencyEditorHipoteca.Value;
                decporcHipo = decHipo * 100 / decPrecioVenta;
            }

            return decporcHipo;
        }

        /// <summary>
        /// Sale price = base price + the stored total of the product's free amounts. For example, a
        /// base of 100000 plus 20000 in free amounts gives 120000. The total is read from the
        /// database for the trimmed product code, so free amounts not yet saved are not counted.
        /// </summary>
        private void CalcularPrecioVenta()
        {
            decimal decImportesLibres = VelvoRia.SQLOrathor.Tablas.Net08ProductoImportesLibres.Total(this.objZalvovexTextEditorCodigoProducto.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            this.objZalvovexCurrencyEditorPrecioVenta.Value = Convert.ToDecimal(this.objZalvovexCurrencyEditorPrecioBase.Value) + decImportesLibres;
        }

        /// <summary>
        /// The inverse of CalcularPrecioVenta, but it takes the sale price stored in the database
        /// rather than the one in the editor. For example, 120000 stored minus 20000 in free
        /// amounts gives a base of 100000.
        /// </summary>
        private void CalcularPrecioBase()
        {
            decimal decImportesLibres = VelvoRia.SQLOrathor.Tablas.Net08ProductoImportesLibres.Total(this.objZalvovexTextEditorCodigoProducto.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            decimal decPrecioVenta = VelvoRia.SQLOrathor.Tablas.Producto.PrecioVenta(this.objZalvovexTextEditorCodigoProducto.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            this.objZalvovexCurrencyEditorPrecioBase.Value = decPrecioVenta - decImportesLibres;
        }

        /// <summary>
        /// Computes the fixed instalment of a loan: amount × i × (1+i)^N / ((1+i)^N − 1). Here i is
        /// the annual rate divided by the periods per year, and N is the years times those periods.
        /// Any failure, including an unknown period code or a decimal overflow, is logged and
        /// returns 0.
        /// </summary>
        private decimal CalcularCuota(decimal decHipoteca, decimal decTipoInteresPorcentaje, string sPeriodo, int iAñosAmortizacion)
        {
            try
            {
                int iPeridoAño = 0;
                // Maps the period code to payments per year: A=1, S=2, T=4, B=6, M=12. Any other
                // code throws, and the catch below turns that into a result of 0.
                if (sPeriodo == "A")
                {
                    iPeridoAño = 1;
                }
                else if (sPeriodo == "S")
                {
                    iPeridoAño = 2;
                }
                else if (sPeriodo == "T")
                {
                    iPeridoAño = 4;
                }
                else if (sPeriodo == "B")
                {
                    iPeridoAño = 6;
                }
                else if (sPeriodo == "M")
                {
                    iPeridoAño = 12;
                }
                else
                {
                    throw new Exception("El período introducido (" + sPeriodo + ") no es correcto");
                }

                // Calculo el tipo de interés
                double dTipoInteresPeriodo = Convert.ToDouble(decTipoInteresPorcentaje / 100) / iPeridoAño;

                // Calculo el número de periodos de amortización
                int iNumeroPeriodos = iAñosAmortizacion * iPeridoAño;

                // Calculo el deniminador de la fórmula
                double dDenominador = dTipoInteresPeriodo * Math.Pow((1 + dTipoInteresPeriodo), Convert.ToDouble(iNumeroPeriodos));

                // A zero rate makes this product zero. Returning 0 here avoids dividing by it on
                // the next step.
                if (Convert.ToDecimal(dDenominador) == 0)
                {
                    return 0;
                }

                // Calculo el enumerador de la fórmula
                double dEnumerador = (Math.Pow(1 + dTipoInteresPeriodo, Convert.ToDouble(iNumeroPeriodos)) - 1);

                // Terminamos de realizar la división
                dDenominador = dEnumerador / dDenominador;

                // The ratio is (1+i)^N − 1 over i·(1+i)^N, and it is zero when N is zero (no
                // years). Worked example: 100000 at 12 % monthly over 1 year gives i=0.01, N=12
                // and (1.01)^12 ≈ 1.126825. The ratio is then ≈ 11.2551, so the instalment is ≈
                // 8884.88.
                if (Convert.ToDecimal(dDenominador) == 0)
                {
                    return 0;
                }


                return decHipoteca / Convert.ToDecimal(dDenominador);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "No se pudo calcular el valor de la Cuota");
                return 0;
            }
        }

        #endregion

        /// <summary>
        /// When bTodas is true, any promotion code is accepted and its description and address
        /// complement are looked up. Otherwise ExistePromo first checks whether the current user
        /// has access to it.
        /// </summary>
        private void objZalvovexTextEditorCodigoPromocion_Leave(object sender, EventArgs e)
        {
            if (bTodas)
            {
                this.objZalvovexTextEditorDescripcionPromocion.Text = Promocio.Descripcion(this.objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
                this.objZalvovexTextEditorDescripcionCompletaPromo.Text = Promocio.DireccionComplemento(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                if (Promocio.ExistePromo(this.objZalvovexTextEditorCodigoPromocion.Text, DatosUserGeneral.Nombre, BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objZalvovexTextEditorDescripcionPromocion.Text = Promocio.Descripcion(this.objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
                    objZalvovexTextEditorDescripcionCompletaPromo.Text = Promocio.DireccionComplemento(this.objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
                }
                else
                {
                    // On refusal the editor goes back to sCodPromo, and the descriptions are
                    // reloaded for that restored code. This keeps the descriptions matched to the
                    // code on screen.
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El usuario actual no tiene acceso a esa promoción."), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    this.objZalvovexTextEditorCodigoPromocion.Text = sCodPromo;
                    this.objZalvovexTextEditorDescripcionPromocion.Text = Promocio.Descripcion(this.objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
                    objZalvovexTextEditorDescripcionCompletaPromo.Text = Promocio.DireccionComplemento(this.objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());

                }
            }
        }

        /// <summary>
        /// Enables or disables the four surface editors (plot, below ground, garden, private
        /// access) together, according to the flag.
        /// </summary>
        private void HabilitarCamposChalet(bool bHabilitados)
        {
            if (bHabilitados)
            {
              
                objZalvovexNumericEditorSuperficieParcela.Enabled =  true;
                objZalvovexNumericEditorSuperficieBajoRasante.Enabled =  true;
                objZalvovexNumericEditorSuperficieJardin.Enabled =  true;
                objZalvovexNumericEditorSuperficieAccesoPrivado.Enabled =  true;

            }
            else
            {
                
                objZalvovexNumericEditorSuperficieParcela.Enabled = false;
                objZalvovexNumericEditorSuperficieBajoRasante.Enabled = false;
                objZalvovexNumericEditorSuperficieJardin.Enabled = false;
                objZalvovexNumericEditorSuperficieAccesoPrivado.Enabled = false;

            }
        }

    }
}
