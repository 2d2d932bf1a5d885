/*
 * Event handlers and key commands for a supplier edit form. Leaving header fields looks up
 * retention-by-province, VAT type, payment method and domiciliation in the core and fills in their
 * descriptions. Postal code changes resolve the entered code to a record id, and open a picker
 * when the code matches several records. After a grid cell is edited, the handlers check the new
 * value against the core and attach field errors to the bound row object. F5 restarts the grid
 * managers and rereads the supplier; F2 confirms it. The flags activarEvento,
 * activarEventoApoderado and activarEventoInicioCta each let one ValueChanged event pass without
 * running its handler.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using WelriTor;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Terceros;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.WinForms.Util;
using Interfaces = Zalvovex.Interfaces;


namespace VelvoRia.WinForms.Terceros
{
	/// <summary>
	/// Summary description for ProveedoresBoundForm.
	/// </summary>
	public partial class ProveedoresBoundForm : FormKey, IScreenId
	{
        #region Control

        private void objZalvovexTextEditor_ProvinciaRetencion_Leave(object sender, System.EventArgs e)
        {
            // Both error marks are cleared on every leave, so a mark set on an earlier visit never
            // outlives a corrected value.
            errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "");
            errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "");

            if (objZalvovexTextEditor_ProvinciaRetencion.Text != string.Empty)
            {
                // A province makes no sense without a retention code. The province text is wiped
                // and the method returns before any lookup, so the fields filled from an earlier
                // lookup stay as they were.
                if (objZalvovexTextEditor_CodigoRetencion.Text.Trim().Equals(""))
                {
                    errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "Debe introducir un código de retención");
                    objZalvovexTextEditor_ProvinciaRetencion.Text = string.Empty;
                    return;
                }

                // The province is resolved first because the existence check needs its REGICOD,
                // not the typed text.
                Provincia objProvincia = getCore().readProvincia(objZalvovexTextEditor_ProvinciaRetencion.Text);

                if (objProvincia != null)
                {
                    //Validar si existe para esa retención y esa provincia
                    Boolean ok = getCore().existsRetencionProvincia(objZalvovexTextEditor_CodigoRetencion.Text, objProvincia.REGICOD, 0);
                    if (!ok)
                    {
                        errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "El código de provincia retención no existe o no se ha ingresado correctamente");
                    }
                }
                else
                {
                    errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "El código de provincia no existe");
                }
            }
            // This block runs only when no province error was set just above. After a failed check
            // the description and percentage keep whatever they held. An empty province text
            // passes through to the else branch, so blanking the province resets the id,
            // description and IRPF percentage to zero.
            if (errorProviderCuentas.GetError(objZalvovexTextEditor_ProvinciaRetencion) == "")
            {
                if (!objZalvovexTextEditor_CodigoRetencion.Text.Trim().Equals("") && objZalvovexTextEditor_ProvinciaRetencion.Text.Trim() != "") 
                {
                    Provincia objProvincia = getCore().readProvincia(objZalvovexTextEditor_ProvinciaRetencion.Text);
                    Retencion objRetencion = getCore().readRetencion(objZalvovexTextEditor_CodigoRetencion.Text);
                    
                    RetencionProvincia objRetencionProvincia = null;
                    if (objProvincia != null)
                    {
                        // The retention-province pair is what supplies the percentage. A province
                        // that exists but is not linked to this retention falls to the zeroing
                        // branch below.
                        objRetencionProvincia = getCore().readRetencionProvincia(objRetencion.CodRetencion, objProvincia.REGICOD);
                    }                    
                    if (objRetencionProvincia != null)
                    {
                        // The editor's value is replaced by the province's REGICOD, which
                        // normalises whatever text was typed to the stored code.
                        objZalvovexTextEditor_ProvinciaRetencion.Value = objProvincia.REGICOD;
                        objZalvovexTextEditor_DescripcionProvincia.Text = objProvincia.REGIDEN ;
                        objZalvovexTextEditor_RetIrpf.Value = objRetencionProvincia.Porcentaje;
                    }
                    else 
                    {
                        objZalvovexTextEditor_ProvinciaRetencion.Value = 0;
                        objZalvovexTextEditor_DescripcionProvincia.Text = string.Empty;
                        objZalvovexTextEditor_RetIrpf.Value = 0;
                    }                  
                }
                else 
                {
                    objZalvovexTextEditor_ProvinciaRetencion.Value = 0;
                    objZalvovexTextEditor_DescripcionProvincia.Text = string.Empty;
                    objZalvovexTextEditor_RetIrpf.Value = 0;
                }
            }       

        }

        private void objZalvovexTextEditor_TipoIva_Leave(object sender, System.EventArgs e)
        {
            // The description follows the lookup result. An unknown or blank code clears it
            // instead of keeping a stale one.
            TipoIva objTipoIva = getCore().readTipoIva(objZalvovexTextEditor_TipoIva.Text);

            if (objTipoIva != null)
            {
                //Actualizo los campos
                objZalvovexTextEditor_DescripcionIva.Text = objTipoIva.Descripcion;
            }
            else 
            {
                objZalvovexTextEditor_DescripcionIva.Text = string.Empty;
           }

        }

        private void objZalvovexTextEditor_FormaPago_Leave(object sender, System.EventArgs e)
        {
            // Same pattern as the VAT type: a matching payment method shows its description,
            // anything else empties it.
            FormaDePago objFormaPago = getCore().readFormaDePago(objZalvovexTextEditor_FormaPago.Text);

            if (objFormaPago != null)
            {
                //Actualizo los campos
                objZalvovexTextEditorDescripcionPago.Text = objFormaPago.Descripcion;
            }
            else 
            {
                objZalvovexTextEditorDescripcionPago.Text = string.Empty;
            }

        }

        private void objZalvovexTextEditor_Domiciliacion_Leave(object sender, System.EventArgs e)
        {
            // The handler uses the sender rather than a named field, so it can serve any editor
            // wired to it. Blank text skips loadDomiciliacion and leaves the current data
            // untouched.
            if (!((ZalvovexTextEditor)sender).Text.Equals(string.Empty))
            {
                loadDomiciliacion((ZalvovexTextEditor)sender);
            }
        }

        private void objZalvovexTextEditorCodigoPostal_Leave(object sender, System.EventArgs e)
        {
            
        }

        private void objZalvovexTextEditorPostalApoderado_Leave(object sender, System.EventArgs e)
        {
        }

        private void objZalvovexTextEditor_CodigoRetencion_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            // Entering edit mode removes the error mark so the user is not shown an old message
            // while typing a new code.
            errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "");
        }

        private void objZalvovexTextEditor_ProvinciaRetencion_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "");
        }
    
        private void objZalvovexTextEditorCodigoPostal_ValueChanged(object sender, EventArgs e)
        {
            // When activarEvento is false, exactly one change is swallowed and the flag is set
            // back to true. Code that sets the postal text itself can clear the flag first to
            // avoid triggering a lookup or a dialog.
            if (!activarEvento)
            {
                activarEvento = true;
                return;
            }

            string texto = objZalvovexTextEditorCodigoPostal.Text.Trim();

            if (!texto.ToString().Equals(""))
            {
                CodigoPostal objCodPostal = getCore().readCodigoPostal(texto);
                if (objCodPostal != null)
                {
                    // A postal code shared by more than one record cannot be resolved
                    // automatically. With a count of 2, for example, the search form opens
                    // filtered on the text, and only an OK result changes the stored id. A cancel
                    // keeps the previous id.
                    if (getCore().getCodigoPostalCount(texto) > 1)
                    {
                        using (CodigoPostalSearchBoundForm frm = new CodigoPostalSearchBoundForm(texto))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                CodigoPostal objCodigoPostal = (CodigoPostal)frm.getSelectedObject();

                                objZalvovexNumericEditor_CodigoPostal.Value = objCodigoPostal.Id;
                            }
                        }
                    }
                    else
                    {
                        objZalvovexNumericEditor_CodigoPostal.Value = objCodPostal.Id;
                    }
                }
                else
                {
                    // An unknown or empty code stores id 0 as the "no postal code" value.
                    objZalvovexNumericEditor_CodigoPostal.Value = 0;
                }
            }
            else
            {
                objZalvovexNumericEditor_CodigoPostal.Value = 0;
            }

            // ActualizarCodigoPostal runs on every path past the flag check, including when the
            // dialog was cancelled.
            ActualizarCodigoPostal();            
        }

        private void objZalvovexTextEditorPostalApoderado_ValueChanged(object sender, EventArgs e)
        {
            // Same one-shot suppression as the main postal code, but through its own flag, so the
            // two editors do not interfere.
            if (!activarEventoApoderado)
            {
                activarEventoApoderado = true;
                return;
            }

            string texto = objZalvovexTextEditorPostalApoderado.Text.Trim();

            if (!texto.ToString().Equals(""))
            {
                CodigoPostal objCodPostal = getCore().readCodigoPostal(texto);
                if (objCodPostal != null)
                {
                    if (getCore().getCodigoPostalCount(texto) > 1)
                    {
                        using (CodigoPostalSearchBoundForm frm = new CodigoPostalSearchBoundForm(texto))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                CodigoPostal objCodigoPostal = (CodigoPostal)frm.getSelectedObject();
                                // Unlike the main postal code, the picked record also rewrites the
                                // postal text and the town, and a null selection changes nothing.
                                if (objCodigoPostal != null)
                                {
                                    objZalvovexTextEditorPostalApoderado.Text = objCodigoPostal.CodPos;
                                    objZalvovexTextEditor_PoblacionApoderado.Text = objCodigoPostal.Poblacion;
                                    objZalvovexNumericEditor_PostalApoderado.Value = objCodigoPostal.Id;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a single match the typed text is kept, and only the id and the town
                        // come from the record.
                        objZalvovexNumericEditor_PostalApoderado.Value = objCodPostal.Id;
                        objZalvovexTextEditor_PoblacionApoderado.Text = objCodPostal.Poblacion;
                    }
                }
                else
                {
                    objZalvovexNumericEditor_PostalApoderado.Value = 0;
                    objZalvovexTextEditor_PoblacionApoderado.Text = string.Empty;
                }
            }
            else
            {
                objZalvovexNumericEditor_PostalApoderado.Value = 0;
                objZalvovexTextEditor_PoblacionApoderado.Text = string.Empty;
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Refresh: each grid manager is restarted, error marks are cleared, and the supplier is
        /// reread from the core by its code before the header is reloaded. Any exception is shown
        /// as a warning, and the method reports true whether or not the reload succeeded.
        /// </summary>
        protected override bool F5()
        {
            try
            {
                objZalvovexUltraGridManagerContacto.Start();
                objZalvovexUltraGridManagerCuenta.Start();
                objZalvovexUltraGridManagerFinanciero.Start();
                objZalvovexUltraGridManagerDomiciliacion.Start();
                objZalvovexUltraGridManagerDelegacion.Start();
                objZalvovexUltraGridManagerSRI.Start();
                LimpiarErrorProviders();
                
                // With no supplier loaded there is nothing to reread, but the external fields are
                // still updated.
                if (objProveedor != null)
                {                
                    //Releo el proveedor
                    objProveedor = getCore().readProveedorOrathor(objProveedor.Codigo);
                    CargarDatosCabezal();
                }

                ActualizarCamposExternos();

            }
            catch (Exception e)
            {
                ZalvovexMessageBox.Show(e.Message, "Aviso", Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
  
            return true;
        }


        /// <summary>
        /// Confirm key: Confirmar does the work, and a failure is shown to the user rather than
        /// propagated. The result is true in both cases.
        /// </summary>
        protected override bool F2()
        {
            try
            {
                Confirmar();
            }
            catch (Exception e)
            {
                ZalvovexMessageBox.Show(e.Message, "Aviso", Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);                
            }

            return true;
        }

        #endregion

        private void objZalvovexCheckEditorProveedorCual_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag carries the flag as "S" or "N" alongside Checked. Unchecking also locks the
            // type field and its search button and empties the type code and description, so no
            // type stays attached to a supplier without the flag.
            if (objZalvovexCheckEditorProveedorCual.Checked)
            {
                objZalvovexCheckEditorProveedorCual.Tag = "S";
                objZalvovexTextEditorTipoCual.ReadOnly = false;
                objZalvovexButtonBuscarTipoCual.Enabled = true;
            }
            else
            {
                objZalvovexCheckEditorProveedorCual.Tag = "N";
                objZalvovexTextEditorTipoCual.ReadOnly = true;
                objZalvovexButtonBuscarTipoCual.Enabled = false;                
                objZalvovexTextEditorTipoCual.Text = string.Empty;
                objZalvovexTextEditorDescripcionTipoCual.Text = string.Empty;
            }
        }

        /// <summary>
        /// The buttons below route to the same methods as the keys, so clicking and pressing F5, F2
        /// or Escape behave identically.
        /// </summary>
        private void objZalvovexButton_GenerarCuentas_Click(object sender, System.EventArgs e)
        {
            generarCuentas();
        }

        private void objZalvovexButtonRefrescarProveedor_Click(object sender, EventArgs e)
        {
            F5();
        }

        private void objZalvovexButtonConfirmarProveedor_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objZalvovexButtonCerrar_Click(object sender, EventArgs e)
        {
            Escape();
        }

        private void objZalvovexUltraGridManagerCuenta_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            // Rows whose bound object is marked Deleted are hidden, so they drop out of view while
            // staying in the rows collection.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objRow in objZalvovexWinGridDomiciliacionBancaria.Rows)
            {
                if (((BusinessObject)objRow.ListObject).PersistenceState == PersistenceStateEnum.Deleted)
                {
                    objRow.Hidden = true;
                }
            }
        }

        private void objZalvovexUltraGridManagerDomiciliacion_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            // Same hiding of Deleted rows, applied to the rows of objZalvovexWinGridCuentas.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objRow in objZalvovexWinGridCuentas.Rows)
            {
                if (((BusinessObject)objRow.ListObject).PersistenceState == PersistenceStateEnum.Deleted)
                {
                    objRow.Hidden = true;
                }
            }
        }

        private void objZalvovexWinGridCuentas_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                ProveedorCuenta  objProveedorCuenta = (ProveedorCuenta)objZalvovexWinGridCuentas.ActiveRow.ListObject;

                // Each check runs only when its column is the active cell and the cell text is not
                // blank. Only the field just edited is validated, and an empty value is left for
                // other validation. A failure becomes an external error on the row object rather
                // than a message box.
                if (objZalvovexWinGridCuentas.ActiveRow != null && 
                    objZalvovexWinGridCuentas.ActiveRow.Cells["CodEmpresa"] != null && 
                    objZalvovexWinGridCuentas.ActiveRow.Cells["CodEmpresa"].IsActiveCell &&
                    objZalvovexWinGridCuentas.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsEmpresaOrathor(objProveedorCuenta.CodEmpresa))
                    {
                        objProveedorCuenta.AddExternalError("CodEmpresa", "Codigo de empresa invalido");
                    }
                }

                // The VAT column is checked against the core's VAT types in the same way as the
                // company code.
                if (objZalvovexWinGridCuentas.ActiveRow != null &&
                   objZalvovexWinGridCuentas.ActiveRow.Cells["IVAEmpresa"] != null &&
                   objZalvovexWinGridCuentas.ActiveRow.Cells["IVAEmpresa"].IsActiveCell &&
                   objZalvovexWinGridCuentas.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsTipoIva(objProveedorCuenta.IVAEmpresa))
                    {
                        objProveedorCuenta.AddExternalError("IVAEmpresa", "Tipo de iva invalido");
                    }
                }
            }
            catch (Exception ex)
            {
                FormException ex2 = new Zalvovex.WinForms.Util.FormException(ex);
                ex2.Show();
            }

        }

        private void objZalvovexWinGridDomiciliacionBancaria_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                ProveedorCuenta objProveedorCuenta = (ProveedorCuenta)objZalvovexWinGridDomiciliacionBancaria.ActiveRow.ListObject;

                // The domiciliation grid binds ProveedorCuenta rows too, and applies the same
                // company check as the accounts grid.
                if (objZalvovexWinGridDomiciliacionBancaria.ActiveRow != null &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["CodEmpresa"] != null &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["CodEmpresa"].IsActiveCell &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsEmpresaOrathor(objProveedorCuenta.CodEmpresa))
                    {
                        objProveedorCuenta.AddExternalError("CodEmpresa", "Codigo de empresa invalido");
                    }
                }

                if (objZalvovexWinGridDomiciliacionBancaria.ActiveRow != null &&
                   objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Banco"] != null &&
                   objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Banco"].IsActiveCell &&
                   objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsBanco(objProveedorCuenta.Banco))
                    {
                        objProveedorCuenta.AddExternalError("Banco", "Código de banco invalido");
                    }
                }

                if (objZalvovexWinGridDomiciliacionBancaria.ActiveRow != null &&
                   objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Agencia"] != null &&
                   objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Agencia"].IsActiveCell &&
                   objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text.Trim() != string.Empty)
                {
                    // A branch is only valid within a bank, so the branch check passes the row's
                    // Banco together with Agencia.
                    if (!getCore().existsAgencia(objProveedorCuenta.Banco, objProveedorCuenta.Agencia))
                    {
                        objProveedorCuenta.AddExternalError("Agencia", "Código de agencia invalido");
                    }
                }

                // The IBAN is validated only when the account number was just edited and every
                // other part is filled in: country, IBAN check digits, bank, branch and control
                // digit. A half-entered account does not raise an IBAN error.
                if (objZalvovexWinGridDomiciliacionBancaria.ActiveRow != null &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["CtaBancaria"] != null &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["CtaBancaria"].IsActiveCell &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text.Trim() != string.Empty &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["IbanPais"].Text.Trim() != string.Empty &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["IbanDC"].Text.Trim() != string.Empty &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Banco"].Text.Trim() != string.Empty &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Agencia"].Text.Trim() != string.Empty &&
                    objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["DigitoControl"].Text.Trim() != string.Empty)
                {

                    if (!ValidarIban(objProveedorCuenta.Iban))
                    {
                        objProveedorCuenta.AddExternalError("Iban", "Código de Iban invalido");
                    }

                }
            }
            catch (Exception ex)
            {
                FormException ex2 = new Zalvovex.WinForms.Util.FormException(ex);
                ex2.Show();
            }
        }

        private void objZalvovexWinGridFinancieros_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                // Financial rows are checked for company, domiciliation code and payment method,
                // each only for the cell just edited.
                ProveedorFinanciero objProveedorFinanciero = (ProveedorFinanciero)objZalvovexWinGridFinancieros.ActiveRow.ListObject;

                if (objZalvovexWinGridFinancieros.ActiveRow != null &&
                    objZalvovexWinGridFinancieros.ActiveRow.Cells["CodEmpresa"] != null &&
                    objZalvovexWinGridFinancieros.ActiveRow.Cells["CodEmpresa"].IsActiveCell &&
                    objZalvovexWinGridFinancieros.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsEmpresaOrathor(objProveedorFinanciero.CodEmpresa))
                    {
                        objProveedorFinanciero.AddExternalError("CodEmpresa", "Codigo de empresa invalido");
                    }
                }

                if (objZalvovexWinGridFinancieros.ActiveRow != null &&
                   objZalvovexWinGridFinancieros.ActiveRow.Cells["Domiciliacion"] != null &&
                   objZalvovexWinGridFinancieros.ActiveRow.Cells["Domiciliacion"].IsActiveCell &&
                   objZalvovexWinGridFinancieros.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsDomiciliacion(objProveedorFinanciero.Domiciliacion))
                    {
                        objProveedorFinanciero.AddExternalError("Domiciliacion", "Código de domiciliación invalido");
                    }
                }

                if (objZalvovexWinGridFinancieros.ActiveRow != null &&
                   objZalvovexWinGridFinancieros.ActiveRow.Cells["FormaPago"] != null &&
                   objZalvovexWinGridFinancieros.ActiveRow.Cells["FormaPago"].IsActiveCell &&
                   objZalvovexWinGridFinancieros.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsFormaDePago(objProveedorFinanciero.FormaPago))
                    {
                        objProveedorFinanciero.AddExternalError("FormaPago", "Forma de pago invalida");
                    }
                }

            }
            catch (Exception ex)
            {
                FormException ex2 = new Zalvovex.WinForms.Util.FormException(ex);
                ex2.Show();
            }
        }

        private void objZalvovexWinGridSRI_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {                
                if (objZalvovexWinGridSRI.ActiveRow != null &&
                    objZalvovexWinGridSRI.ActiveRow.Cells["FechaCaducidad"] != null &&
                    objZalvovexWinGridSRI.ActiveRow.Cells["FechaCaducidad"].IsActiveCell &&
                    objZalvovexWinGridSRI.ActiveCell.Text.Trim() != string.Empty)
                {
                    // The slashes are removed so the text is read as MM followed by a four-digit
                    // year. For example, "03/" plus a four-digit year becomes six characters,
                    // while "3/" plus a year leaves five and is rejected by the length check.
                    string strFecha = objZalvovexWinGridSRI.ActiveCell.Text.Replace("/", "");

                    if (strFecha.Length < 6)
                    {
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Formato de fecha incorrecto, debe ser \"MM/aaaa\""), Regionalizar.traducirTexto("Información"), Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                    else
                    {
                        // Non-digit characters make int.Parse throw, and the catch block below
                        // reports it. Characters after the sixth are ignored, because only four
                        // are taken for the year.
                        int intMes = int.Parse(strFecha.Substring(0, 2));
                        int intAño = int.Parse(strFecha.Substring(2, 4));

                        // Only months 1–12 in the current year or later are accepted. The cell is
                        // then rewritten as two-digit month, "/", and year, so "3" would be stored
                        // as "03".
                        if (intMes >= 1 && intMes <= 12 && (intAño  >= DateTime.Now.Year ))
                        {
                            objZalvovexWinGridSRI.ActiveCell.Value = intMes.ToString().PadLeft(2, '0') + "/" + intAño.ToString() ;
                        }
                        else 
                        {
                            ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Formato de fecha incorrecto, debe ser \"MM/aaaa\"\nVerifique que el mes este comprendido entre 01 y 12,\ny que el año sea mayor o igual al actual."), Regionalizar.traducirTexto("Información"), Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
                            // A rejected date restores the cell's original value, so the invalid
                            // text is not kept.
                            objZalvovexWinGridSRI.ActiveCell.Value = objZalvovexWinGridSRI.ActiveCell.OriginalValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormException ex2 = new Zalvovex.WinForms.Util.FormException(ex);
                ex2.Show();
            }
        }

        private void objZalvovexButtonCargarDoc_Click(object sender, EventArgs e)
        {
            try
            {
                // A code of 0 means the supplier has not been confirmed yet, and documents need a
                // stored supplier to attach to. The user is asked to confirm first.
                if (objProveedor.Codigo != 0)
                {
                    CargarDocumentoBoundForm frm = new CargarDocumentoBoundForm((Core.Terceros.Proveedor)objProveedor, "Otros");
                    frm.ShowDialog();
                }
                else
                {
                    ZalvovexMessageBox.Show("Antes debe confirmar el Proveedor", "Información", Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                FormException ex2 = new Zalvovex.WinForms.Util.FormException(ex);
                ex2.ShowDialog();
            }
        }

        private void objZalvovexButtonCargarImg_Click(object sender, EventArgs e)
        {
            try
            {
                if (objProveedor.Codigo != 0)
                {
                    CargarDocumentoBoundForm frm = new CargarDocumentoBoundForm((Core.Terceros.Proveedor)objProveedor, "Imagen");
                    frm.ShowDialog();
                    // The preview is rebuilt after the dialog closes, so an image added or marked
                    // as default there shows immediately.
                    CargarImagen();
                }
                else
                {
                    ZalvovexMessageBox.Show("Antes debe confirmar el Proveedor", "Información", Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                FormException ex2 = new FormException(ex);
                ex2.ShowDialog();
            }
        }

        private void CargarImagen()
        {
            // The preview is cleared first, so a supplier without a default image shows none. If
            // several files are images marked PorDefecto, the last one in the list is the one left
            // displayed.
            objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
            foreach (ArchivoTercero objArchivo in objProveedor.ProveedorArchivos)
            {
                if (objArchivo.Tipo.Equals("Imagen") && objArchivo.PorDefecto)
                {
                    try
                    {
                        byte[] buffer = objArchivo.Archivo;
                        MemoryStream stream = new MemoryStream(buffer);
                        stream.Read(buffer, 0, buffer.Length);
                        stream.Position = 0;
                        Image imagen = Image.FromStream(stream);
                        // GDI+ needs the source stream for the lifetime of an image read with
                        // Image.FromStream. Copying it into a new Bitmap lets the stream be closed
                        // right after.
                        objZalvovexUltraPictureBoxImagenPreliminar.Image = new Bitmap(imagen);
                        stream.Close();
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be decoded reports its error and the loop continues
                        // with the remaining files.
                        FormException ex2 = new FormException(ex);
                        ex2.ShowDialog();
                    }
                }
            }
        }

        private void objZalvovexTextEditor_Inicio_ValueChanged(object sender, EventArgs e)
        {
            // The first change after the flag is cleared is ignored. Any later change to the start
            // value disables account generation.
            if (!activarEventoInicioCta)
            {
                activarEventoInicioCta = true;
                return;
            }

            objZalvovexButton_GenerarCuentas.Enabled = false;
        }    

    }
}
