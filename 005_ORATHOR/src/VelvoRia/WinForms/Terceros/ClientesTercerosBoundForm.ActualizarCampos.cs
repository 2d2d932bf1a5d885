/*
 * Saves a third-party client, reloads its sub-grids and fills the read-only description fields
 * from the codes the user typed. Saving reads the header into objCliente, clears every error mark
 * and validates the header and the grids. It then writes a new client or updates an existing one,
 * depending on its persistence state. On success it copies the assigned code back into the editors
 * and reruns the lookups in ActualizarCamposExternos. F5 restarts the grids, re-reads the client
 * by code and reruns the same lookups, while F2 runs the save; every lookup goes through
 * getCore().
 */
namespace VelvoRia.WinForms.Terceros
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using WelriTor;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.Comunes;
    using VelvoRia.Core.Terceros;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.WinForms.Util;
    using Zalvovex.TiposDatos;
    using Zalvovex.WinForms.Util;
    using IxraRex;

    public partial class ClientesTercerosBoundForm : FormKey, IScreenId
    {
        #region Eventos

        /// <summary>
        /// Recarga los datos de los grids.
        /// </summary>
        private void Refrescar()
        {
            // Starts all ten grid managers one after another, with no condition. F5 calls this
            // before re-reading the client, so the grids reload even when objCliente is null.
            objZalvovexUltraGridManagerContacto.Start();
            objZalvovexUltraGridManagerCuenta.Start();
            objZalvovexUltraGridManagerFinanciero.Start();
            objZalvovexUltraGridManagerPago.Start();
            objZalvovexUltraGridManagerDomiciliacion.Start();
            objZalvovexUltraGridManagerDelegacion.Start();
            objZalvovexUltraGridManagerRepresentante.Start();
            objZalvovexUltraGridManagerTarifas.Start();
            objZalvovexUltraGridManagerOfertas.Start();
            objZalvovexUltraGridManagerDireccionEntrega.Start();
        }
        #endregion

        #region Botones

        /// <summary>
        /// Save path that F2 also uses. Header values must be read into objCliente before
        /// validation, and old error marks must be cleared before ValidarDatos and ValidarDatosGrid
        /// set new ones. Because of the short-circuit &amp;&amp;, the grid validation runs only
        /// when the header validation passes.
        /// </summary>
        private void Confirmar()
        {
            try
            {
                LeerDatosCabezal();

                LimpiarErrorProviders();
                if (ValidarDatos() && ValidarDatosGrid())
                {
                    // A client whose PersistenceState is New is written; a client in any other
                    // state goes through the update call.
                    if (objCliente.PersistenceState == VelvoRia.Core.PersistenceStateEnum.New)
                    {
                        getCore().writeClienteTercerosOrathor(objCliente);
                    }
                    else
                    {
                        getCore().updateClienteTercerosOrathor(objCliente);
                    }
                    // The core reports failure through objCliente.Error rather than by throwing.
                    // Only an empty error string counts as success; on failure nothing on the form
                    // changes here.
                    if (objCliente.Error.Equals(string.Empty))
                    {
                        // Once the client is written its code is known, so it is copied into both
                        // code editors. Account generation is enabled only at this point because
                        // GenerarCuentas reads the client code from
                        // objZalvovexNumericEditor_Codigo.
                        objZalvovexNumericEditorCodigoCliente.Value = objCliente.Codigo;
                        objZalvovexNumericEditor_Codigo.Value = objCliente.Codigo;
                        objZalvovexTextEditor_NombreCliente.Text = objCliente.NombreCompleto;
                        objZalvovexButton_GenerarCuentas.Enabled = true;

                        ZalvovexMessageBox.Show("El registro se guardó correctamente", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                        // Refreshes the postal code, VAT, withholding, payment, zone and currency
                        // descriptions from the values just saved.
                        ActualizarCamposExternos();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading, validating or persisting is shown in the exception
                // dialog instead of reaching the caller.
                FormException fex = new FormException(ex);
                fex.Show();
            }
        }

        


        #endregion

        #region Métodos

        /// <summary>
        /// First clears the errors held by objCliente, then removes each control's mark on the
        /// eight error providers; setting an empty message removes an ErrorProvider icon.
        /// objCliente must not be null when this runs.
        /// </summary>
        private void LimpiarErrorProviders()
        {
            objCliente.CleanExternalErrors();

            // objLabel_Posicion is cleared on all eight providers, so a mark that any tab's
            // validation placed there is removed as well.
            errorProviderClientes.SetError(objLabel_Posicion, "");
            errorProviderClientes.SetError(objZalvovexNumericEditor_Codigo, "");
            errorProviderClientes.SetError(objZalvovexTextEditor_Dni, "");
            errorProviderClientes.SetError(objZalvovexTextEditor_Empresa, "");
            errorProviderClientes.SetError(objZalvovexTextEditor_Nombre, "");
            errorProviderClientes.SetError(objZalvovexTextEditor_CodigoPostal, "");

            errorProviderCuentas.SetError(objZalvovexComboEditor_TipoIvaAplicar, "");
            errorProviderCuentas.SetError(objLabel_Posicion, "");
            errorProviderCuentas.SetError(objZalvovexTextEditor_TipoIva, "");
            errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "");
            errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "");

            errorProviderDatosFin.SetError(objLabel_Posicion, "");
            errorProviderDatosFin.SetError(objZalvovexTextEditor_FormaPago, "");

            errorProviderDirecEntrega.SetError(objLabel_Posicion, "");

            errorProviderDomicili.SetError(objLabel_Posicion, "");

            errorProviderTarifas.SetError(objLabel_Posicion, "");

            errorProviderGestion.SetError(objZalvovexTextEditor_CodMoneda, "");
            errorProviderGestion.SetError(objZalvovexTextEditor_CodZona, "");
            errorProviderGestion.SetError(objLabel_Posicion, "");

            errorProviderApod.SetError(objLabel_Posicion, "");
            errorProviderApod.SetError(objZalvovexTextEditor_PostalApoderado, "");
        }

        /// <summary>
        /// Passing true makes the five representative fields read-only and passing false makes them
        /// editable; the representative's town field and its postal-code search button are left as
        /// they are.
        /// </summary>
        private void ActivarApoderado(bool bActivar)
        {
            objZalvovexTextEditor_NombreApoderado.ReadOnly = bActivar;
            objZalvovexTextEditor_ApellidoApoderado.ReadOnly = bActivar;
            objZalvovexTextEditor_ApellidoApoderado2.ReadOnly = bActivar;
            objZalvovexTextEditor_DomicilioApoderado.ReadOnly = bActivar;
            objZalvovexTextEditor_PostalApoderado.ReadOnly = bActivar;
        }

        /// <summary>
        /// Assigns shared icons from Imagenes: confirm, refresh and close for the main buttons,
        /// insert icons for the buttons that add grid rows or records, and the search icon for each
        /// lookup button beside a code field.
        /// </summary>
        private void CargarDibujosBotones()
        {
            objZalvovexButtonConfirmarCliente.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonRefrescarCliente.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonCerrar.Appearance.Image = Imagenes.GetBotonSalir();

            objZalvovexButtonNuevoContacto.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButton_BuscarCodigoPostal.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonNuevaCuenta.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButton_BuscarTipoIva.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButton_BuscarRetencion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButton_BuscarProvincia.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButton_BuscarFormaPago.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonNuevoDatoFinanciero.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonNuevoPago.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonNuevaDomiciliacion.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            objZalvovexButtonNuevoRepresentante.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            objZalvovexButtonNuevaDelegacion.Appearance.Image = Imagenes.GetBotonInsertarRegistro();

            //Gestión
            objZalvovexButton_BuscarZona.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButton_BuscarMoneda.Appearance.Image = Imagenes.GetBotonBuscarConcreto();

            //Pestaña de tarifas
            objZalvovexButtonNuevaTarifa.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            objZalvovexButtonNuevoPrecioOferta.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            objZalvovexButtonNuevaDireccionEntrega.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            objZalvovexButton_BuscarPostalApoderado.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
        }

        /// <summary>
        /// Both combos are filled by the Combos helper through ref parameters. The identifier-type
        /// combo must hold a whole number, because ActualizarCamposExternos parses its value and
        /// runs the NIF check only for 1.
        /// </summary>
        private void CargarCombos()
        {
            Combos.cargarComboTipoIva(ref objZalvovexComboEditor_TipoIvaAplicar);
            Combos.cargarComboTipoIdentificador(ref objZalvovexComboEditorTipoIdentificador);
        }

        /// <summary>
        /// Gives five check editors the Tag "N". ActualizarCamposExternos later overwrites four of
        /// these tags with the client's values, while objZalvovexCheckEditorAceptacionEfecto keeps
        /// "N" on that path.
        /// </summary>
        private void CargarCheckEditor()
        {
            objZalvovexCheckEditorIva.Tag = "N";
            objZalvovexCheckEditorRecargo.Tag = "N";
            objZalvovexCheckEditorFactura.Tag = "N";
            objZalvovexCheckEditorAceptacionEfecto.Tag = "N";
            objZalvovexCheckEditorSeguroVenta.Tag = "N";
        }

        /// <summary>
        /// Nif del dni
        /// </summary>
        /// <param name="sNif"></param>
        private void ComprobarNif(string sNif)
        {
            // The identifier is checked only for clients whose postal code resolves to a province
            // with country code "ES". If the postal code is empty, zero or not found, the province
            // is missing, or the country differs, the text colour stays as it was.
            int iRespuesta = 0;
            string sRespuesta = "";
            string sCodigoPais = "ES";

            if (objZalvovexNumericEditor_CodigoPostal.Value != DBNull.Value && objZalvovexNumericEditor_CodigoPostal.Value.ToString() != "0")
            {
                CodigoPostal codigoPostal = getCore().readCodigoPostal(Convert.ToInt64(objZalvovexNumericEditor_CodigoPostal.Value));

                if (codigoPostal != null)
                {
                    Provincia provincia = getCore().readProvincia(codigoPostal.Provincia);

                    if (provincia != null && provincia.PAISCOD.Equals(sCodigoPais))
                    {
                        // An identifier longer than nine characters turns red without any check;
                        // the length is measured before Trim, so surrounding spaces count. A
                        // shorter value is tried as a NIF and, only if that fails, as a CIF, so
                        // iRespuesta ends at 0 or 1. A value that passes either check turns black,
                        // and one that passes neither turns red.
                        if (sNif.Length <= 9)
                        {
                            if (FuncionesGenericas.Verificar_NIF(sNif.Trim(), sRespuesta))
                            {
                                iRespuesta++;
                            }
                            else if (FuncionesGenericas.Verificar_CIF(sNif.Trim(), sRespuesta))
                            {
                                iRespuesta++;
                            }
                            if (iRespuesta == 0 || iRespuesta == 2)
                            {
                                objZalvovexTextEditor_Dni.Appearance.ForeColor = Color.Red;
                            }
                            else
                            {
                                objZalvovexTextEditor_Dni.Appearance.ForeColor = Color.Black;
                            }
                        }
                        else
                        {
                            objZalvovexTextEditor_Dni.Appearance.ForeColor = Color.Red;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Carga los datos de los campos relacionados con el cliente
        /// </summary>
        private void ActualizarCamposExternos()
        {
            // The NIF check runs only when the identifier text is not empty and the
            // identifier-type combo holds 1. int.Parse throws if the combo value is not a whole
            // number.
            if (!objZalvovexTextEditor_Dni.Text.Equals(""))
            {
                if (int.Parse(objZalvovexComboEditorTipoIdentificador.Value.ToString()) == 1)
                {
                    ComprobarNif(objZalvovexTextEditor_Dni.Text);
                }
            }

            // Each lookup reads its own code editor and sets or clears the matching description,
            // and none of them reads a field that another one writes.
            ActualizarCodigoPostal();
            ActualizarTipoIva();
            ActualizarRetencion();
            ActualizarProvinciaRetencion();
            ActualizarFormaDePago();
            ActualizarZona();
            ActualizarMoneda();

            // Copies the tags from the client after every load or save, replacing the "N" defaults
            // set in CargarCheckEditor.
            objZalvovexCheckEditorIva.Tag = objCliente.GIVA;
            objZalvovexCheckEditorRecargo.Tag = objCliente.GRecargo;
            objZalvovexCheckEditorSeguroVenta.Tag = objCliente.SeguroVenta;
            objZalvovexCheckEditorFactura.Tag = objCliente.FactSinDirec;

            ActualizarCodPosApoderado();
        }

        //Información del códido postal del apoderado
        private void ActualizarCodPosApoderado()
        {
            // Looks up the representative's numeric postal code. If a record is found, its code
            // text and town are shown; otherwise both text fields keep their previous contents.
            Int64 iCodPosApod = Convert.ToInt64(objZalvovexNumericEditor_PostalApoderado.Value);
            CodigoPostal codPos = getCore().readCodigoPostal(iCodPosApod);

            if (codPos != null)
            {
                objZalvovexTextEditor_PostalApoderado.Text = codPos.CodPos;
                objZalvovexTextEditor_PoblacionApoderado.Text = codPos.Poblacion;
            }
        }

        /// <summary>
        /// Carga los datos del codigo postal
        /// </summary>
        private void ActualizarCodigoPostal()
        {
            // An empty editor (DBNull) counts as code 0. A non-zero code fills the postal text and
            // the town, then the province name from REGIDEN, then the country name, each step only
            // when the record before it was found. For example, a found postal code whose province
            // is missing shows the code and the town, while the province and country keep their
            // old text. A zero code clears the town, province and country but leaves
            // objZalvovexTextEditor_CodigoPostal unchanged.
            Int64 codigo = objZalvovexNumericEditor_CodigoPostal.Value == DBNull.Value ? 0 : Convert.ToInt64(objZalvovexNumericEditor_CodigoPostal.Value);

            if (codigo != 0)
            {
                CodigoPostal objCodPos = getCore().readCodigoPostal(codigo);
                if (objCodPos != null)
                {
                    objZalvovexTextEditor_CodigoPostal.Text = objCodPos.CodPos;
                    objZalvovexTextEditor_Poblacion.Text = objCodPos.Poblacion;

                    Provincia objProvincia = getCore().readProvincia(objCodPos.Provincia);

                    if (objProvincia != null)
                    {
                        objZalvovexTextEditorProvincia.Text = objProvincia.REGIDEN;

                        Pais objPais = getCore().readPais(objProvincia.PAISCOD);
                        if (objPais != null)
                        {
                            objshmTextEditorPais.Text = objPais.Nombre;
                        }
                    }
                }
            }
            else
            {
                objZalvovexTextEditor_Poblacion.Text = string.Empty;
                objZalvovexTextEditorProvincia.Text = string.Empty;
                objshmTextEditorPais.Text = string.Empty;
            }
        }


        private void ActualizarRetencion()
        {
            // The description follows the code: a found record shows its Descripcion and a miss
            // clears the field. The payment, VAT, zone and currency lookups below follow the same
            // pattern.
            Retencion datosRetencion = getCore().readRetencion(objZalvovexTextEditor_CodigoRetencion.Text);

            if (datosRetencion != null)
            {
                objZalvovexTextEditor_DescripcionRetencion.Text = datosRetencion.Descripcion;
            }
            else
            {
                objZalvovexTextEditor_DescripcionRetencion.Text = string.Empty;
            }
        }

        private void ActualizarProvinciaRetencion()
        {
            // Both the withholding code and the province code must be non-blank after Trim.
            // Otherwise the province code, its description and the IRPF percentage are reset to
            // empty and 0.
            if (!objZalvovexTextEditor_CodigoRetencion.Text.Trim().Equals("") && !objZalvovexTextEditor_ProvinciaRetencion.Text.Trim().Equals(""))
            {
                RetencionProvincia datosRetencionProvincia = null;
                Retencion datosRetencion = getCore().readRetencion(objZalvovexTextEditor_CodigoRetencion.Text);
                Provincia datosProvincia = getCore().readProvincia(objZalvovexTextEditor_ProvinciaRetencion.Text);


                if (datosProvincia != null && datosRetencion != null)
                {
                    // The per-province rate is read with the withholding's CodRetencion and the
                    // province's REGICOD, not with the raw text the user typed.
                    datosRetencionProvincia = getCore().readRetencionProvincia(datosRetencion.CodRetencion, datosProvincia.REGICOD);
                }


                // When a rate is found, the province field is rewritten with REGIACOD, so it shows
                // the code stored on the province record, and the percentage is set. If the
                // province, the withholding or the pair's rate is missing, the typed province code
                // is cleared along with its description, and the percentage drops to 0.
                if (datosRetencionProvincia != null)
                {
                    objZalvovexTextEditor_ProvinciaRetencion.Text = datosProvincia.REGIACOD;
                    objZalvovexTextEditor_DescripcionProvincia.Text = datosProvincia.REGIDEN;
                    objZalvovexNumericEditor_RetIrpf.Value = datosRetencionProvincia.Porcentaje;
                }
                else
                {
                    objZalvovexTextEditor_ProvinciaRetencion.Text = string.Empty;
                    objZalvovexTextEditor_DescripcionProvincia.Text = string.Empty;
                    objZalvovexNumericEditor_RetIrpf.Value = 0;
                }
            }
            else
            {
                objZalvovexTextEditor_ProvinciaRetencion.Text = string.Empty;
                objZalvovexTextEditor_DescripcionProvincia.Text = string.Empty;
                objZalvovexNumericEditor_RetIrpf.Value = 0;
            }
        }

        private void ActualizarFormaDePago()
        {
            // Found-or-clear lookup keyed by the payment-method text.
            FormaDePago datosFormaDePago = getCore().readFormaDePago(objZalvovexTextEditor_FormaPago.Text);

            if (datosFormaDePago != null)
            {
                objZalvovexTextEditorDescripcionPago.Text = datosFormaDePago.Descripcion;
            }
            else
            {
                objZalvovexTextEditorDescripcionPago.Text = string.Empty;
            }
        }

        private void ActualizarTipoIva()
        {
            // Found-or-clear lookup keyed by the VAT-type text.
            TipoIva datosTipoIva = getCore().readTipoIva(objZalvovexTextEditor_TipoIva.Text);

            if (datosTipoIva != null)
            {
                objZalvovexTextEditor_DescripcionIva.Text = datosTipoIva.Descripcion;
            }
            else
            {
                objZalvovexTextEditor_DescripcionIva.Text = string.Empty;
            }
        }

        private void ActualizarZona()
        {
            // Found-or-clear lookup keyed by the zone code; it shows Denominacion rather than a
            // Descripcion.
            Zona datosZona = getCore().readZona(objZalvovexTextEditor_CodZona.Text);

            if (datosZona != null)
            {
                objZalvovexTextEditorDescZona.Text = datosZona.Denominacion;
            }
            else
            {
                objZalvovexTextEditorDescZona.Text = string.Empty;
            }
        }

        private void ActualizarMoneda()
        {
            // Found-or-clear lookup keyed by the currency code.
            Moneda datosMoneda = getCore().readMoneda(objZalvovexTextEditor_CodMoneda.Text);

            if (datosMoneda != null)
            {
                objZalvovexTextEditorDescMoneda.Text = datosMoneda.Descripcion;
            }
            else
            {
                objZalvovexTextEditorDescMoneda.Text = string.Empty;
            }
        }

        /// <summary>
        /// Collects the CodEmpresa of each company chosen in the search form, in the order the
        /// container yields them, and sends the whole list with the client code in one call. The
        /// core's reply text is translated and shown. If the dialog does not return OK, nothing is
        /// sent.
        /// </summary>
        private void GenerarCuentas()
        {
            ArrayList listaEmpresas = new ArrayList();
            int iCodigoCliente = Convert.ToInt32(objZalvovexNumericEditor_Codigo.Value);

            try
            {
                // The search form is constructed with true and is disposed when the using block
                // ends, whether or not the user confirms.
                using (EmpresasSearchBoundForm objSearchForm = new EmpresasSearchBoundForm(true))
                {
                    if (objSearchForm.ShowDialog() == DialogResult.OK)
                    {
                        BusinessContainer<BusinessObject> objContainer = objSearchForm.getSelectedObjects();

                        foreach (BusinessObject obj in objContainer)
                        {
                            // Each selected object is cast to EmpresaOrathor. An object of any
                            // other type throws InvalidCastException, which the catch below shows
                            // in the exception dialog.
                            EmpresaOrathor objEmpresa = (EmpresaOrathor)obj;
                            listaEmpresas.Add(objEmpresa.CodEmpresa);
                        }

                        // Only the company codes are passed to the core, not the company objects.
                        string respuesta = getCore().generarCuentasCliente(iCodigoCliente, listaEmpresas);

                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto(respuesta), Regionalizar.traducirTexto("Información"),
                                                ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                FormException fex = new FormException(ex);
                fex.Show();
            }
        }


        #endregion  

        #region Funciones auxiliares
        /// <summary>
        /// Convertir las letras del IBAN a número
        /// </summary>
        /// <param name="letra"></param>
        /// <returns></returns>
        private int convertIBANletraAnumero(string letra)
        {
            // Maps one upper-case letter to the value used when IBAN letters are replaced by
            // digits before the modulo 97 test, from A=10 through Z=35. For example, "E" gives 14
            // and "S" gives 28, so "ES" becomes 1428. Any other input, such as a lower-case
            // letter, a digit, null or a longer string, falls through the switch and returns 0.
            int number = 0;
            switch (letra)
            {
                case ("A"):
                    number = 10;
                    break;
                case ("B"):
                    number = 11;
                    break;
                case ("C"):
                    number = 12;
                    break;
                case ("D"):
                    number = 13;
                    break;
                case ("E"):
                    number = 14;
                    break;
                case ("F"):
                    number = 15;
                    break;
                case ("G"):
                    number = 16;
                    break;
                case ("H"):
                    number = 17;
                    break;
                case ("I"):
                    number = 18;
                    break;
                case ("J"):
                    number = 19;
                    break;
                case ("K"):
                    number = 20;
                    break;
                case ("L"):
                    number = 21;
                    break;
                case ("M"):
                    number = 22;
                    break;
                case ("N"):
                    number = 23;
                    break;
                case ("O"):
                    number = 24;
                    break;
                case ("P"):
                    number = 25;
                    break;
                case ("Q"):
                    number = 26;
                    break;
                case ("R"):
                    number = 27;
                    break;
                case ("S"):
                    number = 28;
                    break;
                case ("T"):
                    number = 29;
                    break;
                case ("U"):
                    number = 30;
                    break;
                case ("V"):
                    number = 31;
                    break;
                case ("W"):
                    number = 32;
                    break;
                case ("X"):
                    number = 33;
                    break;
                case ("Y"):
                    number = 34;
                    break;
                case ("Z"):
                    number = 35;
                    break;
            }

            return number;
        }

        #endregion

        #region  Captura de teclas
        protected override bool F5()
        {
            try
            {
                // Restarts the grids before the client is re-read, and clears the error marks so
                // that validation icons from before the reload do not stay on screen.
                Refrescar();

                LimpiarErrorProviders();

                if (objCliente != null)
                {
                    // Re-reads the client from the core by its current code, replaces the instance
                    // held in objCliente and reloads the header from the new object.
                    objCliente = getCore().readClienteTercerosOrathor(objCliente.Codigo);

                    CargarDatosCabezal();
                }

                // The external descriptions are recomputed even when objCliente is null, from
                // whatever the editors hold.
                ActualizarCamposExternos();
            }
            catch (Exception ex)
            {
                // Any failure during the reload shows only its message in a plain notice; the
                // method returns true whether or not the reload succeeded.
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }

            return true;
        }

        protected override bool F2()
        {
            try
            {
                // Confirmar catches its own exceptions, so this handler sees only what escapes it;
                // the method returns true in every case.
                Confirmar();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }

            return true;
        }

        #endregion Captura de teclas

        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The event arguments are not read; the user sees only a fixed notice that another
            // user is editing the record.
            ZalvovexMessageBox.Show("Otro usuario está editando el registro ", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
        }
    }
}
