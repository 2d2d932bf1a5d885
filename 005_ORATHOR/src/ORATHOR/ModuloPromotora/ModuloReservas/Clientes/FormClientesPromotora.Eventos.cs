/*
 * Event handlers and public entry points for a client-editing form. Four place and postal-code
 * fields each fill a trio of controls (code text, description, numeric code) through the CPostale
 * helpers or a Busquedas lookup. The navigation and header buttons drive the record object
 * objClassCabecera, usually in the order confirm, move, ActualizarCamposExternos, then
 * LimpiarControlError. Navigation first asks VerificarSiHayCambios about pending edits. setEmpresa
 * prefills a new record from company data, and Load and FormClosed use the bCerrarFormulario flag
 * and a reference kept by ModuloPromotora.Clientes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;
using Zalvovex.Interfaces;

using ORATHOR.LogicaDeNegocio;
using ORATHOR.Comunicacion;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;

namespace ORATHOR.ModuloPromotora.ModuloReservas.Clientes
{
    public partial class FormClientesPromotora : Form, IScreenId
    {
        #region Boton Busqueda de empleados y Apoderados

        #region Apoderados
        /// <summary>
        /// Fills the second expedition-place trio from the first row of an unfiltered
        /// Busquedas.CodigosPostales lookup: column 0 goes to the text editor, column 1 to the
        /// description and column 2 to the numeric editor. An empty table leaves all three fields
        /// as they were.
        /// </summary>
        private void objZalvovexButtonBuscarLugarApoderado_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable Dtb = Busquedas.CodigosPostales();
                if (Dtb.Rows.Count > 0)
                {
                    objZalvovexTextEditorLugarExpedicion2.Text = Convert.ToString(Dtb.Rows[0][0]).Trim();
                    objZalvovexTextEditorLugarExpedicionDescripcion2.Text = Convert.ToString(Dtb.Rows[0][1]).Trim();
                    objZalvovexNumericEditorLugarExpedicion2.Text = Convert.ToString(Dtb.Rows[0][2]).Trim();
                }
            }
            catch (BrariTorException exception)
            {
                // Both catches log the exception and show the standard error message. The
                // BrariTorException clause must stay ahead of the general one, because C# rejects
                // a catch clause that an earlier clause already covers.
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
        }
        #endregion

        #region LugarExpedicion

        /// <summary>
        /// Resolves typed place text when focus leaves the field, with three outcomes. Empty or
        /// unknown text clears only the description. More than one matching record takes the first
        /// row of a filtered lookup. Otherwise the code and description come from CPostale
        /// directly. The three Leave handlers below repeat this logic on other control trios.
        /// </summary>
        private void objZalvovexTextEditorLugarExpedicion_Leave(object sender, EventArgs e)
        {
            string sTexto = objZalvovexTextEditorLugarExpedicion.Text;

            // Only an exactly empty string counts as empty here; whitespace-only text still goes
            // through the database checks.
            if (!sTexto.ToString().Equals(""))
            {
                // When the place is unknown, the text and numeric editors keep their current
                // values and only the description is cleared.
                if (CPostale.ExistePoblacion(sTexto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    // With more than one match, the first row of the filtered lookup overwrites
                    // the text the user typed as well as the other two fields.
                    if (CPostale.VerificaRegistros(sTexto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        System.Data.DataTable Dtb = Busquedas.CodigosPostales(sTexto);
                        if (Dtb.Rows.Count > 0)
                        {
                            objZalvovexTextEditorLugarExpedicion.Text = Convert.ToString(Dtb.Rows[0][0]).Trim();
                            objZalvovexTextEditorExpedicionDescripcion.Text = Convert.ToString(Dtb.Rows[0][1]).Trim();
                            objZalvovexNumericEditorLugarExpedicion.Text = Convert.ToString(Dtb.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {
                        // Order matters: the next line converts the numeric editor text written
                        // here to Int64 to look up the description. Convert.ToInt64 throws on
                        // non-numeric text, and this handler has no try/catch.
                        objZalvovexNumericEditorLugarExpedicion.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorLugarExpedicion.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));
                        objZalvovexTextEditorExpedicionDescripcion.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorLugarExpedicion.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else
                {
                    objZalvovexTextEditorExpedicionDescripcion.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexTextEditorExpedicionDescripcion.Text = string.Empty;
            }
        }

        #endregion

        #region Postal

        /// <summary>
        /// Same resolution as the expedition-place handler, applied to the main postal code field,
        /// its description and the numeric postal editor.
        /// </summary>
        private void objZalvovexTextEditorCodigoPostal_Leave(object sender, EventArgs e)
        {
            string sTexto = objZalvovexTextEditorCodigoPostal.Text;

            if (!sTexto.ToString().Equals(""))
            {
                if (CPostale.ExistePoblacion(sTexto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    if (CPostale.VerificaRegistros(sTexto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        System.Data.DataTable Dtb = Busquedas.CodigosPostales(sTexto);
                        if (Dtb.Rows.Count > 0)
                        {
                            objZalvovexTextEditorCodigoPostal.Text = Convert.ToString(Dtb.Rows[0][0]).Trim();
                            objZalvovexTextEditorDescripcionPostal.Text = Convert.ToString(Dtb.Rows[0][1]).Trim();
                            objZalvovexNumericEditorPostal.Text = Convert.ToString(Dtb.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {
                        objZalvovexNumericEditorPostal.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorCodigoPostal.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));
                        objZalvovexTextEditorDescripcionPostal.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostal.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else
                {
                    objZalvovexTextEditorDescripcionPostal.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexTextEditorDescripcionPostal.Text = string.Empty;
            }
        }

        #endregion

        #region LugarExpedicion2

        /// <summary>
        /// Same resolution for the second expedition place, the trio that the search button above
        /// also fills.
        /// </summary>
        private void objZalvovexTextEditorLugarExpedicion2_Leave(object sender, EventArgs e)
        {
            string sTexto = objZalvovexTextEditorLugarExpedicion2.Text;

            if (!sTexto.ToString().Equals(""))
            {
                if (CPostale.ExistePoblacion(sTexto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    if (CPostale.VerificaRegistros(sTexto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        System.Data.DataTable Dtb = Busquedas.CodigosPostales(sTexto);
                        if (Dtb.Rows.Count > 0)
                        {
                            objZalvovexTextEditorLugarExpedicion2.Text = Convert.ToString(Dtb.Rows[0][0]).Trim();
                            objZalvovexTextEditorLugarExpedicionDescripcion2.Text = Convert.ToString(Dtb.Rows[0][1]).Trim();
                            objZalvovexNumericEditorLugarExpedicion2.Text = Convert.ToString(Dtb.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {
                        objZalvovexNumericEditorLugarExpedicion2.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorLugarExpedicion2.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));
                        objZalvovexTextEditorLugarExpedicionDescripcion2.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorLugarExpedicion2.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else
                {
                    objZalvovexTextEditorLugarExpedicionDescripcion2.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexTextEditorLugarExpedicionDescripcion2.Text = string.Empty;
            }
        }

        #endregion

        #region Postal2

        /// <summary>
        /// Same resolution for the second postal code field, its description and its numeric
        /// editor.
        /// </summary>
        private void objZalvovexTextEditorCodPostal2_Leave(object sender, EventArgs e)
        {
            string sTexto = objZalvovexTextEditorCodPostal2.Text;

            if (!sTexto.ToString().Equals(""))
            {
                if (CPostale.ExistePoblacion(sTexto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    if (CPostale.VerificaRegistros(sTexto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        System.Data.DataTable Dtb = Busquedas.CodigosPostales(sTexto);
                        if (Dtb.Rows.Count > 0)
                        {
                            objZalvovexTextEditorCodPostal2.Text = Convert.ToString(Dtb.Rows[0][0]).Trim();
                            objZalvovexTextEditorDescripcionCodPostal2.Text = Convert.ToString(Dtb.Rows[0][1]).Trim();
                            objZalvovexNumericEditorCodigoPostal2.Text = Convert.ToString(Dtb.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {
                        objZalvovexNumericEditorCodigoPostal2.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorCodPostal2.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()));
                        objZalvovexTextEditorDescripcionCodPostal2.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorCodigoPostal2.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else
                {
                    objZalvovexTextEditorDescripcionCodPostal2.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexTextEditorDescripcionCodPostal2.Text = string.Empty;
            }
        }

        #endregion
        #endregion

        #region Load y Close
        /// <summary>
        /// When bCerrarFormulario is set, the form is hidden and Load throws a plain Exception with
        /// no message; otherwise the form is made visible.
        /// </summary>
        private void FormClientesPromotora_Load(object sender, EventArgs e)
        {
            if (bCerrarFormulario)
            {
                this.Visible = false;
                throw new Exception();
            }
            else
            {
                this.Visible = true;
            }
        }

        /// <summary>
        /// On close, releases the reference kept by ModuloPromotora.Clientes under this form's
        /// Name.
        /// </summary>
        private void FormClientesPromotora_FormClosed(object sender, FormClosedEventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPromotora.Clientes.liberarReferencia(this.Name);
        }
        #endregion

        #region Eventos Botones Navegadores
        /// <summary>
        /// All four navigation handlers follow one pattern and differ only in the move call. If
        /// VerificarSiHayCambios returns Yes, the edits are confirmed and the move happens only
        /// when comprobacionesErrorProvider passes; a failed check leaves the form on the current
        /// record. No or None clears the error marks first and moves without saving. Any other
        /// result, such as Cancel, does nothing.
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, EventArgs e)
        {
            DialogResult Retorna;
            // A fresh CancelEventArgs is passed, and its Cancel flag is not read afterwards; only
            // the returned DialogResult decides the branch.
            Retorna = VerificarSiHayCambios(new CancelEventArgs());
            if (Retorna == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.PrimerRegistro();
                    this.ActualizarCamposExternos();
                    LimpiarControlError();
                }
            }
            else if (Retorna == DialogResult.No || Retorna == DialogResult.None)
            {
                LimpiarControlError();
                objClassCabecera.PrimerRegistro();
                this.ActualizarCamposExternos();
            }
        }

        /// <summary>
        /// Same flow as the first-record button, but it moves to the previous record with Anterior.
        /// </summary>
        private void objZalvovexButtonAtras_Click(object sender, EventArgs e)
        {
            DialogResult Retorna;
            Retorna = VerificarSiHayCambios(new CancelEventArgs());
            if (Retorna == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Anterior();
                    this.ActualizarCamposExternos();
                    LimpiarControlError();
                }
            }
            else if (Retorna == DialogResult.No || Retorna == DialogResult.None)
            {
                LimpiarControlError();
                objClassCabecera.Anterior();
                this.ActualizarCamposExternos();
            }
        }

        /// <summary>
        /// Same flow as the first-record button, but it moves to the next record with Siguiente.
        /// </summary>
        private void objZalvovexButtonAdelante_Click(object sender, EventArgs e)
        {
            DialogResult Retorna;
            Retorna = VerificarSiHayCambios(new CancelEventArgs());
            if (Retorna == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Siguiente();
                    this.ActualizarCamposExternos();
                    LimpiarControlError();
                }
            }
            else if (Retorna == DialogResult.No || Retorna == DialogResult.None)
            {
                LimpiarControlError();
                objClassCabecera.Siguiente();
                this.ActualizarCamposExternos();
            }
        }

        /// <summary>
        /// Same flow as the first-record button, but it moves to the last record with
        /// UltimoRegistro.
        /// </summary>
        private void objZalvovexButtonUltimo_Click(object sender, EventArgs e)
        {
            DialogResult Retorna;
            Retorna = VerificarSiHayCambios(new CancelEventArgs());
            if (Retorna == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.UltimoRegistro();
                    this.ActualizarCamposExternos();
                    LimpiarControlError();
                }
            }
            else if (Retorna == DialogResult.No || Retorna == DialogResult.None)
            {
                LimpiarControlError();
                objClassCabecera.UltimoRegistro();
                this.ActualizarCamposExternos();
            }
        }
        #endregion

        #region Eventos Botones Cabecera Clientes
        private void objZalvovexTextEditorCodigoCliente_Leave(object sender, EventArgs e)
        {
            // Leaving the client code field runs CodigoClienteSeleccionado; assigning Text from
            // code does not raise Leave, so this runs only on a real focus change.
            CodigoClienteSeleccionado();
        }

        private void objZalvovexButtonNuevoCliente_Click(object sender, EventArgs e)
        {
            // The new record is created before the external fields are cleared, so the cleared
            // state is what remains on screen.
            NuevoRegistro();
            LimpiarCamposExternos();
        }

        /// <summary>
        /// Runs only when comprobacionesErrorProvider passes. It first confirms the header record,
        /// then writes the two particular phone numbers for the client code in a separate
        /// transaction on the main connection.
        /// </summary>
        private void objZalvovexButtonConfirmarCliente_Click(object sender, EventArgs e)
        {
            if (comprobacionesErrorProvider())
            {
                objClassCabecera.Confirmar();
                this.ActualizarCamposExternos();
                LimpiarControlError();

                BBDD bbdd = BBDDOrathor.GetConexionPrincipal();

                try
                {
                    // The transaction starts before the existence check, so the check and the
                    // following update or insert use the same transaction.
                    bbdd.beginTransaction();

                    //se miran si existe el dato
                    if (TeCli.ExisteDniNif(objZalvovexTextEditorCodigoCliente.Text.Trim(), bbdd))
                    {
                        // An existing code gets an update and a new code gets an insert, so one
                        // button covers both cases.
                        TeCli.UpdateClientes(objZalvovexTextEditorCodigoCliente.Text.Trim(), objshmTextEditorTlfParticular.Text.Trim(), objZalvovexTextEditorTfnParticular2.Text.Trim(), bbdd);
                    }
                    else
                    {
                        TeCli.InsertClientes(objZalvovexTextEditorCodigoCliente.Text.Trim(), objshmTextEditorTlfParticular.Text.Trim(), objZalvovexTextEditorTfnParticular2.Text.Trim(), bbdd);
                    }

                    bbdd.commitTransaction();
                }
                catch (Exception ex)
                {
                    // The rollback undoes only the TeCli writes; the objClassCabecera.Confirmar
                    // call above ran outside this transaction and stays in effect. The error is
                    // then shown in a FormException dialog.
                    bbdd.rollbackTransaction();
                    FormException frm = new FormException(ex);
                    frm.ShowDialog();
                }
            }
        }

        private void objZalvovexButtonRefrescarCliente_Click(object sender, EventArgs e)
        {
            // With an empty client code, the handler moves to the last record, selects the first
            // tab and resets bCliente. Otherwise it reloads the current record by its key.
            if (objZalvovexTextEditorCodigoCliente.Text.Equals(""))
            {
                objClassCabecera.UltimoRegistro();
                this.ActualizarCamposExternos();
                LimpiarControlError();

                objZalvovexTabControlClientes.Tabs[0].Selected = true;
                bCliente = false;
            }
            else
            {
                objClassCabecera.RefrescarPorClave();
                this.ActualizarCamposExternos();
                LimpiarControlError();
            }
        }

        /// <summary>
        /// Copies only the code and full name from the first result row. Because setting Text
        /// raises no Leave event, CodigoClienteSeleccionado is not called here. An empty result
        /// changes nothing.
        /// </summary>
        private void objZalvovexButtonBuscarCliente_Click(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataTable Dtb = Busquedas.Clientes();
                if (Dtb.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoCliente.Text = Convert.ToString(Dtb.Rows[0][0]).Trim();
                    objZalvovexTextEditorNombreCompleto.Text = Convert.ToString(Dtb.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
            catch (Exception exception)
            {
                Log.LogException(exception);
                LogicaNegocio.MensajeErrorEstandar(exception);
            }
        }

        private void objZalvovexButtonEliminarCliente_Click(object sender, EventArgs e)
        {
            // Deletes through objClassCabecera with no VerificarSiHayCambios call or validation
            // beforehand, then refreshes the external fields and clears the error marks.
            objClassCabecera.Borrar();
            this.ActualizarCamposExternos();
            LimpiarControlError();
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Appends the screen id built from "08" and "0800017" to the caption; each call appends it
        /// again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId Nuevo = new ScreenId("08", "0800017");
            this.Text = this.Text + Nuevo.ToString();
        }

        /// <summary>
        /// Starts a new record and prefills it from company data: cif becomes the client code and
        /// Tipo is set to "C". Longer inputs are cut to the first N characters: company to 50,
        /// address to 40, work and mobile phone to 15. For example, a 60-character company name
        /// keeps its first 50. A null string argument throws on its Length or Split call.
        /// </summary>
        public void setEmpresa(String cif, String empresa, String perContacto, String direccion, String telefono, String movil, int codPostal, DateTime fechaContacto)
        {
            NuevoRegistro();
            objZalvovexTextEditorCodigoCliente.Text = cif;
            objZalvovexComboEditorTipo.Value = "C";
            if (empresa.Length > 50)
            {
                objZalvovexTextEditorEmpresa.Text = empresa.Substring(0, 50);
            }
            else
            {
                objZalvovexTextEditorEmpresa.Text = empresa;
            }
            // Splits on single spaces: "Ana Ruiz Gil" gives Nombre "Ana", Apellido1 "Ruiz" and
            // Apellido2 "Gil". Words after the third are dropped. A double space produces an empty
            // entry, so "Ana  Ruiz" leaves Apellido1 empty and puts "Ruiz" in Apellido2.
            String[] lista = perContacto.Split(' ');
            objZalvovexTextEditorNombre.Text = string.Empty;
            objZalvovexTextEditorApellido1.Text = string.Empty;
            objZalvovexTextEditorApellido2.Text = string.Empty;
            // Split always returns at least one element, so this check always passes; an empty
            // perContacto gives an empty Nombre.
            if (lista.Length > 0)
            {
                objZalvovexTextEditorNombre.Text = lista[0];
            }
            if (lista.Length > 1)
            {
                objZalvovexTextEditorApellido1.Text = lista[1];
            }
            if (lista.Length > 2)
            {
                objZalvovexTextEditorApellido2.Text = lista[2];
            }
            if (direccion.Length > 40)
            {
                objZalvovexTextEditorDomicilio.Text = direccion.Substring(0, 40);
            }
            else
            {
                objZalvovexTextEditorDomicilio.Text = direccion;
            }
            if (telefono.Length > 15)
            {
                objZalvovexTextEditorTfnTrabajo.Text = telefono.Substring(0, 15);
            }
            else
            {
                objZalvovexTextEditorTfnTrabajo.Text = telefono;
            }
            if (movil.Length > 15)
            {
                objshmTextEditorTlfParticular.Text = movil.Substring(0, 15);
            }
            else
            {
                objshmTextEditorTlfParticular.Text = movil;
            }
            // Only the numeric postal value is set here; the postal code text and its description
            // are not filled by this method.
            objZalvovexNumericEditorPostal.Value = codPostal;
            objZalvovexDateTimeEditorFechaContrato.Value = fechaContacto;
            // The full name is cleared rather than built from the name parts set above.
            objZalvovexTextEditorNombreCompleto.Text = String.Empty;
        }
        #endregion

        /// <summary>
        /// Disposes the form's components container, when it exists, before the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
