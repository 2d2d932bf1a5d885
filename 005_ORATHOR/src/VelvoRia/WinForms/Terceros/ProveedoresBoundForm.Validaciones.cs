/*
 * Validates and saves the supplier edited on this form. Confirmar runs the whole path: it calls
 * LeerDatosCabezal, clears old errors with LimpiarErrorProviders, checks the header fields with
 * ValidarDatos and, only if those pass, checks the grids with ValidarDatosGrid before writing or
 * updating the supplier through getCore(). Each failed check does two things: it adds an external
 * error to the bound object (objProveedor or a grid row's object) and it sets an ErrorProvider
 * message on the offending control plus objLabel_Posicion. The last of these shows a general
 * "complete the requested data" warning for each provider. ActualizarCodigoPostal fills town,
 * province and country from the chosen postal code id, and a grid event fills description columns
 * for account rows.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Zalvovex.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Terceros;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.Terceros
{
    /// <summary>
    /// Clase ProveedoresBoundForm
    /// </summary>
    public partial class ProveedoresBoundForm : FormKey, IScreenId
    {
        /// <summary>
        /// Checks the header fields and returns false when any check fails. It does not stop at the
        /// first failure, so every error found is recorded in one pass. The identity checks form a
        /// single if/else-if chain, so at most one of these is reported: empty DNI, duplicate DNI,
        /// no person or company data, or both person and company data. The later blocks are
        /// independent of each other.
        /// </summary>
        public bool ValidarDatos()
        {
            bool valido = true;

            string dni = this.objZalvovexTextEditorDni.Text.Trim();
            // Copies the supplier code from the code-lookup editor into the code editor before
            // anything else runs.
            this.objZalvovexNumericEditor_Codigo.Value = this.objZalvovexNumericEditorCodigoProveedor.Value;

            // An empty DNI stops the chain here, so the duplicate lookup is never run with a blank
            // value.
            if (dni.Equals(""))
            {
                this.objProveedor.AddExternalError("Dni", "No puede crear un proveedor sin DNI/CIF");
                this.errorProviderProveedor.SetError(this.objZalvovexTextEditorDni, "No puede crear un proveedor sin DNI/CIF");
                this.errorProviderProveedor.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                valido = false;
            }
      
            else if (this.getCore().existsProveedorOrathorByDni(this.objProveedor.Codigo, dni))
            {
                this.objProveedor.AddExternalError("Dni", "Ya existe un proveedor con este DNI/CIF");
                this.errorProviderProveedor.SetError(this.objZalvovexTextEditorDni, "Ya existe un proveedor con este DNI/CIF");
                this.errorProviderProveedor.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");

                valido = false;
            }
            else if (this.objZalvovexTextEditor_Nombre.Text.Trim() == "" && this.objZalvovexTextEditor_Apellido1.Text.Trim() == "" &&
                this.objZalvovexTextEditor_Apellido2.Text.Trim() == "" && this.objZalvovexTextEditor_Empresa.Text.Trim() == "") 
            {
                this.objProveedor.AddExternalError("Dni", "Los datos del proveedor o la empresa deben completarse");
                this.errorProviderProveedor.SetError(this.objZalvovexTextEditorDni, "Los datos del proveedor o la empresa deben completarse");
                this.errorProviderProveedor.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                valido = false;
            }
            else if (this.objZalvovexTextEditor_Nombre.Text.Trim() != "" || this.objZalvovexTextEditor_Apellido1.Text.Trim() != "" ||
                this.objZalvovexTextEditor_Apellido2.Text.Trim() != "")
            {
                if (this.objZalvovexTextEditor_Empresa.Text.Trim() != "")
                {
                    this.objProveedor.AddExternalError("Dni", "Datos de proveedor y empresa, solo debe completar uno");
                    this.errorProviderProveedor.SetError(this.objZalvovexTextEditorDni, "Datos de proveedor o empresa, solo debe completar uno");
                    this.errorProviderProveedor.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                    valido = false;
                }
            }

            // Si hay Error en Cualificado
            if (this.objZalvovexCheckEditorProveedorCual.Checked)
            {
                if (this.objZalvovexTextEditorTipoCual.Text.Trim().Equals(""))
                {
                    this.objProveedor.AddExternalError("Cualificado", "Debe ingresar un tipo cualificación");
                    this.errorProviderProveedor.SetError(this.objZalvovexTextEditorTipoCual, "Debe ingresar un tipo cualificación");
                    this.errorProviderProveedor.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                    valido = false;
                }
            }

            // *** CODIGO POSTAL ***
            string codpos = this.objZalvovexTextEditorCodigoPostal.Text.Trim();

            // A blank postal code is rejected in the else branch below. The id editor is set to 0
            // there, and the town, province and country fields are left untouched.
            if (!codpos.ToString().Equals(string.Empty))
            {
                CodigoPostal codigoPostal = this.getCore().readCodigoPostal(codpos);

                if (codigoPostal != null)
                {
                    // A postal code id is looked up only when none is set yet or it is 0. An id
                    // already chosen is kept even if the text no longer matches it.
                    if (this.objZalvovexNumericEditor_CodigoPostal.Value == null || Convert.ToInt64(this.objZalvovexNumericEditor_CodigoPostal.Value) == 0)
                    {
                        // When more than one postal code record shares this code text, the user
                        // picks one in a search dialog. With a count of 0 or 1, the record already
                        // read is used directly.
                        int contadorCP = this.getCore().getCodigoPostalCount(codpos);

                        if (contadorCP > 1)
                        {
                            using (CodigoPostalSearchBoundForm frmCP = new CodigoPostalSearchBoundForm(codpos))
                            {
                                // If the dialog is cancelled or returns no selection, the id stays
                                // unset and this block adds no error.
                                if (frmCP.ShowDialog() == DialogResult.OK)
                                {
                                    CodigoPostal selected = (CodigoPostal)frmCP.getSelectedObject();
                                    if (selected != null)
                                    {
                                        this.objZalvovexNumericEditor_CodigoPostal.Value = selected.Id;
                                        // Refreshes the dependent town, province and country
                                        // fields from the id that was just stored.
                                        this.ActualizarCodigoPostal();
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.objZalvovexNumericEditor_CodigoPostal.Value = codigoPostal.Id;
                            this.ActualizarCodigoPostal();
                        }
                    }
                }
                else
                {
                    valido = false;
                    // Resetting the id to 0 means the next validation run looks the code up again
                    // instead of keeping a stale id.
                    this.objZalvovexNumericEditor_CodigoPostal.Value = 0;
                    this.objProveedor.AddExternalError("CodPostal", "Código postal no existe o no se ha ingresado correctamente");
                    this.errorProviderProveedor.SetError(this.objZalvovexTextEditorCodigoPostal, "Código postal no existe o no se ha ingresado correctamente");
                    this.errorProviderProveedor.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                }
            }
            else
            {
                valido = false;
                this.objZalvovexNumericEditor_CodigoPostal.Value = 0;
                this.objProveedor.AddExternalError("CodPostal", "Código postal no existe o no se ha ingresado correctamente");
                this.errorProviderProveedor.SetError(this.objZalvovexTextEditorCodigoPostal, "Código postal no existe o no se ha ingresado correctamente");
                this.errorProviderProveedor.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
            }

            // *** FIN CODIGO POSTAL ***

            // Tipo Cualificación
            if (this.objZalvovexCheckEditorProveedorCual.Checked)
            {
                // This check runs only when the qualified box is ticked and
                // objProveedor.Cualificado is non-blank. A blank value was already reported by the
                // text-editor check above.
                if(!this.objProveedor.Cualificado.Trim().Equals(""))
                {
                    if(!this.getCore().existsTipoCualificacion(this.objProveedor.Cualificado))
                    {
                        this.objProveedor.AddExternalError("Cualificado", "Tipo cualificación no existe o no se ha ingresado correctamente");
                        this.errorProviderProveedor.SetError(this.objZalvovexTextEditorTipoCual, "Tipo cualificación no existe o no se ha ingresado correctamente");
                        valido = false;
                    }
                }
            }

            // Iva Defecto
            if (this.objProveedor.IvaDefecto.Trim().Equals(""))
            {
                this.objProveedor.AddExternalError("IvaDefecto", "Debe ingresar un Tipo Iva");
                this.errorProviderCuentas.SetError(this.objZalvovexTextEditor_TipoIva, "Debe ingresar un Tipo Iva");
                this.errorProviderCuentas.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                valido = false;
            }
            else if (!this.objProveedor.IvaDefecto.Trim().Equals("") && !this.getCore().existsTipoIva(this.objProveedor.IvaDefecto))
            {
                this.objProveedor.AddExternalError("IvaDefecto", "Tipo Iva no existe o no se ha ingresado correctamente");
                this.errorProviderCuentas.SetError(this.objZalvovexTextEditor_TipoIva, "Tipo Iva no existe o no se ha ingresado correctamente");
                this.errorProviderCuentas.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                valido = false;
            }

            // Codigo Retencion
            if (!this.objProveedor.CodRetencion.Trim().Equals("") && !this.getCore().existsRetencion(this.objProveedor.CodRetencion))
            {
                this.objProveedor.AddExternalError("CodRetencion", "No puede crear una cuenta sin retención");
                this.errorProviderCuentas.SetError(this.objZalvovexTextEditor_CodigoRetencion, "No puede crear una cuenta sin retención");
                this.errorProviderCuentas.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                valido = false;
            }

            // Codigo Provincia
            if (this.objProveedor.CodProvinciaRet != 0)
            {
                RetencionProvincia retProvincia = null;
                Retencion retencion = this.getCore().readRetencion(this.objZalvovexTextEditor_CodigoRetencion.Text);
                Provincia provincia = this.getCore().readProvincia(Convert.ToInt64(this.objZalvovexTextEditor_ProvinciaRetencion.Value));
                if (provincia != null && retencion != null)
                {
                    retProvincia = this.getCore().readRetencionProvincia(retencion.CodRetencion, provincia.REGICOD);
                }

                // retProvincia stays null when either lookup fails, so a missing withholding code,
                // a missing province and a missing pair all give the same error.
                if (retProvincia == null)
                {
                    this.objProveedor.AddExternalError("CodProvincia", "Código de Provincia no existe o no se ha ingresado correctamente");
                    this.errorProviderCuentas.SetError(this.objZalvovexTextEditor_ProvinciaRetencion, "Código de Provincia no existe o no se ha ingresado correctamente");
                    this.errorProviderCuentas.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                    valido = false;
                }
            }

            // Forma de Pago
            if (!this.objProveedor.FpDefecto.Trim().Equals("") && !this.getCore().existsFormaDePago(this.objProveedor.FpDefecto))
            {
                this.objProveedor.AddExternalError("FpDefecto", "Forma de Pago no existe o no se ha ingresado correctamente");
                this.errorProviderDatosFin.SetError(this.objZalvovexTextEditor_FormaPago, "Forma de Pago no existe o no se ha ingresado correctamente");
                this.errorProviderDatosFin.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                valido = false;
            }

            // Domiciliación
            if (!this.objProveedor.Domiciliacion.Trim().Equals("") && !this.getCore().existsDomiciliacion(this.objProveedor.Domiciliacion))
            {
                this.objProveedor.AddExternalError("Domiciliacion", "La domiciliacion no pertenece a la empresa actual.");
                this.errorProviderDatosFin.SetError(this.objZalvovexTextEditor_Domiciliacion, "La domiciliacion no existe o no se ha ingresado correctamente");
                this.errorProviderDatosFin.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                valido = false;
            }

            string codpostalapoderado = this.objZalvovexTextEditorPostalApoderado.Text.Trim();

            // Filling any of notary, representative name or either representative surname makes
            // the representative's postal code mandatory, and the code must exist.
            if (this.objZalvovexTextEditor_Notario.Text.Trim() != "" || this.objZalvovexTextEditor_NombreApoderado.Text.Trim() != "" ||
                this.objZalvovexTextEditor_ApellidoApoderado.Text.Trim() != "" || this.objZalvovexTextEditor_ApellidoApoderado2.Text.Trim() != "")
            {
                if (codpostalapoderado.Equals(string.Empty))
                {
                    this.objProveedor.AddExternalError("ApoderadoCodPostal", "Código postal obligatoriamente debe estar asociado a un apoderado");
                    this.errorProviderApod.SetError(this.objZalvovexNumericEditor_PostalApoderado, "Código postal obligatoriamente debe estar asociado a un apoderado");
                    this.errorProviderApod.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                    valido = false;
                }
                else
                {
                    CodigoPostal codigoPostalApod = this.getCore().readCodigoPostal(codpostalapoderado);

                    if (codigoPostalApod == null)
                    {
                        this.objProveedor.AddExternalError("ApoderadoCodPostal", "Código Postal no existe o no se ha ingresado correctamente");
                        this.errorProviderApod.SetError(this.objZalvovexNumericEditor_PostalApoderado, "Código Postal no existe o no se ha ingresado correctamente");
                        this.errorProviderApod.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                        valido = false;
                    }
                }
            }

            // This check also covers a representative postal code typed with no representative
            // data. When representative data is present, the same lookup runs a second time.
            if (!codpostalapoderado.Equals(string.Empty))
            {
                // Asociado a un apoderado solo puede estar un código postal que esté contenido en la lista
                CodigoPostal codPosApo = this.getCore().readCodigoPostal(codpostalapoderado);
                if (codPosApo == null)
                {
                    this.objProveedor.AddExternalError("ApoderadoCodPostal", "Código Postal no existe o no se ha ingresado correctamente");
                    this.errorProviderApod.SetError(this.objZalvovexNumericEditor_PostalApoderado, "Código Postal no existe o no se ha ingresado correctamente");
                    this.errorProviderApod.SetError(this.objLabel_Posicion, "Debe completar los datos solicitados");
                    valido = false;
                }
            }

            return valido;
        }

        /// <summary>
        /// Fills the postal-code text, town, province name and country name from the id held in
        /// objZalvovexNumericEditor_CodigoPostal. The read uses Convert.ToInt64, so a null value
        /// counts as 0. For a non-zero id, each field is filled only as far as the chain of lookups
        /// succeeds: an unknown id changes nothing, and an unknown province leaves the country as
        /// it was.
        /// </summary>
        private void ActualizarCodigoPostal()
        {
            long codigo = Convert.ToInt64(this.objZalvovexNumericEditor_CodigoPostal.Value);

            if (codigo != 0)
            {
                CodigoPostal codigoPostal = this.getCore().readCodigoPostal(codigo);

                if (codigoPostal != null)
                {
                    this.objZalvovexTextEditorCodigoPostal.Text = codigoPostal.CodPos;
                    this.objZalvovexTextEditor_Poblacion.Text = codigoPostal.Poblacion;

                    Provincia provincia = this.getCore().readProvincia(codigoPostal.Provincia);

                    if (provincia != null)
                    {
                        this.objZalvovexTextEditorProvincia.Text = provincia.REGIDEN;
                        Pais pais = this.getCore().readPais(provincia.PAISCOD);

                        if (pais != null)
                        {
                            this.objshmTextEditorPais.Text = pais.Nombre;
                        }
                    }
                }
            }
            else
            {
                this.objZalvovexTextEditor_Poblacion.Text = string.Empty;
                this.objZalvovexTextEditorProvincia.Text = string.Empty;
                this.objshmTextEditorPais.Text = string.Empty;
            }
        }

        /// <summary>
        /// Removes the errors left by a previous Confirmar run: the supplier's external errors and
        /// the ErrorProvider messages. Each ErrorProvider is reset on the controls the validators
        /// in this class set it on, and on objLabel_Posicion. It must run before validation, or old
        /// markers would stay visible next to fields that are now correct.
        /// </summary>
        private void LimpiarErrorProviders()
        {
            // Without this call, errors from earlier attempts would pile up on objProveedor,
            // because ValidarDatos only adds errors and never removes them.
            this.objProveedor.CleanExternalErrors();
            this.errorProviderProveedor.SetError(this.objLabel_Posicion, "");
            this.errorProviderProveedor.SetError(this.objZalvovexNumericEditor_Codigo, "");
            this.errorProviderProveedor.SetError(this.objZalvovexTextEditorDni, "");
            this.errorProviderProveedor.SetError(this.objZalvovexTextEditor_Empresa, "");
            this.errorProviderProveedor.SetError(this.objZalvovexTextEditor_Nombre, "");
            
            //Error Cuentas
            this.errorProviderProveedor.SetError(this.objZalvovexTextEditorCodigoPostal, "");
            this.errorProviderProveedor.SetError(this.objZalvovexTextEditorTipoCual, "");
            this.errorProviderCuentas.SetError(this.objLabel_Posicion, "");
            this.errorProviderCuentas.SetError(this.objZalvovexTextEditor_TipoIva, "");
            this.errorProviderCuentas.SetError(this.objZalvovexTextEditor_ProvinciaRetencion, "");
            this.errorProviderCuentas.SetError(this.objZalvovexTextEditor_CodigoRetencion, "");


            //Error Datos Financieros
            this.errorProviderDatosFin.SetError(this.objLabel_Posicion, "");
            this.errorProviderDatosFin.SetError(this.objZalvovexTextEditor_FormaPago, "");
            this.errorProviderDatosFin.SetError(this.objZalvovexTextEditor_Domiciliacion, "");

            //Error Domiciliacion
            this.errorProviderDomicili.SetError(this.objLabel_Posicion, "");

            //Error Delegacion
            this.errorProviderDelegacion.SetError(this.objLabel_Posicion, "");

            //Error Apoderado
            this.errorProviderApod.SetError(this.objLabel_Posicion, "");
            this.errorProviderApod.SetError(this.objZalvovexNumericEditor_PostalApoderado, "");
            

            //Error SRI
            this.errorProviderSri.SetError(this.objLabel_Posicion, "");
        }

        /// <summary>
        /// Validates every row of the accounts grid and returns false if any row fails. Rows marked
        /// Deleted or NotPersistent are skipped. Other rows must pass their own IsValid, and a
        /// non-blank company code or VAT code on the row must exist.
        /// </summary>
        private bool ValidarCuentas()
        {
            bool valido = true;

            foreach (UltraGridRow row in this.objZalvovexWinGridCuentas.Rows)
            {
                ProveedorCuenta proveedorCuenta = (ProveedorCuenta)row.ListObject;
                // Clears the row's external errors before checking, so each call reports only the
                // current problems.
                proveedorCuenta.CleanExternalErrors();

                if ((proveedorCuenta.PersistenceState != PersistenceStateEnum.Deleted) &&
                    (proveedorCuenta.PersistenceState != PersistenceStateEnum.NotPersistent))
                {
                    if (!proveedorCuenta.IsValid())
                    {
                        valido = false;
                    }

                    if ((proveedorCuenta.CodEmpresa != null) && (proveedorCuenta.CodEmpresa.Trim() != string.Empty) &&
                        (!this.getCore().existsEmpresaOrathor(proveedorCuenta.CodEmpresa)))
                    {
                        proveedorCuenta.AddExternalError("CodEmpresa", "Código de empresa no existe");
                        valido = false;
                    }

                    if ((proveedorCuenta.IVAEmpresa != null) && (proveedorCuenta.IVAEmpresa.Trim() != string.Empty) &&
                        (!this.getCore().existsTipoIva(proveedorCuenta.IVAEmpresa)))
                    {
                        proveedorCuenta.AddExternalError("IVAEmpresa", "Código de iva no existe");
                        valido = false;
                    }
                }
            }
            return valido;
        }

        /// <summary>
        /// Validates the direct-debit grid rows, which are ProveedorCuenta objects. Deleted and
        /// NotPersistent rows are skipped. The checks are IsValid, existence of any non-blank
        /// company, bank and branch code, and IBAN completeness and check digits.
        /// </summary>
        private bool ValidarDomiciliacion()
        {
            bool valido = true;

            foreach (UltraGridRow row in this.objZalvovexWinGridDomiciliacionBancaria.Rows)
            {
                ProveedorCuenta proveedorDomici = (ProveedorCuenta)row.ListObject;

                if ((proveedorDomici.PersistenceState != PersistenceStateEnum.Deleted) &&
                    (proveedorDomici.PersistenceState != PersistenceStateEnum.NotPersistent))
                {
                    if (!proveedorDomici.IsValid())
                    {
                        valido = false;
                    }

                    if ((proveedorDomici.CodEmpresa != null) && (proveedorDomici.CodEmpresa.Trim() != string.Empty) &&
                        (!this.getCore().existsEmpresaOrathor(proveedorDomici.CodEmpresa)))
                    {
                        proveedorDomici.AddExternalError("CodEmpresa", "Código de empresa no existe");
                        valido = false;
                    }

                    if ((proveedorDomici.Banco != null) && (proveedorDomici.Banco.Trim() != string.Empty) &&
                        (!this.getCore().existsBanco(proveedorDomici.Banco)))
                    {
                        proveedorDomici.AddExternalError("Banco", "Código de banco no existe");
                        valido = false;
                    }

                    // The branch is looked up together with the row's Banco, so a branch is judged
                    // within its bank.
                    if ((proveedorDomici.Agencia != null) && (proveedorDomici.Agencia.Trim() != string.Empty) &&
                        (!this.getCore().existsAgencia(proveedorDomici.Banco, proveedorDomici.Agencia)))
                    {
                        proveedorDomici.AddExternalError("Agencia", "Código de agencia no existe");
                        valido = false;
                    }

                    // The IBAN check runs only when Iban is non-blank. All six parts must then be
                    // present, or the row gets "incomplete" without the checksum being run. Null
                    // parts are treated as empty strings.
                    if ((proveedorDomici.Iban != null) && (proveedorDomici.Iban.Trim() != string.Empty))
                    {
                        string ibanPais = (proveedorDomici.IbanPais == null ? "" : proveedorDomici.IbanPais.Trim());
                        string ibanDC = (proveedorDomici.IbanDC == null ? "" : proveedorDomici.IbanDC.Trim());
                        string banco = (proveedorDomici.Banco == null ? "" : proveedorDomici.Banco.Trim());
                        string agencia = (proveedorDomici.Agencia == null ? "" : proveedorDomici.Agencia.Trim());
                        string digcC = (proveedorDomici.DigitoControl == null ? "" : proveedorDomici.DigitoControl.Trim());
                        string ctaB = (proveedorDomici.CtaBancaria == null ? "" : proveedorDomici.CtaBancaria.Trim());

                        if (string.IsNullOrEmpty(ibanPais) || string.IsNullOrEmpty(ibanDC) || string.IsNullOrEmpty(banco) ||
                            string.IsNullOrEmpty(agencia) || string.IsNullOrEmpty(digcC) || string.IsNullOrEmpty(ctaB))
                        {
                            proveedorDomici.AddExternalError("Iban", "Datos incompletos de Iban");
                            valido = false;
                        }
                        else
                        {
                            // Only the full Iban string is checksummed. The separate bank, branch
                            // and account fields are not compared with it here.
                            if (!this.ValidarIban(proveedorDomici.Iban))
                            {
                                proveedorDomici.AddExternalError("Iban", "Código de Iban inválido");
                                valido = false;
                            }
                        }
                    }
                }
            }

            return valido;
        }

        /// <summary>
        /// Validates the financial-data grid. It skips Deleted and NotPersistent rows, clears each
        /// row's external errors, and requires IsValid plus existence of any non-blank company code
        /// and payment method.
        /// </summary>
        private bool ValidarFinanciero()
        {
            bool valido = true;

            foreach (UltraGridRow row in this.objZalvovexWinGridFinancieros.Rows)
            {
                ProveedorFinanciero proveedorFinanciero = (ProveedorFinanciero)row.ListObject;
                proveedorFinanciero.CleanExternalErrors();
                if ((proveedorFinanciero.PersistenceState != PersistenceStateEnum.Deleted) &&
                    (proveedorFinanciero.PersistenceState != PersistenceStateEnum.NotPersistent))
                {
                    if (!proveedorFinanciero.IsValid())
                    {
                        valido = false;
                    }

                    if ((proveedorFinanciero.CodEmpresa != null) && (proveedorFinanciero.CodEmpresa.Trim() != string.Empty) &&
                        (!this.getCore().existsEmpresaOrathor(proveedorFinanciero.CodEmpresa)))
                    {
                        proveedorFinanciero.AddExternalError("CodEmpresa", "Código de empresa no existe");
                        valido = false;
                    }

                    if ((proveedorFinanciero.FormaPago != null) && (proveedorFinanciero.FormaPago.Trim() != string.Empty) &&
                        (!this.getCore().existsFormaDePago(proveedorFinanciero.FormaPago)))
                    {
                        proveedorFinanciero.AddExternalError("FormaPago", "Código de forma de pago no existe");
                        valido = false;
                    }
                }
            }

            return valido;
        }

        /// <summary>
        /// Validates the delivery-address grid. Each active row must pass IsValid, and a non-blank
        /// CodAPostal must match an existing postal code. Deleted and NotPersistent rows are
        /// skipped.
        /// </summary>
        private bool ValidarDelegacion()
        {
            bool valido = true;
            ProveedorDireccion proveedorDireccion;
            foreach (UltraGridRow row in this.objZalvovexWinGridDireccionEntrega.Rows)
            {
                proveedorDireccion = (ProveedorDireccion)row.ListObject;
                proveedorDireccion.CleanExternalErrors();
                if ((proveedorDireccion.PersistenceState != PersistenceStateEnum.Deleted) &&
                    (proveedorDireccion.PersistenceState != PersistenceStateEnum.NotPersistent))
                {
                    if (!proveedorDireccion.IsValid())
                    {
                        valido = false;
                    }

                    // The two tests together mean a code made only of spaces is not looked up.
                    if (!string.IsNullOrEmpty(proveedorDireccion.CodAPostal) && !string.IsNullOrWhiteSpace(proveedorDireccion.CodAPostal))
                    {
                        CodigoPostal codPos = getCore().readCodigoPostal(proveedorDireccion.CodAPostal);

                        if (codPos == null)
                        {
                            proveedorDireccion.AddExternalError("CodAPostal", "Código postal inválido");
                            valido = false;
                        }
                    }
                }
           }
            return valido;
        }

        /// <summary>
        /// Applies the IBAN mod-97 check to a 24-character IBAN; any other length returns false.
        /// The first four characters (country letters and check digits) are moved to the end. The
        /// two letters are replaced by their numbers from convertIBANletraAnumero. For example,
        /// "ES12" followed by 20 digits becomes those 20 digits + "14" + "28" + "12". That 26-digit
        /// number is valid when it leaves remainder 1 when divided by 97.
        /// </summary>
        private bool ValidarIban(string iban)
        {
            bool valido = true;
            string ibanpais = string.Empty;
            string weird = string.Empty;

            if (iban.Length != 24)
            {
                 return false;
            }
  
            ibanpais = iban.Substring(0, 4);
            // weird keeps the original first four characters, so the check digits can be taken
            // from positions 2 and 3 after iban has been cut.
            weird = ibanpais;

            iban = iban.Remove(0, 4);
            char[] chars = ibanpais.ToCharArray(0, 2);

            iban = iban + convertIBANletraAnumero(chars[0].ToString()) 
                + convertIBANletraAnumero(chars[1].ToString())  
                + weird.Substring(2, 2);
            
            // decimal is used because a 26-digit value overflows long but fits in decimal.
            // decimal.Parse throws if any non-digit remains in the account part, and that
            // exception reaches the catch in Confirmar.
            if (decimal.Parse(iban) % 97 != 1)
            {
                return false;
            }

            return valido;
        }

        /// <summary>
        /// Runs all six grid checks without stopping at the first failure and returns false if any
        /// fails. Each failing grid puts the general message on objLabel_Posicion through its own
        /// ErrorProvider. Each grid is refreshed afterwards so that external errors just added to
        /// row objects are redrawn.
        /// </summary>
        public bool ValidarDatosGrid()
        {
            bool valido = true;
            string error = "Debe completar los datos solicitados";

            // Grid Contactos
            if (this.objZalvovexUltraGridManagerContacto.HasDataError)
            {
                this.errorProviderProveedor.SetError(this.objLabel_Posicion, error);
                valido = false;
            }
            this.objZalvovexUltraGridManagerContacto.Grid.Refresh();

            // Grid Cuentas
            if (!this.ValidarCuentas())
            {
                this.errorProviderCuentas.SetError(this.objLabel_Posicion, error);
                valido = false;
            }
            this.objZalvovexUltraGridManagerCuenta.Grid.Refresh();

            // Grid Domiciliaciones
            if (!this.ValidarDomiciliacion())
            {
                this.errorProviderDomicili.SetError(this.objLabel_Posicion, error);
                valido = false;
            }
            this.objZalvovexUltraGridManagerDomiciliacion.Grid.Refresh();

            // Grid Financieros
            if (!this.ValidarFinanciero())
            {
                this.errorProviderDatosFin.SetError(this.objLabel_Posicion, error);
                valido = false;
            }
            this.objZalvovexUltraGridManagerFinanciero.Grid.Refresh();

            // Grid Delegaciones
            if (!this.ValidarDelegacion())
            {
                this.errorProviderDelegacion.SetError(this.objLabel_Posicion, error);
                valido = false;
            }
            this.objZalvovexUltraGridManagerDelegacion.Grid.Refresh();
            
            // Grid SRI
            if (this.objZalvovexUltraGridManagerSRI.HasDataError)
            {
                this.errorProviderSri.SetError(this.objLabel_Posicion, error);
                valido = false;
            }
            this.objZalvovexUltraGridManagerSRI.Grid.Refresh();

            return valido;
        }
        
        /// <summary>
        /// Saves the supplier after validation. The &amp;&amp; means grid checks run only when the
        /// header is valid, so grid errors appear only once the header problems are gone. A New
        /// supplier is written, and any other state is updated. The code, name and
        /// generate-accounts button are refreshed, and the success message shown, only when
        /// objProveedor.Error is empty after the save. Any exception along the way is shown in a
        /// FormException window.
        /// </summary>
        private void Confirmar()
        {
            try
            {
                // Header data is read before the errors are cleared and validation starts. The
                // order matters because ValidarDatos checks objProveedor properties as well as
                // editor text.
                this.LeerDatosCabezal();
                this.LimpiarErrorProviders();  
                if (this.ValidarDatos() && this.ValidarDatosGrid())
                {
                    if (this.objProveedor.PersistenceState == PersistenceStateEnum.New)
                    {
                        this.getCore().writeProveedorOrathor(this.objProveedor);
                    }
                    else
                    {
                        this.getCore().updateProveedorOrathor(this.objProveedor);
                    }

                    if (this.objProveedor.Error.Equals(string.Empty))
                    {
                        // Both code editors get the stored Codigo, so a supplier that has just
                        // been created shows its assigned code.
                        this.objZalvovexNumericEditorCodigoProveedor.Value = this.objProveedor.Codigo;
                        this.objZalvovexNumericEditor_Codigo.Value = this.objProveedor.Codigo;
                        this.objZalvovexTextEditor_NombreProveedor.Text = this.objProveedor.NombreCompleto;
                        this.objZalvovexButton_GenerarCuentas.Enabled = true;

                        ZalvovexMessageBox.Show("El registro se guardó correctamente", "Información", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                        ActualizarCamposExternos();
                    }
                }
            }
            catch (Exception ex)
            {
                FormException fex = new FormException(ex); fex.Show();
            }
        }

        /// <summary>
        /// Converts one uppercase letter A to Z into its IBAN value, 10 to 35; for example, "E"
        /// gives 14. Any other string, including lowercase letters and digits, gives 0.
        /// </summary>
        private int convertIBANletraAnumero(string letra)
        {
            int valor = 0;
            string let = letra;

            switch (let)
            {
                case "A":
                    valor = 10;
                    break;
                case "B":
                    valor = 11;
                    break;
                case "C":
                    valor = 12;
                    break;
                case "D":
                    valor = 13;
                    break;
                case "E":
                    valor = 14;
                    break;
                case "F":
                    valor = 15;
                    break;
                case "G":
                    valor = 16;
                    break;
                case "H":
                    valor = 17;
                    break;
                case "I":
                    valor = 18;
                    break;
                case "J":
                    valor = 19;
                    break;
                case "K":
                    valor = 20;
                    break;
                case "L":
                    valor = 21;
                    break;
                case "M":
                    valor = 22;
                    break;
                case "N":
                    valor = 23;
                    break;
                case "O":
                    valor = 24;
                    break;
                case "P":
                    valor = 25;
                    break;
                case "Q":
                    valor = 26;
                    break;
                case "R":
                    valor = 27;
                    break;
                case "S":
                    valor = 28;
                    break;
                case "T":
                    valor = 29;
                    break;
                case "U":
                    valor = 30;
                    break;
                case "V":
                    valor = 31;
                    break;
                case "W":
                    valor = 32;
                    break;
                case "X":
                    valor = 33;
                    break;
                case "Y":
                    valor = 34;
                    break;
                case "Z":
                    valor = 35;
                    break;
            }
            return valor;
        }

        /// <summary>
        /// Runs as each account row is initialised and fills the display-only company and VAT
        /// descriptions from the row's codes. A description is left unchanged when its lookup
        /// returns null. Exceptions are shown in a FormException window instead of escaping the
        /// grid event.
        /// </summary>
        private void objZalvovexWinGridCuentas_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                ProveedorCuenta proveedorCuenta = (ProveedorCuenta)e.Row.ListObject;

                EmpresaOrathor empresa = this.getCore().readEmpresaOrathor(proveedorCuenta.CodEmpresa);

                if (empresa != null)
                {
                    proveedorCuenta.DescripcionEmpresa = empresa.Denominacion;
                }

                TipoIva tipoIva = this.getCore().readTipoIva(proveedorCuenta.IVAEmpresa);

                if (tipoIva != null)
                {
                    proveedorCuenta.DescripcionIva = tipoIva.Descripcion;
                }
            }
            catch (Exception ex)
            {
                FormException fex = new FormException(ex); fex.Show();
            }
        }
    }
}
