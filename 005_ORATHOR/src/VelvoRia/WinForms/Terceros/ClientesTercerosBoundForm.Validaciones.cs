/*
 * Validates the client form before it is saved, in two passes: ValidarDatos checks the header
 * fields and ValidarDatosGrid checks the detail grids. Each failure is recorded twice: once on the
 * bound business object through AddExternalError, and once on an ErrorProvider that marks the
 * control and also objLabel_Posicion. Each area of the form has its own ErrorProvider (clients,
 * accounts, financial data, management, attorney, direct debit, rates, delivery addresses). Grid
 * checks walk every row's ListObject and skip rows marked ToBeDeleted or Fake. They combine the
 * object's own IsValid with existence lookups through getCore(). ValidarIban applies the mod 97
 * IBAN check digit test.
 */
#region Usings

using Infragistics.Win.UltraWinGrid;

#endregion

namespace VelvoRia.WinForms.Terceros
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Core = VelvoRia.Core;
    using WinForms = Zalvovex.WinForms;

    using VelvoRia.Utils;
    using Zalvovex.WinForms.Util;

    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;

    #endregion // Usings

    public partial class ClientesTercerosBoundForm : WinForms.Util.FormKey, WinForms.Util.IScreenId
    {
        #region Validar Cliente

        /// <summary>
        /// Checks the header fields and returns false if any check failed. Apart from the DNI/name
        /// chain, every check runs even after an earlier one fails, so the user sees all errors at
        /// once. It may open a modal dialog to choose among several matching postal codes, and it
        /// may write the chosen postal code id into objZalvovexNumericEditor_CodigoPostal.
        /// </summary>
        public bool ValidarDatos()
        {
            // Starts true and is only ever set to false, never back to true.
            bool datosValidados = true;
            // Trimmed first, so a DNI made only of spaces is treated as empty.
            string dni = objZalvovexTextEditor_Dni.Text.Trim();

            // These four checks form one else-if chain, so at most one of them reports. For
            // example, with an empty DNI the duplicate and name/company rules are not checked at
            // all.
            if (dni.Equals(""))
            {
                objCliente.AddExternalError("DNI", "No puede crear un cliente sin DNI/CIF");
                errorProviderClientes.SetError(objZalvovexTextEditor_Dni, "No puede crear un cliente sin DNI/CIF");
                errorProviderClientes.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }
            else if (getCore().existsClienteTercerosOrathorByDni(objCliente.Codigo, dni))
            {
                // Reached only with a non-empty DNI. The lookup receives the current client's
                // Codigo along with the trimmed DNI.
                objCliente.AddExternalError("Dni", "Ya existe un cliente con este DNI/CIF");
                errorProviderClientes.SetError(objZalvovexTextEditor_Dni, "Ya existe un cliente con este DNI/CIF");
                errorProviderClientes.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }
            else if (objZalvovexTextEditor_Nombre.Text.Trim() == "" && objZalvovexTextEditor_Apellido1.Text.Trim() == "" &&
                     objZalvovexTextEditor_Apellido2.Text.Trim() == "" && objZalvovexTextEditor_Empresa.Text.Trim() == "")
            {
                // Reached when the DNI passes and all four boxes (name, both surnames and company)
                // are blank after trimming.
                objCliente.AddExternalError("DNI", "Los datos del cliente o la empresa deben completarse");
                errorProviderClientes.SetError(objZalvovexTextEditor_Dni, "Los datos del cliente o la empresa deben completarse");
                errorProviderClientes.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }
            else if ((objZalvovexTextEditor_Nombre.Text.Trim() != "" || objZalvovexTextEditor_Apellido1.Text.Trim() != "" ||
                     objZalvovexTextEditor_Apellido2.Text.Trim() != "") && objZalvovexTextEditor_Empresa.Text.Trim() != "")
            {
                // Person data and company data are mutually exclusive. A first surname plus a
                // company name fails here; a company alone, or name fields alone, passes.
                objCliente.AddExternalError("DNI", "Datos de cliente o empresa, solo debe completar uno");
                errorProviderClientes.SetError(objZalvovexTextEditor_Dni, "Datos de cliente o empresa, solo debe completar uno");
                errorProviderClientes.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;

            }
            // The postal code check does not depend on the DNI chain above, so it runs whatever
            // that chain decided.
            string codigoPostal = objZalvovexTextEditor_CodigoPostal.Text.Trim();
            // An empty postal code counts as a failure and is handled by the final else branch.
            if (!codigoPostal.ToString().Equals(string.Empty))
            {
                // A null result sends control to the error branch below. A non-null result only
                // confirms that the typed code exists; which record is stored depends on the count
                // check.
                Core.Comunes.CodigoPostal codigo = getCore().readCodigoPostal(codigoPostal);
                if (codigo != null)
                {
                    // The numeric editor holds the id of the chosen postal code. It is only filled
                    // in here when it is still empty or 0, so an id set earlier is kept even if the
                    // text changed.
                    if (objZalvovexNumericEditor_CodigoPostal.Value == null || Convert.ToInt64(objZalvovexNumericEditor_CodigoPostal.Value) == 0)
                    {
                        // When several records share the typed code (for example, a count of 3),
                        // the user must choose one in a dialog. Otherwise the id of the record
                        // read above is stored directly.
                        if (getCore().getCodigoPostalCount(codigoPostal) > 1)
                        {
                            // The dialog is modal, so validation waits until it closes. The using
                            // block disposes the dialog once the choice has been read.
                            using (CodigoPostalSearchBoundForm seleccionCodigo = new CodigoPostalSearchBoundForm(codigoPostal))
                            {
                                // Closing the dialog without OK leaves the stored id unchanged and
                                // does not set datosValidados to false.
                                if (seleccionCodigo.ShowDialog() == DialogResult.OK)
                                {
                                    Core.Comunes.CodigoPostal codigoPostalSeleccionado =
                                        (Core.Comunes.CodigoPostal)seleccionCodigo.getSelectedObject();

                                    if (codigoPostalSeleccionado != null)
                                    {
                                        // The id is stored before ActualizarCodigoPostal is
                                        // called, so that call sees the new value.
                                        objZalvovexNumericEditor_CodigoPostal.Value = codigoPostalSeleccionado.Id;
                                        ActualizarCodigoPostal();
                                    }
                                }
                            }
                        }
                        else
                        {
                            objZalvovexNumericEditor_CodigoPostal.Value = codigo.Id;
                            ActualizarCodigoPostal();
                        }
                    }
                }
                else
                {
                    // Resetting the id to 0 means that the next validation run looks up the id
                    // again from the typed text.
                    datosValidados = false;
                    objZalvovexNumericEditor_CodigoPostal.Value = 0;
                    objCliente.AddExternalError("CodPostal", "Código Postal no existe o no se ha ingresado correctamente");
                    errorProviderClientes.SetError(objZalvovexTextEditor_CodigoPostal, "Código Postal no existe o no se ha ingresado correctamente");
                    errorProviderClientes.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                }
            }
            else
            {
                // Same reset and messages as for an unknown code. An empty code and a wrong code
                // produce identical feedback.
                datosValidados = false;
                objZalvovexNumericEditor_CodigoPostal.Value = 0;
                objCliente.AddExternalError("CodPostal", "Código Postal no existe o no se ha ingresado correctamente");
                errorProviderClientes.SetError(objZalvovexTextEditor_CodigoPostal, "Código Postal no existe o no se ha ingresado correctamente");
                errorProviderClientes.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
            }

            // IVA is read from objCliente rather than from the text box. Its errors go to
            // errorProviderCuentas, which keeps its own error on objLabel_Posicion, separate from
            // the one set by errorProviderClientes.
            if (objCliente.IVA.Trim().Equals(""))
            {
                objCliente.AddExternalError("IVA", "Debe ingresar un tipo de de IVA");
                errorProviderCuentas.SetError(objZalvovexTextEditor_TipoIva, "Debe ingresar un tipo de de IVA");
                errorProviderCuentas.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }
            else if (!objCliente.IVA.Trim().Equals("") && !getCore().existsTipoIva(objCliente.IVA))
            {
                objCliente.AddExternalError("IVA", "Tipo Iva no existe o no se ha ingresado correctamente");
                errorProviderCuentas.SetError(objZalvovexTextEditor_TipoIva, "Tipo Iva no existe o no se ha ingresado correctamente");
                errorProviderCuentas.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }
            // Runs independently of the IVA checks above. It only tests that the field is blank
            // and makes no existence lookup.
            if (objCliente.TipoIVA.Trim().Equals(""))
            {
                objCliente.AddExternalError("TipoIVA", "Debe ingresar un tipo de de IVA a aplizar");
                errorProviderCuentas.SetError(objZalvovexComboEditor_TipoIvaAplicar, "Debe ingresar un tipo de de IVA a aplicar");
                errorProviderCuentas.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }

            // A blank withholding code is allowed. Only a non-empty code that existsRetencion does
            // not find marks the data invalid.
            if (!objCliente.CodRetencion.Trim().Equals("") && !getCore().existsRetencion(objCliente.CodRetencion))
            {
                objCliente.AddExternalError("CodRetencion", "No puede crear una cuenta sin retención");
                errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "No puede crear una cuenta sin retención");
                errorProviderCuentas.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }
            // The province check runs only when a province is typed in its box. It then needs a
            // withholding-province record for the pair of the withholding code in the text box and
            // the province region code. If the province or the withholding code cannot be read,
            // that also counts as a failure.
            if (!objZalvovexTextEditor_ProvinciaRetencion.Text.Trim().Equals(""))
            {
                Core.Comunes.RetencionProvincia provincia = null;
                Core.Comunes.Retencion retencion = getCore().readRetencion(objZalvovexTextEditor_CodigoRetencion.Text);
                // The box shows the province's REGIACOD, so the province is read by that text.
                Core.Comunes.Provincia retencionProvincia = getCore().readProvincia(objZalvovexTextEditor_ProvinciaRetencion.Text);

                if (retencionProvincia != null && retencion != null)
                {
                    // The pair is built from the CodRetencion of the withholding record that was
                    // read and the province's REGICOD, not from the raw text in the boxes.
                    provincia =
                        getCore().readRetencionProvincia(retencion.CodRetencion, retencionProvincia.REGICOD);
                }
                if (provincia == null)
                {
                    objCliente.AddExternalError("CodProvincia", "Código de Provincia no existe o no se ha ingresado correctamente");
                    errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "Código de Provincia no existe o no se ha ingresado correctamente");
                    errorProviderCuentas.SetError(objLabel_Posicion, "Debe completar los datos solicitados");

                    datosValidados = false;
                }
            }
            // Blank is allowed. Errors for the payment method are shown through
            // errorProviderDatosFin.
            if (!objCliente.CodFP.Trim().Equals("") && !getCore().existsFormaDePago(objCliente.CodFP))
            {
                objCliente.AddExternalError("CodFP", "Forma de Pago no existe o no se ha ingresado correctamente");
                errorProviderDatosFin.SetError(objZalvovexTextEditor_FormaPago, "Forma de Pago no existe o no se ha ingresado correctamente");
                errorProviderDatosFin.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }
            // Blank is allowed. Currency errors go to errorProviderGestion, the same provider the
            // delegation and representative grids use.
            if (!objCliente.CodMoneda.Trim().Equals("") && !getCore().existsMoneda(objCliente.CodMoneda))
            {
                objCliente.AddExternalError("CodMoneda", "Moneda no existe o no se ha ingresado correctamente");
                errorProviderGestion.SetError(objZalvovexTextEditor_CodMoneda, "Moneda  no existe o no se ha ingresado correctamente");
                errorProviderGestion.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }
            // Same rule as the currency: a blank zone passes, and only an unknown non-empty zone
            // fails.
            if (!objCliente.CodZona.Trim().Equals("") && !getCore().existsZona(objCliente.CodZona))
            {
                objCliente.AddExternalError("CodZona", "Zona no existe o no se ha ingresado correctamente");
                errorProviderGestion.SetError(objZalvovexTextEditor_CodZona, "Zona  no existe o no se ha ingresado correctamente");
                errorProviderGestion.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                datosValidados = false;
            }
            {
                // This inner block holds the attorney checks and the method's single return
                // statement.
                string codigoApoderadoPostal = objZalvovexTextEditor_PostalApoderado.Text.Trim();

                // The attorney's postal code is required only when the notary or any attorney name
                // field has text. For example, a notary with no postal code fails, while all five
                // fields blank passes.
                if (objZalvovexTextEditor_Notario.Text.Trim() != "" || objZalvovexTextEditor_NombreApoderado.Text.Trim() != "" ||
                    objZalvovexTextEditor_ApellidoApoderado.Text.Trim() != "" ||
                    objZalvovexTextEditor_ApellidoApoderado2.Text.Trim() != "")
                {
                    if (codigoApoderadoPostal.Equals(string.Empty))
                    {
                        objCliente.AddExternalError("CodPosApod", "Codigo Postal no se ha ingresado");
                        errorProviderApod.SetError(objZalvovexTextEditor_PostalApoderado, "Codigo Postal no se ha ingresado");
                        errorProviderApod.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                        datosValidados = false;

                    }
                    else
                    {
                        // Only existence is checked here. Unlike the client postal code, no id is
                        // stored and no selection dialog is shown.
                        Core.Comunes.CodigoPostal codigoPostalApoderado = getCore().readCodigoPostal(codigoApoderadoPostal);
                        if (codigoPostalApoderado == null)
                        {
                            objCliente.AddExternalError("CodPosApod", "Codigo Postal no existe o no se ha ingresado correctamente");
                            errorProviderApod.SetError(objZalvovexTextEditor_PostalApoderado, "Codigo Postal no existe o no se ha ingresado correctamente");
                            errorProviderApod.SetError(objLabel_Posicion, "Debe completar los datos solicitados");
                            datosValidados = false;
                        }
                    }
                }
                return datosValidados;
            }
        }



        /// <summary>
        /// Validates the rows of the accounts grid. Every row is visited even after a failure, so
        /// each bad row gets its own errors. Returns false if any row failed.
        /// </summary>
        private bool ValidarCuentas()
        {
            bool isValid = true;
            foreach (UltraGridRow row in objZalvovexWinGridCuentas.Rows)
            {
                Core.Terceros.ClienteCuenta cuenta = (Core.Terceros.ClienteCuenta)row.ListObject;
                // Previous external errors are cleared first. Without this, errors from an earlier
                // run would stay on a row after the user corrected it, because AddExternalError
                // only adds.
                cuenta.CleanExternalErrors();
                // Rows marked ToBeDeleted or Fake get no checks at all, so they can never make the
                // grid invalid.
                if (cuenta.PersistenceState != Core.PersistenceStateEnum.ToBeDeleted && cuenta.PersistenceState != Core.PersistenceStateEnum.Fake)
                {
                    // IsValid checks the object's own rules. The lookups below add external errors
                    // on top, and they run even when IsValid has already failed.
                    if (!cuenta.IsValid())
                    {
                        isValid = false;
                    }
                    // A null or blank company code is not looked up here, so it does not fail this
                    // check.
                    if (cuenta.Empresa != null && cuenta.Empresa.Trim() != string.Empty && !getCore().existsEmpresaOrathor(cuenta.Empresa))
                    {
                        cuenta.AddExternalError("Empresa", "Código de empresa no existe");
                        isValid = false;
                    }
                    if (cuenta.IVA != null && cuenta.IVA.Trim() != string.Empty && !getCore().existsTipoIva(cuenta.IVA))
                    {
                        cuenta.AddExternalError("IVA", "Código de iva no existe");
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        
        /// <summary>
        /// Validates the direct debit grid. Rows are ClienteCuenta objects, as in the accounts
        /// grid, and they are checked for company, bank, branch, IBAN and postal code.
        /// </summary>
        private bool ValidarDomiciliacion()
        {
            bool isValid = true;
            foreach (UltraGridRow row in objZalvovexWinGridDomiciliacionBancaria.Rows)
            {
                Core.Terceros.ClienteCuenta cuenta = (Core.Terceros.ClienteCuenta)row.ListObject;
                if (cuenta.PersistenceState != Core.PersistenceStateEnum.ToBeDeleted && cuenta.PersistenceState != Core.PersistenceStateEnum.Fake)
                {
                    if (!cuenta.IsValid())
                    {
                        isValid = false;
                    }
                    if (cuenta.Empresa != null && cuenta.Empresa.Trim() != string.Empty && !getCore().existsEmpresaOrathor(cuenta.Empresa))
                    {
                        cuenta.AddExternalError("Empresa", "Código de empresa no existe");
                        isValid = false;
                    }
                    if (cuenta.Banco != null && cuenta.Banco.Trim() != string.Empty && !getCore().existsBanco(cuenta.Banco))
                    {
                        cuenta.AddExternalError("Banco", "Código de banco no existe");
                        isValid = false;
                    }
                    // The branch code is checked together with the row's bank code, so the branch
                    // must exist under that bank.
                    if (cuenta.Agencia != null && cuenta.Agencia.Trim() != string.Empty && !getCore().existsAgencia(cuenta.Banco, cuenta.Agencia))
                    {
                        cuenta.AddExternalError("Agencia", "Código de agencia no existe");
                        isValid = false;
                    }
                    // The IBAN rules apply only when the Iban field has text. Each part is first
                    // turned into a trimmed string, with null becoming empty.
                    if (cuenta.Iban != null && cuenta.Iban.Trim() != string.Empty)
                    {
                        string ibanPais = cuenta.IbanPais == null ? string.Empty : cuenta.IbanPais.Trim();
                        string ibanDC = cuenta.IbanDC == null ? string.Empty : cuenta.IbanDC.Trim();
                        string banco = cuenta.Banco == null ? string.Empty : cuenta.Banco.Trim();
                        string agencia = cuenta.Agencia == null ? string.Empty : cuenta.Agencia.Trim();
                        string dc = cuenta.DC == null ? string.Empty : cuenta.DC.Trim();
                        string numeroCuenta = cuenta.Cuenta == null ? string.Empty : cuenta.Cuenta.Trim();
                        // If any of the six parts is empty, the row is reported as incomplete and
                        // the check digit test is not run.
                        if (string.IsNullOrEmpty(ibanPais) || string.IsNullOrEmpty(ibanDC) || string.IsNullOrEmpty(banco) || string.IsNullOrEmpty(agencia) || string.IsNullOrEmpty(dc) || string.IsNullOrEmpty(numeroCuenta))
                        {
                            cuenta.AddExternalError("Iban", "Datos incompletos de Iban");
                            isValid = false;
                        }
                        else if (!ValidarIban(cuenta.Iban))
                        {
                            // ValidarIban receives the full Iban string as stored, not the trimmed
                            // parts above.
                            cuenta.AddExternalError("Iban", "Código de Iban inválido");
                            isValid = false;
                        }

                    }
                    // A blank postal code is skipped; a non-blank one must be found by
                    // readCodigoPostal.
                    if (cuenta.CodPostal != null && cuenta.CodPostal.Trim() != string.Empty)
                    {
                        Core.Comunes.CodigoPostal codigo = getCore().readCodigoPostal(cuenta.CodPostal);
                        if (codigo == null)
                        {
                            cuenta.AddExternalError("CodPostal", "Código postal inválido");
                            isValid = false;
                        }
                    }
                }
            }
            return isValid;
        }

        
        /// <summary>
        /// Validates the financial data grid using the same pattern as ValidarCuentas: clear old
        /// errors, skip ToBeDeleted and Fake rows, then run IsValid and the lookups.
        /// </summary>
        private bool ValidarFinanciero()
        {
            bool isValid = true;
            foreach (UltraGridRow row in objZalvovexWinGridFinancieros.Rows)
            {
                Core.Terceros.ClienteFinanciero cuenta = (Core.Terceros.ClienteFinanciero)row.ListObject;
                cuenta.CleanExternalErrors();
                if (cuenta.PersistenceState != Core.PersistenceStateEnum.ToBeDeleted && cuenta.PersistenceState != Core.PersistenceStateEnum.Fake)
                {
                    if (!cuenta.IsValid())
                    {
                        isValid = false;
                    }
                    if (cuenta.Empresa != null && cuenta.Empresa.Trim() != string.Empty && !getCore().existsEmpresaOrathor(cuenta.Empresa))
                    {
                        cuenta.AddExternalError("Empresa", "Código de empresa no existe");
                        isValid = false;
                    }
                    // The row's payment method code is checked with existsFormaDePago, the same
                    // lookup the header uses for CodFP.
                    if (cuenta.FPEmpresa != null && cuenta.FPEmpresa.Trim() != string.Empty && !getCore().existsFormaDePago(cuenta.FPEmpresa))
                    {
                        cuenta.AddExternalError("FPEmpresa", "Código de forma de pago no existe");
                        isValid = false;
                    }
                }
            }

            return isValid;
        }
        
        /// <summary>
        /// Validates the delegations grid. Delegation codes are numeric, so "not set" is expressed
        /// as null or 0 instead of a blank string.
        /// </summary>
        private bool ValidarDelegacion()
        {
            bool isValid = true;
            foreach (UltraGridRow row in objZalvovexWinGridDelegaciones.Rows)
            {
                Core.Terceros.ClienteDelegacion delegacion = (Core.Terceros.ClienteDelegacion)row.ListObject;
                delegacion.CleanExternalErrors();
                if (delegacion.PersistenceState != Core.PersistenceStateEnum.ToBeDeleted && delegacion.PersistenceState != Core.PersistenceStateEnum.Fake)
                {
                    if (!delegacion.IsValid())
                    {
                        isValid = false;
                    }
                    if (delegacion.Empresa != null && delegacion.Empresa.Trim() != string.Empty && !getCore().existsEmpresaOrathor(delegacion.Empresa))
                    {
                        delegacion.AddExternalError("Empresa", "Código de empresa no existe");
                        isValid = false;
                    }
                    // A delegation code of null or 0 is not looked up. Any other value must exist
                    // for the row's company, so the lookup depends on Empresa.
                    if (delegacion.CodDelegacion != null && delegacion.CodDelegacion != 0 && !getCore().existsDelegacion(delegacion.Empresa, delegacion.CodDelegacion))
                    {
                        delegacion.AddExternalError("CodDelegacion", "Código de delegación no existe");
                        isValid = false;
                    }
                }
            }

            return isValid;
        }
        
        /// <summary>
        /// Validates the delivery addresses grid. Beyond IsValid, the only external check is that a
        /// non-blank postal code exists.
        /// </summary>
        private bool ValidarDireccionEntrega()
        {
            bool isValid = true;
            foreach (UltraGridRow row in objZalvovexWinGridDireccionEntrega.Rows)
            {
                Core.Terceros.ClienteDireccionEntrega entrega = (Core.Terceros.ClienteDireccionEntrega)row.ListObject;
                entrega.CleanExternalErrors();
                if (entrega.PersistenceState != Core.PersistenceStateEnum.ToBeDeleted && entrega.PersistenceState != Core.PersistenceStateEnum.Fake)
                {
                    if (!entrega.IsValid())
                    {
                        isValid = false;
                    }
                    if (entrega.CodigoPostal != null && entrega.CodigoPostal.Trim() != string.Empty)
                    {
                        Core.Comunes.CodigoPostal codigo = getCore().readCodigoPostal(entrega.CodigoPostal);
                        if (codigo == null)
                        {
                            entrega.AddExternalError("CodigoPostal", "Código postal inválido");
                            isValid = false;
                        }
                    }
                }
            }

            return isValid;
        }
        
        /// <summary>
        /// Validates the representatives grid using the same pattern as the delegations grid, with
        /// a numeric representative code checked per company.
        /// </summary>
        private bool ValidarRepresentate()
        {
            bool isValid = true;
            foreach (UltraGridRow row in objZalvovexWinGridRepresentantes.Rows)
            {
                Core.Terceros.ClienteRepresentante representante = (Core.Terceros.ClienteRepresentante)row.ListObject;
                representante.CleanExternalErrors();
                if (representante.PersistenceState != Core.PersistenceStateEnum.ToBeDeleted &&
                    representante.PersistenceState != Core.PersistenceStateEnum.Fake)
                {
                    if (!representante.IsValid())
                    {
                        isValid = false;
                    }
                    if (representante.Empresa != null && representante.Empresa.Trim() != string.Empty &&
                        !getCore().existsEmpresaOrathor(representante.Empresa))
                    {
                        representante.AddExternalError("Empresa", "Código de empresa no existe");
                        isValid = false;
                    }
                    // A representative code of null or 0 is not looked up. Any other value must
                    // exist together with the row's Empresa.
                    if (representante.CodRepres != null && representante.CodRepres != 0 &&
                        !getCore().existsRepresentante(representante.Empresa, representante.CodRepres))
                    {
                        representante.AddExternalError("CodRepres", "Código de representante no existe");
                        isValid = false;
                    }
                }
            }

            return isValid;
        }
        
        /// <summary>
        /// Validates the rates grid. Rate codes are numeric and are checked per company, like
        /// delegations.
        /// </summary>
        private bool ValidarTarifa()
        {
            bool isValid = true;
            foreach (UltraGridRow row in objZalvovexWinGridTarifas.Rows)
            {
                Core.Terceros.ClienteTarifas tarifa = (Core.Terceros.ClienteTarifas)row.ListObject;
                tarifa.CleanExternalErrors();
                if (tarifa.PersistenceState != Core.PersistenceStateEnum.ToBeDeleted &&
                    tarifa.PersistenceState != Core.PersistenceStateEnum.Fake)
                {
                    if (!tarifa.IsValid())
                    {
                        isValid = false;
                    }
                    if (tarifa.Empresa != null && tarifa.Empresa.Trim() != string.Empty &&
                        !getCore().existsEmpresaOrathor(tarifa.Empresa))
                    {
                        tarifa.AddExternalError("Empresa", "Código de empresa no existe");
                        isValid = false;
                    }
                    // A rate code of null or 0 is not looked up. Any other value is checked with
                    // existsTarifa together with Empresa.
                    if (tarifa.CodTarifa != null && tarifa.CodTarifa != 0 &&
                        !getCore().existsTarifa(tarifa.Empresa, tarifa.CodTarifa))
                    {
                        tarifa.AddExternalError("CodTarifa", "Código de tarifa no existe");
                        isValid = false;
                    }
                }
            }

            return isValid;
        }
        
        /// <summary>
        /// Validates the offer prices grid. Besides the company and item lookups, it checks whether
        /// an offer already exists for the same key.
        /// </summary>
        private bool ValidarOferta()
        {
            bool isValid = true;
            foreach (UltraGridRow row in objZalvovexWinGridPreciosOferta.Rows)
            {
                Core.Terceros.ClienteOfertas oferta = (Core.Terceros.ClienteOfertas)row.ListObject;
                oferta.CleanExternalErrors();
                if (oferta.PersistenceState != Core.PersistenceStateEnum.ToBeDeleted &&
                    oferta.PersistenceState != Core.PersistenceStateEnum.Fake)
                {
                    if (!oferta.IsValid())
                    {
                        isValid = false;
                    }
                    if (oferta.Empresa != null && oferta.Empresa.Trim() != string.Empty &&
                        !getCore().existsEmpresaOrathor(oferta.Empresa))
                    {
                        oferta.AddExternalError("Empresa", "Código de empresa no existe");
                        isValid = false;
                    }
                    // A blank item code is skipped. A non-blank one must exist for the row's
                    // company.
                    if (oferta.CodArticulo != null && oferta.CodArticulo.Trim() != string.Empty &&
                        !getCore().existsArticulo(oferta.Empresa, oferta.CodArticulo))
                    {
                        oferta.AddExternalError("CodArticulo", "Código de artìculo no existe");
                        isValid = false;
                    }
                    // This lookup has no blank guard and runs for every active row, keyed by the
                    // row's Codigo, Empresa and CodArticulo. Any match adds an error on
                    // CodArticulo.
                    if (getCore().existsClienteOfertas(oferta.Codigo, oferta.Empresa, oferta.CodArticulo))
                    {
                        oferta.AddExternalError("CodArticulo", "Código de oferta ya existe para el cliente");
                        isValid = false;
                    }
                }
            }

            return isValid;
        }
        #region validar IBAN
        /// <summary>
        /// Metodo que sirve para validar la Ibans
        /// </summary>
        private bool ValidarIban(string iban)
        {
            bool resultado = true;
            string xpais = string.Empty;
            string aux = string.Empty;
            // Only inputs of exactly 24 characters go on to the checksum. Any other length returns
            // false immediately.
            if (iban.Length != 24) return false;
            string sCadena = iban;
            // The first four characters hold the two country letters and the two check digits.
            // They are saved and removed so they can be appended at the end, which is the
            // rearrangement the mod 97 test needs.
            xpais = sCadena.Substring(0, 4);
            aux = xpais;
            sCadena = sCadena.Remove(0, 4);
            char[] branchChar = xpais.ToCharArray(0, 2);
            // The two country letters are passed one at a time through convertIBANletraAnumero and
            // appended, followed by the two check digits. For characters c0..c23, the result is
            // c4..c23, then the converted c0 and c1, then c2c3.
            sCadena += convertIBANletraAnumero(branchChar[0].ToString()) + convertIBANletraAnumero(branchChar[1].ToString());
            sCadena += aux.Substring(2, 2);
            // decimal is used because at least 22 digits would overflow a long. The IBAN is
            // accepted only when the remainder modulo 97 equals 1.
            if (decimal.Parse(sCadena) % 97 != 1) return false;

            return resultado;
        }
        #endregion validar IBAN
        #region Metodos de validacion de contenido de un ayuda del grid
        /// <summary>
        /// Valida los datos de los grids
        /// </summary>
        /// <returns></returns>
        public bool ValidarDatosGrid()
        {
            bool datosValidados = true;
            // The same message is shown for every tab, so the tab is identified only by which
            // ErrorProvider reports the error.
            string errorTab = "Debe completar los datos solicitados";
            // The contacts grid has no row loop here. It relies on the grid manager's HasDataError
            // flag.
            if (objZalvovexUltraGridManagerContacto.HasDataError)
            {
                errorProviderClientes.SetError(objLabel_Posicion, errorTab);
                datosValidados = false;
            }
            objZalvovexUltraGridManagerContacto.Grid.Refresh();
            if (!ValidarCuentas())
            {
                errorProviderCuentas.SetError(objLabel_Posicion, errorTab);
                datosValidados = false;
            }
            objZalvovexUltraGridManagerCuenta.Grid.Refresh();

            if (!ValidarDomiciliacion())
            {
                errorProviderDomicili.SetError(objLabel_Posicion, errorTab);
                datosValidados = false;
            }
            
            objZalvovexUltraGridManagerDomiciliacion.Grid.Refresh();

            if (!ValidarFinanciero())
            {
                errorProviderDatosFin.SetError(objLabel_Posicion, errorTab);
                datosValidados = false;
            }
            objZalvovexUltraGridManagerFinanciero.Grid.Refresh();

            // Delegations and representatives share errorProviderGestion, so either grid failing
            // marks the same tab.
            if (!ValidarDelegacion() || !ValidarRepresentate())
            {
                errorProviderGestion.SetError(objLabel_Posicion, errorTab);
                datosValidados = false;
            }
            objZalvovexUltraGridManagerDelegacion.Grid.Refresh();
            objZalvovexUltraGridManagerRepresentante.Grid.Refresh();
            
            // Rates and offers share errorProviderTarifas, so either grid failing marks the same
            // tab.
            if (!ValidarTarifa() || !ValidarOferta())
            {
                errorProviderTarifas.SetError(objLabel_Posicion, errorTab);
                datosValidados = false;
            }
            objZalvovexUltraGridManagerTarifas.Grid.Refresh();
            objZalvovexUltraGridManagerOfertas.Grid.Refresh();
            
            if (!ValidarDireccionEntrega())
            {
                errorProviderDirecEntrega.SetError(objLabel_Posicion, errorTab);
                datosValidados = false;
            }
            objZalvovexUltraGridManagerDireccionEntrega.Grid.Refresh();


            // False if any grid failed. Every grid has been refreshed by this point, whatever the
            // result.
            return datosValidados;
        }
        #endregion
        #endregion
    }
}
