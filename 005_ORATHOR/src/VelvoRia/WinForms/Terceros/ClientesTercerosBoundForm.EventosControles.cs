/*
 * Handles the control events of the client edit form. Postal-code text boxes are resolved to
 * stored postal-code records. Each child grid fills its rows with descriptions looked up through
 * getCore() when a row is initialized. When a cell leaves edit mode, its value is checked against
 * the store, and failures are attached to the row's bound object through AddExternalError. Buttons
 * forward to the form's key routines (Escape, F2, F5) or open other forms for the current client,
 * and two per-field flags, activarEvento and activarEventoApoderado, let a postal-code change pass
 * without any lookup.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Security;

using WelriTor;

using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;


using VelvoRia.Core;
using VelvoRia.Core.Comunes;

using VelvoRia.Core.Terceros;
#endregion

namespace VelvoRia.WinForms.Terceros
{
    public partial class ClientesTercerosBoundForm :FormKey,IScreenId
    {
        #region Eventos

        private void objZalvovexTextEditor_PostalApoderado_Leave(object sender, EventArgs e)
        {
            
        }

        private void objZalvovexTextEditor_ProvinciaRetencion_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Passing an empty string to ErrorProvider.SetError removes the error icon for this
            // editor, so a flagged retention province stops showing its error as soon as the user
            // starts editing it again.
            errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "");
        }

        private void objZalvovexTextEditor_CodigoRetencion_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Same rule as the retention province: entering edit mode clears any error that
            // errorProviderCuentas holds for the retention code editor.
            errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "");
        }
        private void objZalvovexTextEditor_CodigoPostal_ValueChanged(object sender, EventArgs e)
        {
            // When the flag is false, this change is consumed without a lookup and the flag is set
            // back to true, so only the following change is handled; each time other code clears
            // the flag, exactly one event is swallowed.
            if (!activarEvento)
            {
                activarEvento = true;
                return;
            }

            // The trimmed text is the postal code as typed; a blank text resets the numeric id
            // editor to 0 in the else branch below.
            string texto1 = objZalvovexTextEditor_CodigoPostal.Text.Trim();
            if (!texto1.ToString().Equals(""))
            {
                // readCodigoPostal returns a record for the text or null; null means the code is
                // unknown and the id is reset to 0.
                CodigoPostal codigo = getCore().readCodigoPostal(texto1);
                if (codigo != null)
                {
                    // When more than one stored record shares the typed code, the user must pick
                    // one in the search dialog; with a count of 1, the record already read is used
                    // directly.
                    if (getCore().getCodigoPostalCount(texto1) > 1)
                    {
                        using (CodigoPostalSearchBoundForm frm = new CodigoPostalSearchBoundForm(texto1))
                        {
                            // If the dialog is cancelled, the numeric editor keeps its previous
                            // id, yet ActualizarCodigoPostal still runs at the end of the handler.
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                CodigoPostal c = (CodigoPostal)frm.getSelectedObject();

                                objZalvovexNumericEditor_CodigoPostal.Value = c.Id;
                            }
                        }
                    }
                    else
                    {
                        objZalvovexNumericEditor_CodigoPostal.Value = codigo.Id;
                    }
                }
                else
                {
                    objZalvovexNumericEditor_CodigoPostal.Value = 0;
                }
            }
            else 
            {
                objZalvovexNumericEditor_CodigoPostal.Value = 0;
            }
            // Reached on every path past the flag check: after the id has been set, reset to 0, or
            // left unchanged by a cancelled dialog.
            ActualizarCodigoPostal();
        }

        private void objZalvovexTextEditor_PostalApoderado_ValueChanged(object sender, EventArgs e)
        {
            // This flag is separate from activarEvento, so suppressing one change in the main
            // postal field does not swallow a change in this one, and the reverse.
            if (!activarEventoApoderado)
            {
                activarEventoApoderado = true;
                return;
            }

            string texto1 = objZalvovexTextEditor_PostalApoderado.Text.Trim();
            if (!texto1.ToString().Equals(""))
            {
                CodigoPostal codigo = getCore().readCodigoPostal(texto1);
                if (codigo != null)
                {
                    if (getCore().getCodigoPostalCount(texto1) > 1)
                    {
                        using (CodigoPostalSearchBoundForm frm = new CodigoPostalSearchBoundForm(texto1))
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                CodigoPostal c = (CodigoPostal)frm.getSelectedObject();

                                // Unlike the main postal field, the selection is checked for null,
                                // and the code text and town are rewritten from the chosen record
                                // as well as the id.
                                if (c != null)
                                {
                                    objZalvovexNumericEditor_PostalApoderado.Value = c.Id;
                                    objZalvovexTextEditor_PostalApoderado.Text = c.CodPos;
                                    objZalvovexTextEditor_PoblacionApoderado.Text = c.Poblacion;
                                }
                            }
                        }
                    }
                    else
                    {
                        objZalvovexNumericEditor_PostalApoderado.Value = codigo.Id;
                        objZalvovexTextEditor_PostalApoderado.Text = codigo.CodPos;
                        objZalvovexTextEditor_PoblacionApoderado.Text = codigo.Poblacion;
                        // This path ends here without a follow-up refresh routine, unlike the main
                        // postal-code handler, which always calls ActualizarCodigoPostal.
                        return;
                    }
                }
                else
                {
                    // For an unknown code, only the id is reset to 0; the typed text and the town
                    // editor are left as they are.
                    objZalvovexNumericEditor_PostalApoderado.Value = 0;
                    return;
                }
            }
            else
            {
                objZalvovexNumericEditor_PostalApoderado.Value = 0;
            }
        }

        private void objZalvovexWinGridCuentas_AfterExitEditMode(object sender, EventArgs e)
        {            
            try
            {
                // Any validation error goes onto the row's bound ClienteCuenta; AddExternalError
                // keys it by property name, so it belongs to the matching column.
                ClienteCuenta objcuenta = (ClienteCuenta)objZalvovexWinGridCuentas.ActiveRow.ListObject;
              
                // Each check runs only when its column is the active cell and that cell is not
                // blank, so leaving another cell, or clearing this one, triggers no lookup for
                // this column.
                if (objZalvovexWinGridCuentas.ActiveRow != null && objZalvovexWinGridCuentas.ActiveRow.Cells["Empresa"] != null
                && objZalvovexWinGridCuentas.ActiveRow.Cells["Empresa"].IsActiveCell && objZalvovexWinGridCuentas.ActiveCell.Text.Trim() != string.Empty)
                {
                    // An Empresa value that existsEmpresaOrathor does not find is flagged on the
                    // row; this handler never removes an error once added.
                    if (!getCore().existsEmpresaOrathor(objcuenta.Empresa))
                    {
                        objcuenta.AddExternalError("Empresa", "Codigo de empresa inválido");
                    }
                }
                if (objZalvovexWinGridCuentas.ActiveRow != null && objZalvovexWinGridCuentas.ActiveRow.Cells["IVA"] != null
                && objZalvovexWinGridCuentas.ActiveRow.Cells["IVA"].IsActiveCell && objZalvovexWinGridCuentas.ActiveCell.Text.Trim() != string.Empty)
                {
                    // The IVA column follows the same active-cell rule and is checked through
                    // existsTipoIva.
                    if (!getCore().existsTipoIva(objcuenta.IVA))
                    {
                        objcuenta.AddExternalError("IVA", "Tipo de iva inválido");
                    }
                }
              }
            catch (Exception ex)
            {
                // Any exception raised by a lookup is shown in a FormException window instead of
                // leaving the grid event.
                FormException exc = new FormException(ex);
                exc.Show();
            }     
        }

        private void objZalvovexWinGridDomiciliacionBancaria_AfterExitEditMode(object sender, EventArgs e)
        {
          
            try
            {
                // Bank-debit rows are bound to ClienteCuenta objects, the same type the accounts
                // grid uses.
                ClienteCuenta objcuenta = (ClienteCuenta)objZalvovexWinGridDomiciliacionBancaria.ActiveRow.ListObject;
               
                if (objZalvovexWinGridDomiciliacionBancaria.ActiveRow != null && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Empresa"] != null
                && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Empresa"].IsActiveCell && objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsEmpresaOrathor(objcuenta.Empresa))
                    {
                        objcuenta.AddExternalError("Empresa", "Codigo de empresa inválido");
                    }
                }

                if (objZalvovexWinGridDomiciliacionBancaria.ActiveRow != null && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Banco"] != null
                && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Banco"].IsActiveCell && objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text.Trim() != string.Empty)
                {
                    // Bank codes are checked with existsBanco under the same active-cell,
                    // non-blank rule.
                    if (!getCore().existsBanco(objcuenta.Banco))
                    {
                        objcuenta.AddExternalError("Banco", "Código de banco inválido");
                    }
                }
                if (objZalvovexWinGridDomiciliacionBancaria.ActiveRow != null && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Agencia"] != null
                && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Agencia"].IsActiveCell && objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text.Trim() != string.Empty)
                {
                    // The agency is checked together with the row's Banco, so an agency code that
                    // exists under one bank is rejected on a row whose Banco differs.
                    if (!getCore().existsAgencia(objcuenta.Banco, objcuenta.Agencia))
                    {
                        objcuenta.AddExternalError("Agencia", "Código de agencia inválido");
                    }
                }
                // The IBAN is checked only when Cuenta is the cell being left and the IbanPais,
                // IbanDC, Banco, Agencia and DC cells are all non-blank; for example, an account
                // typed while DC is still empty produces no IBAN error yet.
                if (objZalvovexWinGridDomiciliacionBancaria.ActiveRow != null && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Cuenta"] != null
                && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Cuenta"].IsActiveCell && objZalvovexWinGridDomiciliacionBancaria.ActiveCell.Text.Trim() != string.Empty
                && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["IbanPais"].Text.Trim() != string.Empty && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["IbanDC"].Text.Trim() != string.Empty
                && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Banco"].Text.Trim() != string.Empty && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["Agencia"].Text.Trim() != string.Empty
                && objZalvovexWinGridDomiciliacionBancaria.ActiveRow.Cells["DC"].Text.Trim() != string.Empty)
                {
                    // ValidarIban receives the Iban property of the bound object rather than the
                    // text of any single cell.
                    if (!ValidarIban(objcuenta.Iban))
                    {
                        objcuenta.AddExternalError("Iban", "Código de Iban inválido");
                    }
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();
            } 
        }

        private void objZalvovexWinGridFinancieros_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                // Financial rows apply the same active-cell rule to the company and to FPEmpresa,
                // which is checked through existsFormaDePago.
                ClienteFinanciero objCuenta = (ClienteFinanciero)objZalvovexWinGridFinancieros.ActiveRow.ListObject;
       
                if (objZalvovexWinGridFinancieros.ActiveRow != null && objZalvovexWinGridFinancieros.ActiveRow.Cells["Empresa"] != null
                && objZalvovexWinGridFinancieros.ActiveRow.Cells["Empresa"].IsActiveCell && objZalvovexWinGridFinancieros.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsEmpresaOrathor(objCuenta.Empresa))
                    {
                        objCuenta.AddExternalError("Empresa", "Codigo de empresa inválido");
                    }
                }

                if (objZalvovexWinGridFinancieros.ActiveRow != null && objZalvovexWinGridFinancieros.ActiveRow.Cells["FPEmpresa"] != null
                && objZalvovexWinGridFinancieros.ActiveRow.Cells["FPEmpresa"].IsActiveCell && objZalvovexWinGridFinancieros.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsFormaDePago(objCuenta.FPEmpresa))
                    {
                        objCuenta.AddExternalError("FPEmpresa", "Forma de pago inválida");
                    }
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();
            } 
         
        }

        private void objZalvovexWinGridRepresentantes_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                ClienteRepresentante objCuenta = (ClienteRepresentante)objZalvovexWinGridRepresentantes.ActiveRow.ListObject;
        
                // Here the skip value is the text "0" rather than blank: a zero representative
                // code is not looked up, while a blank cell still is.
                if (objZalvovexWinGridRepresentantes.ActiveRow != null && objZalvovexWinGridRepresentantes.ActiveRow.Cells["CodRepres"] != null
                && objZalvovexWinGridRepresentantes.ActiveRow.Cells["CodRepres"].IsActiveCell && objZalvovexWinGridRepresentantes.ActiveCell.Text.Trim() != "0")
                {
                    // The representative is looked up within the row's Empresa, so the same code
                    // can be valid for one company and invalid for another.
                    if (!getCore().existsRepresentante(objCuenta.Empresa, objCuenta.CodRepres))
                    {
                        objCuenta.AddExternalError("CodRepres", "Código de representante inválido");
                    }
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();
            } 
          
        }

        private void objZalvovexWinGridDelegaciones_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                ClienteDelegacion objCuenta = (ClienteDelegacion)objZalvovexWinGridDelegaciones.ActiveRow.ListObject;
                
                // Delegation codes use the same "0" skip value and the same per-company lookup as
                // representatives.
                if (objZalvovexWinGridDelegaciones.ActiveRow != null && objZalvovexWinGridDelegaciones.ActiveRow.Cells["CodDelegacion"] != null
                && objZalvovexWinGridDelegaciones.ActiveRow.Cells["CodDelegacion"].IsActiveCell && objZalvovexWinGridDelegaciones.ActiveCell.Text.Trim() != "0")
                {
                    if (!getCore().existsDelegacion(objCuenta.Empresa, objCuenta.CodDelegacion))
                    {
                        objCuenta.AddExternalError("CodDelegacion", "Código de delegación inválido");
                    }
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();
            } 
          
        }

        private void objZalvovexWinGridTarifas_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                ClienteTarifas objCuenta = (ClienteTarifas)objZalvovexWinGridTarifas.ActiveRow.ListObject;
               
                // Tariff codes also skip "0" and are checked within the row's Empresa.
                if (objZalvovexWinGridTarifas.ActiveRow != null && objZalvovexWinGridTarifas.ActiveRow.Cells["CodTarifa"] != null
                && objZalvovexWinGridTarifas.ActiveRow.Cells["CodTarifa"].IsActiveCell && objZalvovexWinGridTarifas.ActiveCell.Text.Trim() != "0")
                {
                    if (!getCore().existsTarifa(objCuenta.Empresa, objCuenta.CodTarifa))
                    {
                        objCuenta.AddExternalError("CodTarifa", "Código de tarifa inválido");
                    }
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();
            } 
          
        }

        private void objZalvovexWinGridPreciosOferta_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                ClienteOfertas objCuenta = (ClienteOfertas)objZalvovexWinGridPreciosOferta.ActiveRow.ListObject;
                
                // Article codes skip blank text instead of "0", and are looked up within the row's
                // Empresa.
                if (objZalvovexWinGridPreciosOferta.ActiveRow != null && objZalvovexWinGridPreciosOferta.ActiveRow.Cells["CodArticulo"] != null
                && objZalvovexWinGridPreciosOferta.ActiveRow.Cells["CodArticulo"].IsActiveCell && objZalvovexWinGridPreciosOferta.ActiveCell.Text.Trim() != string.Empty)
                {
                    if (!getCore().existsArticulo(objCuenta.Empresa, objCuenta.CodArticulo))
                    {
                        objCuenta.AddExternalError("CodArticulo", "Código de artículo inválido");
                    }
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();
            } 
         
        }


        private void objZalvovexUltraGridManagerCuenta_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            // Each row in the bank-debit grid whose bound BusinessObject has PersistenceState
            // Deleted is hidden, not removed, so the object stays in the bound list but disappears
            // from view.
            foreach (UltraGridRow row in objZalvovexWinGridDomiciliacionBancaria.Rows)
            {
                if (((BusinessObject)row.ListObject).PersistenceState == PersistenceStateEnum.Deleted)
                {
                    row.Hidden = true;
                }
            }
        }

        private void objZalvovexUltraGridManagerDomiciliacion_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            // Same walk as the handler above, applied to the accounts grid: rows whose objects are
            // marked Deleted are hidden, not removed.
            foreach (UltraGridRow row in objZalvovexWinGridCuentas.Rows)
            {
                if (((BusinessObject)row.ListObject).PersistenceState == PersistenceStateEnum.Deleted)
                {
                    row.Hidden = true;
                }
            }
        }

        void objZalvovexWinGridDomiciliacionBancaria_InitializeRow(object sender, InitializeRowEventArgs e)
        {

            try
            {
                // InitializeRow runs as each row is bound; the handler writes display fields on
                // the bound object from store lookups and leaves its code fields unchanged.
                ClienteCuenta doc = (ClienteCuenta)e.Row.ListObject;
                EmpresaOrathor empresa = getCore().readEmpresaOrathor(doc.Empresa);
                if (empresa != null)
                {
                    doc.DescripcionEmpresa = empresa.Denominacion;
                }
                Banco banco = getCore().readBanco(doc.Banco);
                if (banco != null)
                {
                    // Null and whitespace-only values are both treated as blank before deciding
                    // whether to fill them from the bank.
                    string iban1 = (doc.IbanPais == null) ? string.Empty : doc.IbanPais.Trim();
                    string bic1 = (doc.Bic == null) ? string.Empty : doc.Bic.Trim();
                    // Defaults fill only blank fields. A row with IbanPais null and a bank whose
                    // CodPais is set receives that country, while a row that already holds a
                    // country keeps it. Bic follows the same rule with banco.Bic.
                    if (iban1.Equals(string.Empty))
                    {
                        doc.IbanPais = banco.CodPais;
                    }

                    if (bic1.Equals(string.Empty))
                    {
                        doc.Bic = banco.Bic;
                    }
                }
                // PagadorCP serves as the postal-code key; the readable code is copied into
                // CodPostal only when the record exists, and otherwise CodPostal keeps its value.
                CodigoPostal codPostal = getCore().readCodigoPostal(doc.PagadorCP);
                if (codPostal != null)
                {
                    doc.CodPostal = codPostal.CodPos;
                }
                
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();               
           }
        }
 

        void objZalvovexWinGridFinancieros_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                ClienteFinanciero doc = (ClienteFinanciero)e.Row.ListObject;

                // Descriptions are written only when a lookup finds a record, so an unknown
                // company or payment method leaves the previous description in place.
                EmpresaOrathor empresa = getCore().readEmpresaOrathor(doc.Empresa);
                if (empresa != null)
                {
                    doc.DescripcionEmpresa = empresa.Denominacion;
                }
                FormaDePago forma = getCore().readFormaDePago(doc.FPEmpresa);
                if (forma != null)
                {
                    doc.DescripcionFPago = forma.Descripcion;
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();               
           }
        }
    
        void objZalvovexWinGridCuentas_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                ClienteCuenta doc = (ClienteCuenta)e.Row.ListObject;
                
                EmpresaOrathor empresa = getCore().readEmpresaOrathor(doc.Empresa);
                if (empresa != null)
                {
                    doc.DescripcionEmpresa = empresa.Denominacion;
                }

                // The IVA description comes from the TipoIva record for the row's IVA code, the
                // same code the exit-edit handler validates.
                TipoIva iva = getCore().readTipoIva(doc.IVA);
                if (iva != null)
                {
                    doc.DescripcionIva = iva.Descripcion;
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();               
            }
        }

        void objZalvovexWinGridRepresentantes_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                ClienteRepresentante doc = (ClienteRepresentante)e.Row.ListObject;

                // The representative name is resolved within the row's Empresa, matching the check
                // in this grid's AfterExitEditMode handler.
                Representante repres = getCore().readRepresentante(doc.Empresa, doc.CodRepres);
                if (repres != null)
                {
                    doc.NombreRepresentante = repres.Nombre;
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();               
           }
        }

        void objZalvovexWinGridDelegaciones_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                ClienteDelegacion doc = (ClienteDelegacion)e.Row.ListObject;

                // The delegation description is resolved per company, as in the validation
                // handler.
                Delegacion delegacion = getCore().readDelegacion(doc.Empresa, doc.CodDelegacion);
                if (delegacion != null)
                {
                    doc.DescDelegacion = delegacion.Descripcion;
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();               
           }
        }

        void objZalvovexWinGridTarifas_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                ClienteTarifas doc = (ClienteTarifas)e.Row.ListObject;

                // The tariff description is resolved within the row's Empresa, like the other
                // per-company codes.
                Tarifa tarifa = getCore().readTarifa(doc.Empresa, doc.CodTarifa);
                if (tarifa != null)
                {
                    doc.DescripcionTarifa = tarifa.Descripcion;
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();               
           }
        }

        void objZalvovexWinGridPreciosOferta_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                ClienteOfertas doc = (ClienteOfertas)e.Row.ListObject;

                // The article is read by company and article code; its description is copied only
                // when a record is found.
                Core.ImputacionCostos.Ficheros.Articulo articulo = getCore().readArticulo(doc.Empresa, doc.CodArticulo);

                if (articulo != null)
                {
                    doc.Descripcion = articulo.Descripcion;
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                exc.Show();               
            }
        }

        private void objZalvovexWinGridDireccionEntrega_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // doc.CodPostal holds the key passed to readCodigoPostal, while CodigoPostal receives
            // the visible code and DescPoblacion the town.
            ClienteDireccionEntrega doc = (ClienteDireccionEntrega)e.Row.ListObject;

            CodigoPostal codpostal = getCore().readCodigoPostal(doc.CodPostal);
            if (codpostal != null)
            {
                doc.CodigoPostal = codpostal.CodPos;

                doc.DescPoblacion = codpostal.Poblacion;

                // Province and country follow the chain from postal code to province to country;
                // when the postal code or the province is not found, Provincia and Pais are both
                // set to empty rather than left with older values.
                Provincia provincia = getCore().readProvincia(codpostal.Provincia);
                if (provincia != null)
                {
                    // Provincia receives the province record's REGIDEN field, and Pais receives
                    // the Nombre of the country read by PAISCOD.
                    doc.Provincia = provincia.REGIDEN;
                    doc.Pais = getCore().readPais(provincia.PAISCOD).Nombre;
                }
                else
                {
                    doc.Provincia = string.Empty;
                    doc.Pais = string.Empty;
                }
            }
            else
            {
                doc.Provincia = string.Empty;
                doc.Pais = string.Empty;
            }

        }

        private void objZalvovexButtonCerrar_Click(object sender, EventArgs e)
        {
            // These buttons reuse the form's key routines, so clicking Cerrar, Confirmar or
            // Refrescar does the same as the matching key routine.
            Escape();
        }

        private void objZalvovexButtonConfirmarCliente_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objZalvovexButtonRefrescarCliente_Click(object sender, EventArgs e)
        {
            F5();
        }

        private void objZalvovexButton_GenerarCuentas_Click(object sender, EventArgs e)
        {
            GenerarCuentas();
        }

        private void objZalvovexButtonDefinirPrecios_Click(object sender, EventArgs e)
        {
            // Prices need an active delivery-address row whose address
            // existsClienteDireccionEntrega finds in the store; a row it does not find is ignored
            // without a message.
            if (objZalvovexWinGridDireccionEntrega.Rows.Count > 0 && objZalvovexWinGridDireccionEntrega.ActiveRow != null)
            {
                ClienteDireccionEntrega doc = (ClienteDireccionEntrega)objZalvovexWinGridDireccionEntrega.ActiveRow.ListObject;
                if ((doc != null) && (getCore().existsClienteDireccionEntrega(doc.Codigo, doc.CodDireccion)))
                {
                    // The pricing form is opened with the client code from objCliente and the
                    // address code from the selected row.
                    ORATHOR.ModuloTerceros.ArticulosDelegacionBoundForm frm = new ORATHOR.ModuloTerceros.ArticulosDelegacionBoundForm(objCliente.Codigo, doc.CodDireccion);
                    frm.ShowDialog();
                }
            }
        }

        #endregion

        private void objZalvovexWinGridCuentas_Enter(object sender, EventArgs e)
        {
          // Runs each time the accounts grid gains focus, and only when the client's IVA is
          // non-blank and is a known tax type.
          if ((!objCliente.IVA.Trim().Equals("")) && (getCore().existsTipoIva(objCliente.IVA)))
          {
              BusinessContainer<ClienteCuenta> cuentasAuto = new BusinessContainer<ClienteCuenta>();
              // The accounts are built from the client's Codigo, Inicio and IVA; the empty
              // container created on the line above is replaced by the returned one.
              cuentasAuto = getCore().crearCuentasAutomatico(objCliente.Codigo,objCliente.Inicio,objCliente.IVA );
              foreach (ClienteCuenta cuenta in cuentasAuto)
              {
                  // crearCuentasAutomatico writes the accounts and returns only those it created in
                  // this call, so a later entry appends nothing.
                  objCliente.ClienteCuentas.Add(cuenta);
              }
              cuentasAuto = null;
          }
            
        }

        private void objZalvovexButtonCargarDoc_Click(object sender, EventArgs e)
        {
            try
            {
                // A Codigo of 0 is treated as a client not yet confirmed, so documents can be
                // attached only once the client has a code.
                if (objCliente.Codigo != 0)
                {
                    // The document form receives the whole client object and the category text
                    // "Otros".
                    CargarDocumentoBoundForm frm = new CargarDocumentoBoundForm(objCliente, "Otros");
                    frm.ShowDialog();
                }
                else
                {
                    ZalvovexMessageBox.Show("Antes debe confirmar el Cliente", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                FormException exc = new FormException(ex);
                // Unlike the grid handlers, which call Show, this error window is opened with
                // ShowDialog.
                exc.ShowDialog();
            }
        }
    }
}
