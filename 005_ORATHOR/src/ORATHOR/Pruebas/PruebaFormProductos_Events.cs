/*
 * Event handlers for a product maintenance form built on the shared form base. The header record
 * lives in objClassCabecera, and most handlers follow the same order: validate with
 * ComprobacionErrorProviders, persist or move the header, reload it, rebuild the secondary tabs
 * from the product code editor, then update dependent fields. The code text box is the key that
 * nearly every step reads, so it must already hold the current record's code before anything
 * downstream runs. Two flags are shared across handlers: bNuevoRegistro marks an unsaved record
 * and gates attachments, annexes and the confirm path, while bCambioTab keeps the tab-change
 * prompt from repeating. Leave handlers on lookup fields fill read-only description boxes from the
 * database, and check boxes mirror their state into Tag.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using GarlaVan;
using BrariTor;
using VelvoRia;
using VelvoRia.SQLOrathor.Tablas;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using static Zalvovex.Interfaces.Util.ZalvovexMessageBox;
using VelvoRia.LogicaNegocio;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using ORATHOR.ModuloPromotora;

namespace ORATHOR.Pruebas
{
    public partial class PruebaFormProductos : ZalvovexFormPersonalizable
    {
        #region Eventos

        #region Tab

        /// <summary>
        /// Whenever the tab changes, this handler checks whether the current code names a stored
        /// product. If it does not, the user is sent back to the first tab and offered the chance
        /// to save the record being typed.
        /// </summary>
        private void objZalvovexTabControlProductos_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Moving to the second characteristics tab gives focus to the maximum granted mortgage
            // editor. This happens before, and regardless of, the product check below.
            if (objZalvovexTabControlProductos.SelectedTab.Key == "Carac2")
                objZalvovexCurrencyEditorHipotecaMaximaConcedida.Focus();
            try
            {
                // The empty test uses the raw text, while the database test trims it. A code of
                // only spaces therefore passes the first test and is caught by the second, because
                // the trimmed code is not found.
                if (objZalvovexTextEditorCodigoProducto.Text.Equals("") || // que el campo del codigo del producto este vacio
                   !Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) // o que no exista el codigo del producto en la BBDD
                   ) 
                {
                    // Selecting the first tab can raise this event again. That nested call still
                    // fails the product check, but it finds the flag set and only clears it, so
                    // the question is not asked a second time for one user action.
                    if (!bCambioTab)
                    {
                        bCambioTab = true;
                        objZalvovexTabControlProductos.Tabs[0].Selected = true;
                        objZalvovexTextEditorCodigoProducto.Focus();
                        DialogResult eRespuesta = ZalvovexMessageBox.Show("No existe ningún Producto creado. ¿desea usted crear el primero?",
                                            "Tabla vacía",
                                            ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                            ZalvovexMessageBox.ZalvovexIcon.Question);
                        // Saving goes ahead only if the user answers Yes and the error providers
                        // report no pending validation errors. Answering No leaves the form on the
                        // first tab without saving.
                        if (eRespuesta.Equals(DialogResult.Yes) && ComprobacionErrorProviders())
                        {
                            // This path stamps the creation date as the client's short date
                            // string. The confirm button instead uses the server's date and time.
                            objZalvovexDateTimeEditorFechaCreacion.Value = DateTime.Now.ToShortDateString();
                            objClassCabecera.Confirmar();
                            // The sale price is recalculated in the database after Confirmar has
                            // written the header. The refresh that follows then reloads the row,
                            // so the editors show the recalculated price.
                            Producto.ActualizarPrecioVenta(objZalvovexTextEditorCodigoProducto.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
                            objClassCabecera.RefrescarPorClave();
                            InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
                            ActualizarCamposExternos();
                        }
                    }
                    else
                        bCambioTab = false;
                }
            }
            catch (BrariTorException oEx)
            {
                // The library exception and the general exception are handled the same way:
                // logged, then shown with the standard message. Nothing is rethrown, so the tab
                // change itself is never cancelled.
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception eEx)
            {
                Log.LogException(eEx);
                LogicaNegocio.MensajeErrorEstandar(eEx);
            }
        }

        #endregion
        #region Datos

        private void objZalvovexButtonNuevoRegistro_Click(object sender, EventArgs e)
        {
            NuevoRegistro();
        }

        /// <summary>
        /// The current product is deleted by its trimmed code. Any failure is logged and shown here
        /// and then absorbed, so the caller continues as though the delete happened.
        /// </summary>
        private void Borrar()
        {
            try
            {
                Producto.BorrarProducto(objZalvovexTextEditorCodigoProducto.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException oEx)
            {
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// The deletion is confirmed through a translated Yes/No prompt. Any answer other than Yes
        /// leaves the record untouched.
        /// </summary>
        private void objZalvovexButtonEliminar_Click(object sender, EventArgs e)
        {
            DialogResult eRespuesta = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿desea eliminar el producto?"),
                                                         Regionalizar.traducirTexto("atención"),
                                                         ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                                         ZalvovexMessageBox.ZalvovexIcon.Question);
            if (eRespuesta == DialogResult.Yes)
            {
                // Because Borrar absorbs errors, the steps below run even when the delete failed.
                Borrar();
                bNuevoRegistro = false;
                // The form moves to the last record so it no longer shows the removed product. The
                // secondary tabs are then rebuilt from whatever code that record loads into the
                // text box.
                objClassCabecera.UltimoRegistro();
                InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
                ActualizarCamposExternos();
            }
        }

        /// <summary>
        /// The branch depends on whether the record is new. Both paths validate first and do
        /// nothing at all if validation fails.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            if (bNuevoRegistro)
            {
                if (ComprobacionErrorProviders())
                {
                    // A new record gets its creation date from the server clock, so all clients
                    // stamp the same time source.
                    objZalvovexDateTimeEditorFechaCreacion.Value = VelvoRia.LogicaNegocio.FuncionesGenericas.GetFechaHoraServidor(BBDDOrathor.GetConexionPrincipal());
                    // Only the header is saved on the new-record path. The existing-record path
                    // goes through ConfirmarCambios, which also saves both characteristics grids.
                    objClassCabecera.Confirmar();
                    // Reloading by key after the save lets the editors show the values as stored.
                    // InicializeTabSecundarios then reads the code from the reloaded text box.
                    objClassCabecera.RefrescarPorClave();
                    InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
                    bNuevoRegistro = false;
                    ActualizarCamposExternos();
                    // Only the new-record path calls HabilitarBotones, since saving turns the
                    // record into an existing one.
                    HabilitarBotones();
                }
            }
            else
            {
                if (ComprobacionErrorProviders())
                {
                    ConfirmarCambios();
                    objClassCabecera.RefrescarPorClave();
                    InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
                    bNuevoRegistro = false;
                    ActualizarCamposExternos();
                }
            }
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            Refrescar();
        }

        /// <summary>
        /// All four navigation buttons keep this order. The header moves first so the code editor
        /// holds the newly loaded product's code before the secondary tabs are rebuilt from it. The
        /// new-record flag is then cleared and stale validation marks are removed.
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, EventArgs e)
        {
            objClassCabecera.PrimerRegistro();
            InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
            bNuevoRegistro = false;
            ActualizarCamposExternos();
            LimpiarErrorProviders();
        }

        /// <summary>
        /// Same sequence as the first-record button, stepping one record back.
        /// </summary>
        private void objZalvovexButtonAtras_Click(object sender, EventArgs e)
        {
            objClassCabecera.Anterior();
            InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
            bNuevoRegistro = false;
            ActualizarCamposExternos();
            LimpiarErrorProviders();
        }

        /// <summary>
        /// Same sequence, stepping one record forward.
        /// </summary>
        private void objZalvovexButtonAdelante_Click(object sender, EventArgs e)
        {
            objClassCabecera.Siguiente();
            InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
            bNuevoRegistro = false;
            ActualizarCamposExternos();
            LimpiarErrorProviders();
        }

        /// <summary>
        /// Same sequence, jumping to the last record.
        /// </summary>
        private void objZalvovexButtonUltimo_Click(object sender, EventArgs e)
        {
            objClassCabecera.UltimoRegistro();
            InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());
            bNuevoRegistro = false;
            ActualizarCamposExternos();
            LimpiarErrorProviders();
        }

        #endregion
        #region Codigo Producto

        /// <summary>
        /// Leaving the code field runs the selection logic. Pressing Enter and then leaving the
        /// field therefore runs it twice.
        /// </summary>
        private void objZalvovexTextEditorCodigoProducto_Leave(object sender, EventArgs e)
        {
            CodigoProductoSeleccionado();
        }

        private void objZalvovexTextEditorCodigoProducto_KeyDown(object sender, KeyEventArgs e)
        {
            // The key is compared by its numeric value against Keys.Enter. Other keys are ignored.
            if (e.KeyValue == (int)Keys.Enter)     // Enter
                CodigoProductoSeleccionado();
        }

        #endregion
        #region pestaña 1
        #region Formulario

        /// <summary>
        /// Comment rows need a stored product, because each new row is stamped with the product
        /// code. A blank code only gets an informational message.
        /// </summary>
        private void objZalvovexButtonNuevaLinea_Click(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorCodigoProducto.Text.TrimEnd().Equals(""))
            {
                if (Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text.TrimEnd(), BBDDOrathor.GetConexionPrincipal()))
                {
                    CrearFilaVacia();
                }
                else
                {
                    // When the product is not yet stored, the user is offered a save first. On Yes
                    // and valid input, the product is confirmed and the empty row is added
                    // straight after.
                    DialogResult eRespuesta = ZalvovexMessageBox.Show("Para introducir comentarios en el grid el producto debe estar en base de datos, si esta usted creándolo por primera vez primero debera Confirmar ¿Desea Confirmar ahora?",
                                "Información:",
                                ZalvovexMessageBox.ZalvovexButtons.YesNo,
                                ZalvovexMessageBox.ZalvovexIcon.Information);
                    if (eRespuesta.Equals(DialogResult.Yes))
                    {
                        if (ComprobacionErrorProviders())
                        {
                            // The creation date comes from the server clock, as in the confirm
                            // button's new-record path.
                            objZalvovexDateTimeEditorFechaCreacion.Value = VelvoRia.LogicaNegocio.FuncionesGenericas.GetFechaHoraServidor(BBDDOrathor.GetConexionPrincipal());
                            Confirmar();
                            // Confirmar absorbs its own errors, so the database is queried again
                            // to find out whether the save really happened. If the product is
                            // still absent, the record stays flagged as new.
                            bNuevoRegistro = !Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text.TrimEnd(), BBDDOrathor.GetConexionPrincipal());
                            // The empty row is created whether or not the save succeeded.
                            CrearFilaVacia();
                        }
                    }
                }
            }
            else
            {
                ZalvovexMessageBox.Show("Para anotar comentarios en el grid debe tener un producto seleccionado");
            }
        }

        /// <summary>
        /// The owner's name, address, postal code, phone and email are looked up from the customer
        /// number typed in the field. Any exception in this block clears all six fields and shows
        /// no message. For example, an empty field makes Convert.ToInt64 throw a FormatException,
        /// and all six fields are blanked.
        /// </summary>
        private void objZalvovexTextEditorPropietario_Leave(object sender, EventArgs e)
        {
            try
            {
                objZalvovexTextEditorDescripcionPropietario.Text = TeCli.NombreCompleto(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorDireccionPropietario.Text = TeCli.Direccion(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorCodigoPostalPropietario.Text = Convert.ToString(TeCli.CodigoPostal(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal()));
                // The town is looked up from the postal code just written to the text box one line
                // above, so that line must run first.
                objZalvovexTextEditorPoblacionPropietario.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexTextEditorCodigoPostalPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorTelefonoPropietario.Text = TeCli.Telefono(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
                objZalvovexTextEditorEMailPropietario.Text = TeCli.Email(Convert.ToInt64(objZalvovexTextEditorPropietario.Text), BBDDOrathor.GetConexionPrincipal());
            }
            catch (Exception)
            {
                objZalvovexTextEditorDescripcionPropietario.Text = "";
                objZalvovexTextEditorDireccionPropietario.Text = "";
                objZalvovexTextEditorCodigoPostalPropietario.Text = "";
                objZalvovexTextEditorPoblacionPropietario.Text = "";
                objZalvovexTextEditorTelefonoPropietario.Text = "";
                objZalvovexTextEditorEMailPropietario.Text = "";
            }
        }

        /// <summary>
        /// The zone description is filled from the zone code. Lookup errors are logged and shown,
        /// and the description keeps its previous text.
        /// </summary>
        private void objZalvovexTextEditorZona_Leave(object sender, EventArgs e)
        {
            try
            {
                objZalvovexTextEditorDescipcionZona.Text = Zonas.Denominacion(objZalvovexTextEditorZona.Text, BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException oEx)
            {
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// The VAT description is filled from the VAT code, with the same error handling as the
        /// zone lookup.
        /// </summary>
        private void objZalvovexTextEditorIva_Leave(object sender, EventArgs e)
        {
            try
            {
                objZalvovexTextEditorDescripcionIva.Text = Ivas.Descripcion(objZalvovexTextEditorIva.Text, BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException oEx)
            {
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion
        #region Datos del Banco

        /// <summary>
        /// The bank description is filled from the bank code.
        /// </summary>
        private void objshmTextEditorBanco_Leave(object sender, EventArgs e)
        {
            try
            {
                objZalvovexTextEditorDescripcionBanco.Text = Bancos.Descripcion(objshmTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException oEx)
            {
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Agencies are looked up by agency code together with the bank code. Changing the bank
        /// after filling in the agency does not refresh this description until the agency field is
        /// left again.
        /// </summary>
        private void objZalvovexTextEditorAgencia_Leave(object sender, EventArgs e)
        {
            try
            {
                objZalvovexTextEditorDescripcionAgencia.Text = Agencias.Descripcion(objZalvovexTextEditorAgencia.Text, objshmTextEditorBanco.Text, BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException oEx)
            {
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion
        #region Calculo Valores

        /// <summary>
        /// The price per square metre is the sale price divided by the floor area. It is skipped
        /// when the area is DBNull or zero to avoid dividing by zero. For example, a price of
        /// 150000 over 75 m² gives 2000. Leaving either the area or the price editor recomputes it.
        /// </summary>
        private void objZalvovexNumericEditorSuperficieTechoMetroCuadrado_Leave(object sender, EventArgs e)
        {
            if (objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value != DBNull.Value && Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value) != 0)
                objZalvovexCurrencyEditorRepercusionEuroPorM2.Value = objZalvovexCurrencyEditorPrecioVenta.Value / Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value);
        }

        private void objZalvovexCurrencyEditorPrecioVenta_Leave(object sender, EventArgs e)
        {
            if (objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value != DBNull.Value && Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value) != 0)
                objZalvovexCurrencyEditorRepercusionEuroPorM2.Value = objZalvovexCurrencyEditorPrecioVenta.Value / Convert.ToDecimal(objZalvovexNumericEditorSuperficieTechoMetroCuadrado.Value);
        }

        /// <summary>
        /// Leaving the base price recomputes the sale price through CalcularPrecioVenta.
        /// </summary>
        private void objZalvovexCurrencyEditorPrecioBase_Leave(object sender, EventArgs e)
        {
            CalcularPrecioVenta();
        }

        #endregion
        #region Datos del Producto

        /// <summary>
        /// The town is looked up from the numeric postal-code editor. A null or DBNull value clears
        /// the town instead of querying the database.
        /// </summary>
        private void objZalvovexTextEditorCodigoPostalProducto_Leave(object sender, EventArgs e)
        {
            try
            {
                if (objZalvovexNumericEditorCodigoPostalProducto.Value != null && objZalvovexNumericEditorCodigoPostalProducto.Value != DBNull.Value)
                    objZalvovexTextEditorPoblacionProducto.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorCodigoPostalProducto.Value), BBDDOrathor.GetConexionPrincipal());
                else
                    objZalvovexTextEditorPoblacionProducto.Text = "";
            }
            catch (BrariTorException oEx)
            {
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion
        #region Botones

        /// <summary>
        /// Attachments open when the product is stored or is a new, unsaved record. The stored
        /// check uses the untrimmed text, while the attachment call uses the trimmed code. This
        /// button opens the general file category.
        /// </summary>
        private void objZalvovexButtonFicherosAdjuntos_Click(object sender, EventArgs e)
        {
            try
            {
                if ((Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text, BBDDOrathor.GetConexionPrincipal()) || bNuevoRegistro)) // que exista el codigo del producto en la BBDD
                    FicherosAdjuntos.Productos(objZalvovexTextEditorCodigoProducto.Text.Trim(), TipoFichero.Otros);
                else
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Por favor introduzca un código de producto válido"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
            catch (BrariTorException oEx)
            {
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Same rule as the file attachments button, but it opens the image category.
        /// </summary>
        private void objZalvovexButtonImagenesAdjuntas_Click(object sender, EventArgs e)
        {
            try
            {
                if ((Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text, BBDDOrathor.GetConexionPrincipal()) || bNuevoRegistro)) // que exista el codigo del producto en la BBDD
                    FicherosAdjuntos.Productos(objZalvovexTextEditorCodigoProducto.Text.Trim(), TipoFichero.Imagen);
                else
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Por favor introduzca un código de producto válido"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
            catch (BrariTorException oEx)
            {
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// The annexed products form opens modally for the trimmed product and promotion codes. The
        /// change-permission and contracted flags are passed in so that form can apply them.
        /// </summary>
        private void objZalvovexButtonProdAnexos_Click(object sender, EventArgs e)
        {
            if (Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text, BBDDOrathor.GetConexionPrincipal()) || bNuevoRegistro) // que exista el codigo del producto en la BBDD
            {
                ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos.FormProductosAnexos FormPA = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormProductosAnexos(objZalvovexTextEditorCodigoProducto.Text.Trim(), objZalvovexTextEditorCodigoPromocion.Text.Trim(), bPermitirCambios, bContratado);
                FormPA.ShowDialog();
            }
            else
                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Por favor introduzca un código de producto válido"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
        }

        #endregion
        #endregion
        #region pestaña 2
        #region Chekeditors

        /// <summary>
        /// The Alquilado, Contratado, Inmovilizado, Escriturado, Reservado, Entregado, Atico,
        /// Duplex and Normal boxes store their state in Tag as the text S or N. The equipment boxes
        /// further down store the integers 1 and 0 instead, so any code reading Tag must expect the
        /// matching type per box.
        /// </summary>
        private void objZalvovexCheckEditorAlquilado_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorAlquilado.Checked)
                objZalvovexCheckEditorAlquilado.Tag = "S";
            else
                objZalvovexCheckEditorAlquilado.Tag = "N";
        }

        private void objZalvovexCheckEditorContratado_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorContratado.Checked)
                objZalvovexCheckEditorContratado.Tag = "S";
            else
                objZalvovexCheckEditorContratado.Tag = "N";
        }

        private void objZalvovexCheckEditorInmovilizado_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorInmovilizado.Checked)
                objZalvovexCheckEditorInmovilizado.Tag = "S";
            else
                objZalvovexCheckEditorInmovilizado.Tag = "N";
        }

        private void objZalvovexCheckEditorEscriturado_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorEscriturado.Checked)
                objZalvovexCheckEditorEscriturado.Tag = "S";
            else
                objZalvovexCheckEditorEscriturado.Tag = "N";
        }

        private void objZalvovexCheckEditorReservado_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorReservado.Checked)
                objZalvovexCheckEditorReservado.Tag = "S";
            else
                objZalvovexCheckEditorReservado.Tag = "N";
        }

        private void objZalvovexCheckEditorEntregado_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorEntregado.Checked)
                objZalvovexCheckEditorEntregado.Tag = "S";
            else
                objZalvovexCheckEditorEntregado.Tag = "N";
        }

        private void objZalvovexCheckEditorAtico_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorAtico.Checked)
                objZalvovexCheckEditorAtico.Tag = "S";
            else
                objZalvovexCheckEditorAtico.Tag = "N";
        }

        private void objZalvovexCheckEditorDuplex_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorDuplex.Checked)
                objZalvovexCheckEditorDuplex.Tag = "S";
            else
                objZalvovexCheckEditorDuplex.Tag = "N";
        }

        private void objZalvovexCheckEditorNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorNormal.Checked)
                objZalvovexCheckEditorNormal.Tag = "S";
            else
                objZalvovexCheckEditorNormal.Tag = "N";
        }

        /// <summary>
        /// Aire acondicionado, Calefaccion, PorteroAutomatico, PuertaBlindada and Ascensor keep
        /// their state in Tag as 1 or 0, boxed as int.
        /// </summary>
        private void objZalvovexCheckEditorAireAcondicionado_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorAireAcondicionado.Checked)
                objZalvovexCheckEditorAireAcondicionado.Tag = 1;
            else
                objZalvovexCheckEditorAireAcondicionado.Tag = 0;
        }

        private void objZalvovexCheckEditorCalefaccion_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorCalefaccion.Checked)
                objZalvovexCheckEditorCalefaccion.Tag = 1;
            else
                objZalvovexCheckEditorCalefaccion.Tag = 0;
        }

        private void objZalvovexCheckEditorPorteroAutomatico_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorPorteroAutomatico.Checked)
                objZalvovexCheckEditorPorteroAutomatico.Tag = 1;
            else
                objZalvovexCheckEditorPorteroAutomatico.Tag = 0;
        }

        private void objZalvovexCheckEditorPuertaBlindada_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorPuertaBlindada.Checked)
                objZalvovexCheckEditorPuertaBlindada.Tag = 1;
            else
                objZalvovexCheckEditorPuertaBlindada.Tag = 0;
        }

        private void objZalvovexCheckEditorAscensor_CheckedChanged(object sender, EventArgs e)
        {
            if (objZalvovexCheckEditorAscensor.Checked)
                objZalvovexCheckEditorAscensor.Tag = 1;
            else
                objZalvovexCheckEditorAscensor.Tag = 0;
        }
        
        #endregion
        #endregion
        #endregion

        #region Privadas
        /// <summary>
        /// Only the first characteristics grid is checked for unsaved data. When nothing is
        /// pending, the method returns None without asking. The answer is assigned to the form's
        /// own DialogResult property, which on a form shown with ShowDialog also closes it, and
        /// then returned. The CancelEventArgs argument is not read.
        /// </summary>
        private DialogResult VerificarSiHayCambiosCaracteristicas(System.ComponentModel.CancelEventArgs e)
        {
            if (!objZalvovexGridSoloClassCaracateristicas1.IsDatosGuardadosEnBaseDatos()) // comprobamos si el grid de características tiene datos pendientes de guardar en base de datos
            {
                DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(Text.ToLower()),
                                                  ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
            }
            return System.Windows.Forms.DialogResult.None;
        }

        /// <summary>
        /// The header and both characteristics grids are saved only after validation passes, and
        /// then the dependent fields are refreshed. Errors are logged and shown but not rethrown,
        /// so callers cannot tell whether the save succeeded without querying the database again.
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
                catch (BrariTorException oEx)
                {
                    Log.LogException(oEx);
                    LogicaNegocio.MensajeErrorEstandar(oEx);
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                    LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
        }

        /// <summary>
        /// This method neither validates nor catches errors. The caller must run
        /// ComprobacionErrorProviders first, as the confirm button does, and any exception goes up
        /// to that caller. It refreshes the product characteristics, while the caller separately
        /// refreshes the external fields.
        /// </summary>
        private void ConfirmarCambios()
        {
            objClassCabecera.Confirmar();
            objZalvovexGridSoloClassCaracateristicas1.Confirmar();
            objZalvovexGridSoloClassCaracateristicas2.Confirmar();
            ActualizarCaracteristicasProducto();
        }

        /// <summary>
        /// The grid wrapper adds the empty row, and the row is then stamped with the untrimmed
        /// product code. This relies on the new row being the grid's active row, so ActiveRow must
        /// not be null at that point.
        /// </summary>
        private void CrearFilaVacia()
        {
            try
            {
                objZalvovexGridClassComentarios.CrearFilaVacia();
                objZalvovexWinGridComentarios.ActiveRow.Cells["ProdCod"].Value = objZalvovexTextEditorCodigoProducto.Text;
            }
            catch (BrariTorException oEx)
            {
                Log.LogException(oEx);
                LogicaNegocio.MensajeErrorEstandar(oEx);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        #endregion
    }
}
