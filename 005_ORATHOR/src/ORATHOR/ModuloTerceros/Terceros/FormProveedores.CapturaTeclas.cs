/*
 * Handles the supplier form's keyboard commands and several control events: saving (F2), starting
 * a new record (F3), cancelling (F5), deleting (F11), closing, generating accounts, checking the
 * SRI grid's expiry dates, and the retention and "Tipo Cual" lookups. The bProveedor flag ties F3,
 * F2 and F5 together: F3 sets it to enter new-record mode, F2 then creates the supplier the first
 * time and clears it, and F5 clears it when going back to a stored record. The save paths share
 * one gate: they go on only when comprobacionErrorTab returns 7, then persist through
 * ConfirmarCambios or through the header and grid objects' Confirmar methods.
 * VerificarSiHayCambios returns a DialogResult, and that result decides whether generating
 * accounts, cancelling or closing saves first, discards the edits or stops.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using WelriTor;
using GarlaVan;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;
using IxraRex;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloTerceros.Terceros
{
    public partial class FormProveedores : FormKey, IScreenId
    {
        #region OBJeto grid_SRI
        /// <summary>
        /// Checks the "PrRSRIFCad" cell of the SRI grid when editing ends and rewrites it as
        /// "MM/aaaa". It acts only when the active cell is that column and holds text, and leaves
        /// any other cell alone. Parse errors throw inside the try and are shown through
        /// FormException. One such case is a slashed input too short for a four-digit year, such as
        /// "03/202": its length passes the check below, but Substring(3, 4) runs past the end.
        /// </summary>
        private void objZalvovexWinGridSRI_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (objZalvovexWinGridSRI.ActiveRow != null && objZalvovexWinGridSRI.ActiveRow.Cells["PrRSRIFCad"] != null && objZalvovexWinGridSRI.ActiveRow.Cells["PrRSRIFCad"].IsActiveCell && objZalvovexWinGridSRI.ActiveCell.Text != string.Empty)
                {
                    string date = objZalvovexWinGridSRI.ActiveCell.Text;
                    // Fewer than six characters cannot hold two month digits and four year digits.
                    // The code only shows a warning, and the cell keeps what was typed.
                    if (date.Length < 6)
                    {
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Formato de fecha incorrecto, debe ser \"MM/aaaa\""), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                    }
                    else
                    {
                        // The first two characters are read as the month and the next four, after
                        // an optional slash, as the year. For example, "032027" gives month 3 and
                        // year 2027. A non-numeric part makes int.Parse throw, and the catch below
                        // reports it.
                        int month = int.Parse(date.Substring(0, 2));
                        int year = int.Parse(date.Substring(date[2] == '/' ? 3 : 2, 4));

                        // The year must not be earlier than the current year from DateTime.Now. A
                        // month of 0 or 13 also fails here.
                        if ((month >= 1 && month <= 12) && (year >= DateTime.Now.Year))
                        {
                            // Normalizes the cell text. For example, the input "032027" is parsed
                            // as month 3 and becomes "03/2027", because PadLeft keeps the month at
                            // two digits.
                            objZalvovexWinGridSRI.ActiveCell.Value = month.ToString().PadLeft(2, '0') + "/" + year.ToString();
                        }
                        else
                        {
                            ZalvovexMessageBox.Show(Regionalizar.traducirTexto(
                                "Formato de fecha incorrecto, debe ser \"MM/aaaa\"\nVerifique que el mes este comprendido entre 01 y 12,\ny que el año sea mayor o igual al actual."),
                                Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);

                            // When the date is rejected, the cell goes back to its value from
                            // before the edit (OriginalValue), so an invalid date does not stay in
                            // the grid.
                            objZalvovexWinGridSRI.ActiveCell.Value = objZalvovexWinGridSRI.ActiveCell.OriginalValue;
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                Zalvovex.WinForms.Util.FormException formException = new FormException(exc);
                formException.Show();
            }
        }

        /// <summary>
        /// Elimina los espacios en tipo de documento del grid de SRI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridSRI_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            if (e.Row != null && e.Row.Cells["PrRSRITipDoc"] != null)
            {
                // Trims the document type of each row as the grid initializes it, so values padded
                // with spaces are shown without them.
                e.Row.Cells["PrRSRITipDoc"].Value = e.Row.Cells["PrRSRITipDoc"].Value.ToString().Trim();
            }
        }
        #endregion

        #region evento Generar_Cuentas
        /// <summary>
        /// Saves pending changes before generating accounts. Yes or None from VerificarSiHayCambios
        /// lets it continue, and Cancel brings the form back to the front. No ends the handler
        /// without generating anything.
        /// </summary>
        private void objZalvovexButton_GenerarCuentas_Click(object sender, EventArgs e)
        {
            DialogResult Opcion = VerificarSiHayCambios(new CancelEventArgs());

            if (Opcion == DialogResult.Yes || Opcion == DialogResult.None)
            {
                // ConfirmarCambios must finish before generarCuentas runs, and both run only when
                // the tab checks return 7.
                if (comprobacionErrorTab() == 7)
                {
                    ConfirmarCambios();
                    generarCuentas();
                }
                else
                {
                    // When the tab checks fail, nothing is saved or generated, and the form is
                    // brought back to the front.
                    this.Activate();
                }
            }
            else if (Opcion == System.Windows.Forms.DialogResult.Cancel)
            {
                this.Activate();
            }
        }

        /// <summary>
        /// Asks the user to pick companies, then requests account generation for the current
        /// supplier in each of them and shows the message returned by
        /// getCoreFactory().generarCuentasProveedor. If the company dialog does not close with OK,
        /// nothing is generated and no message appears.
        /// </summary>
        private void generarCuentas()
        {
            ArrayList arrayListEmpresas = new ArrayList();
            // The supplier code is read as an int from the code text box.
            int iCodProveedor = int.Parse(objZalvovexTextEditor_Codigo.Text);
            // This flag stays true only when the accounts grid has no rows; the branch below sets
            // it to false when account rows exist. generarCuentasProveedor receives the flag and
            // uses it to tell the two cases apart.
            bool bGenCuentaProvN = true;
            try
            {
                if (this.objZalvovexWinGridCuentas.Rows.Count > 0)
                {
                    bGenCuentaProvN = false;
                    int intCont1 = 0;
                    string[][] arrayCuentas = new string[this.objZalvovexWinGridCuentas.Rows.Count][];
                    foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGridCuentas.Rows)
                    {
                        arrayCuentas[intCont1] = new string[2];

                        arrayCuentas[intCont1][0] = Convert.ToString(objUltraGridRow.Cells[1].Text).Trim();
                        arrayCuentas[intCont1][1] = Convert.ToString(objUltraGridRow.Cells[2].Text).Trim();

                        intCont1 += 1;
                    }

                    // The using block disposes of the company search dialog once its selection has
                    // been read.
                    using (EmpresasSearchBoundForm objEmpresasSearchBoundForm = new EmpresasSearchBoundForm(true))
                    {
                        if (objEmpresasSearchBoundForm.ShowDialog() == DialogResult.OK)
                        {
                            //Agregamos a la lista las empresas seleccionadas
                            BusinessContainer<BusinessObject> objBusinessContainer = objEmpresasSearchBoundForm.getSelectedObjects();
                            foreach (BusinessObject objBusinessObject in objBusinessContainer)
                            {
                                EmpresaOrathor objEmpresaOrathor = (EmpresaOrathor)objBusinessObject;
                                // Only the company codes are collected. Each selected object is
                                // cast to EmpresaOrathor, so an object of any other type would
                                // throw and be reported by the catch.
                                arrayListEmpresas.Add(objEmpresaOrathor.CodEmpresa);
                            }

                            // Example: for supplier 15 with existing account rows and companies 1
                            // and 4 selected, the call is generarCuentasProveedor(15, [1, 4],
                            // false), and the returned text is shown unchanged.
                            string strMensajeResultado = this.getCoreFactory().generarCuentasProveedor(iCodProveedor, arrayListEmpresas, bGenCuentaProvN);
                            ZalvovexMessageBox.Show(strMensajeResultado, "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                        }
                    }
                }
                else
                {
                    // This branch makes the same selection and the same call as the one above. The
                    // only difference is that it passes true, because the supplier has no account
                    // rows yet.
                    using (EmpresasSearchBoundForm objEmpresasSearchBoundForm = new EmpresasSearchBoundForm(true))
                    {
                        if (objEmpresasSearchBoundForm.ShowDialog() == DialogResult.OK)
                        {
                            //Agregamos a la lista las empresas seleccionadas
                            BusinessContainer<BusinessObject> objBusinessContainer = objEmpresasSearchBoundForm.getSelectedObjects();
                            foreach (BusinessObject objBusinessObject in objBusinessContainer)
                            {
                                EmpresaOrathor objEmpresaOrathor = (EmpresaOrathor)objBusinessObject;
                                arrayListEmpresas.Add(objEmpresaOrathor.CodEmpresa);
                            }

                            string strMensajeResultado = this.getCoreFactory().generarCuentasProveedor(iCodProveedor, arrayListEmpresas, bGenCuentaProvN);
                            ZalvovexMessageBox.Show(strMensajeResultado, "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Zalvovex.WinForms.Util.FormException formException = new FormException(exc);
                formException.Show();
            }
        }
        #endregion

        /// <summary>
        /// Adds the screen identifier object to the end of the window title through string.Concat,
        /// which uses the object's ToString. Each call adds it again.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("03", "0300006");
            this.Text = string.Concat(this.Text, objScreenId);
        }

        #region F2_Grabar
        /// <summary>
        /// Save command with two modes, chosen by bProveedor. In new-record mode it validates with
        /// comprobacionesErrorProvider, creates the supplier, and returns false unless an exception
        /// is caught. Otherwise it saves every section of the stored supplier once the tabs pass
        /// comprobacionErrorTab with 7. Errors are shown modally through FormException, and the
        /// method then returns true.
        /// </summary>
        protected override bool F2()
        {
            try
            {
                if (bProveedor == true)
                {
                    if (this.comprobacionesErrorProvider() == true)
                    {
                        CrearProveedorPrimeraVez();
                        // The flag is cleared only after CrearProveedorPrimeraVez returns. If
                        // validation fails or creation throws, the form stays in new-record mode
                        // and the next F2 tries again.
                        bProveedor = false;
                    }

                    return false;
                }
                else
                {
                    if (comprobacionErrorTab() == 7)
                    {
                        // ComprobarNif runs on the DNI field before the header is read again and
                        // saved.
                        ComprobarNif(this.objZalvovexTextEditorDni.Text);
                        llenarCabeceraLectura();
                        // The sections are confirmed in a fixed order: header, accounts, financial
                        // data, then the bank, delegation and SRI grids. If one of them throws,
                        // the later ones are not confirmed and the error markers are not cleared.
                        this.objClassCabeceraProveedores.Confirmar();
                        this.objClassCabeceraCuenta.Confirmar();
                        this.comprobacionesErrorProviderCuentas(); // comprobaciones para las cuentas contables
                        this.objClassCabeceraFinanciero.Confirmar();
                        this.objZalvovexGridSoloClassBancaria.Confirmar();
                        this.objZalvovexGridSoloClassDelegacion.Confirmar();
                        this.objZalvovexGridSoloClassSRI.Confirmar();
                        // Error markers are cleared and the form is reloaded only after every
                        // Confirmar call has returned.
                        this.LimpiarErrorProvidersFormulario();
                        this.Refrescar();
                    }
                }
            }
            catch (Exception exc)
            {
                Zalvovex.WinForms.Util.FormException formException = new FormException(exc);
                formException.ShowDialog();
            }
            return true;
        }
        #endregion f2_grabar
        #region F3_NUEVO
        /// <summary>
        /// Starts a new supplier. If the form is already in new-record mode and the code in the
        /// text box does not exist in RePro, that pending supplier is created first, so it is
        /// stored before the screen is cleared. The form then enters new-record mode, clears the
        /// header, sets the code to "0", and moves focus to the DNI field. Always returns true.
        /// </summary>
        protected override bool F3()
        {
            // The && short-circuits, so RePro.Existe and the Int64 conversion of the code run only
            // in new-record mode.
            if (bProveedor == true && !VelvoRia.SQLOrathor.Tablas.RePro.Existe(Convert.ToInt64(this.objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal()))
            {
                CrearProveedorPrimeraVez();
            }
            // New-record mode is entered here whatever happened above; F2 and F5 below are where
            // it is cleared.
            bProveedor = true;
            this.objZalvovexTabControlProductos.Tabs[0].Selected = true; //Selecciona el primer tab
            this.objClassCabeceraProveedores.LimpiarPantalla();
            this.objClassCabeceraProveedores.TabularClave();
            // F5 treats a code of "0", like an empty code, as meaning that no stored supplier is
            // on screen.
            this.objZalvovexTextEditor_Codigo.Text = "0";
            this.objZalvovexTextEditorDni.Focus();
            ActualizarCamposExternos();
            LimpiarErrorProvidersFormulario();
            // The registration date defaults to now, and the supplier code, name and NIF display
            // fields are emptied, so nothing from the previous supplier remains.
            this.objZalvovexDateTimeEditorFechaAlta.Value = DateTime.Now;
            this.objZalvovexTextEditorCodigoProveedor.Text = string.Empty;
            this.objZalvovexTextEditor_NombreProveedor.Text = string.Empty;
            this.objZalvovexTextEditor_DniNif.Text = string.Empty;

            return true;
        }
        #endregion NUEVO
        #region F11_ELIMINAR
        /// <summary>
        /// Deletes the supplier whose code is in the code text box, after a Yes/No confirmation. An
        /// empty code does nothing. A non-numeric or unknown code shows a warning and puts back the
        /// code of the supplier currently loaded. Always returns true.
        /// </summary>
        protected override bool F11()
        {
            try
            {
                if (this.objZalvovexTextEditor_Codigo.Text != "")
                {
                    long i64;
                    if (Int64.TryParse(this.objZalvovexTextEditor_Codigo.Text, out i64) == true)
                    {
                        if (VelvoRia.SQLOrathor.Tablas.RePro.Existe(Convert.ToInt64(i64), BBDDOrathor.GetConexionPrincipal()) == true)
                        {
                            DialogResult Opcion = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿Desea Eliminar el proveedor ahora?"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Advertencia);

                            if (Opcion.Equals(DialogResult.Yes))
                            {
                                VelvoRia.SQLOrathor.Tablas.RePro.BorrarProveedor(Convert.ToInt64(this.objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal());
                                // After the deletion the header moves to the last record and is
                                // read again. The secondary tabs are then reloaded with the code
                                // in objZalvovexTextEditorCodigoProveedor.
                                this.objClassCabeceraProveedores.UltimoRegistro();
                                this.llenarCabeceraLectura();
                                //Es necesario inicializar TODOS los tabs porque no se actualizan en el objClassCabeceraProveedores
                                this.InitializeTabsSecundarias(Convert.ToInt64(this.objZalvovexTextEditorCodigoProveedor.Text));
                                ActualizarCamposExternos();
                                this.objZalvovexTabControlProductos.Tabs[0].Selected = true; //Selecciona el primer tab
                            }
                        }
                        else
                        {
                            ZalvovexMessageBox.Show("El Proveedor código " + this.objZalvovexTextEditor_Codigo.Text
                                + " no existe. \nNo se puede realizar la eliminación", "Información",
                                ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                            // Puts the loaded supplier's code back in the code box, so the box
                            // matches the record on screen again.
                            this.objZalvovexTextEditor_Codigo.Text = this.objZalvovexTextEditorCodigoProveedor.Text;
                            this.objZalvovexTextEditor_Codigo.Focus();
                        }
                    }
                    else
                    {
                        ZalvovexMessageBox.Show("El código de Proveedor \"" + this.objZalvovexTextEditor_Codigo.Text
                            + "\" es invalido.\nSolo se permiten códigos numéricos.", "Información",
                            ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                        this.objZalvovexTextEditor_Codigo.Text = this.objZalvovexTextEditorCodigoProveedor.Text;
                        this.objZalvovexTextEditor_Codigo.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
                // An exception whose message is exactly "PLAN_CUENTAS" is handled as a refusal
                // rather than an error. It shows that the supplier is in the chart of accounts and
                // is not logged. Any other exception is logged and shown.
                if (exc.Message == "PLAN_CUENTAS")
                {
                    ZalvovexMessageBox.Show("Este Proveedor esta en el plan de cuentas\nNo se puede eliminar", "Información",
                        ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                }
                else
                {
                    BrariTor.Log.LogException(exc);
                    Zalvovex.WinForms.Util.FormException formException = new FormException(exc);
                    formException.Show();
                }
            }
            return true;
        }
        #endregion f11_eliminar
        #region F5_CANCELAR
        /// <summary>
        /// Cancel command. Yes from VerificarSiHayCambios saves first, but only when the tabs pass
        /// comprobacionErrorTab with 7. No or None discard the edits. Cancel, or Yes with failing
        /// checks, leave everything as it is, bProveedor included. Always returns true.
        /// </summary>
        protected override bool F5()
        {
            DialogResult iOpcion = VerificarSiHayCambios(new CancelEventArgs());

            if (iOpcion == DialogResult.Yes)
            {
                if (comprobacionErrorTab() == 7)
                {
                    ConfirmarCambios();

                    // An empty code or "0" (the value F3 sets) means no stored supplier is on
                    // screen, so there is no current record to reload. The form instead moves to
                    // the last record and reloads the header, the secondary tabs and the external
                    // fields.
                    if (this.objZalvovexTextEditor_Codigo.Text.Equals("") || this.objZalvovexTextEditor_Codigo.Text.Equals("0"))
                    {
                        this.objClassCabeceraProveedores.UltimoRegistro();
                        this.llenarCabeceraLectura();
                        this.InitializeTabsSecundarias(Convert.ToInt64(this.objZalvovexTextEditorCodigoProveedor.Text));
                        ActualizarCamposExternos();

                        // The NIF check runs only when the DNI field has text, here and in each of
                        // the other branches.
                        if (!this.objZalvovexTextEditorDni.Text.Equals(""))
                        {
                            ComprobarNif(this.objZalvovexTextEditorDni.Text);
                        }
                        this.objZalvovexTabControlProductos.Tabs[0].Selected = true; //Selecciona el primer tab
                        bProveedor = false;
                    }
                    else
                    {
                        // With a real code, the current supplier is reloaded through Refrescar,
                        // and its error markers are cleared.
                        this.Refrescar();
                        this.LimpiarErrorProvidersFormulario();

                        if (!this.objZalvovexTextEditorDni.Text.Equals(""))
                        {
                            ComprobarNif(this.objZalvovexTextEditorDni.Text);
                        }
                        bProveedor = false;
                    }

                }
            }
            else if (iOpcion == DialogResult.No || iOpcion == DialogResult.None)
            {
                // The same two cases as in the Yes branch, but without saving, so the edits are
                // dropped.
                if (this.objZalvovexTextEditor_Codigo.Text.Equals("") || this.objZalvovexTextEditor_Codigo.Text.Equals("0"))
                {
                    this.objClassCabeceraProveedores.UltimoRegistro();
                    this.llenarCabeceraLectura();
                    this.InitializeTabsSecundarias(Convert.ToInt64(this.objZalvovexTextEditorCodigoProveedor.Text));
                    ActualizarCamposExternos();

                    if (!this.objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(this.objZalvovexTextEditorDni.Text);
                    }
                    this.objZalvovexTabControlProductos.Tabs[0].Selected = true; //Selecciona el primer tab
                    bProveedor = false;
                }
                else
                {
                    this.Refrescar();
                    this.LimpiarErrorProvidersFormulario();

                    if (!this.objZalvovexTextEditorDni.Text.Equals(""))
                    {
                        ComprobarNif(this.objZalvovexTextEditorDni.Text);
                    }
                    bProveedor = false;
                }
            }
            return true;
        }
        #endregion f5_cancelar
        #region F8_SALIR
        /// <summary>
        /// Close raises the form's FormClosing event.
        /// </summary>
        protected override bool Escape()
        {
            this.Close();
            return true;
        }
        #endregion f8_salir

        #region FORM CLOSING
        /// <summary>
        /// Decides whether the form may close. LiberarReferencia(this.Name) runs on each path that
        /// lets the form close: Yes after a successful save, No, and None. Cancel, or Yes with
        /// failing tab checks, sets e.Cancel and brings the form back to the front.
        /// </summary>
        private void FormProveedores_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult Opcion = this.VerificarSiHayCambios(new CancelEventArgs());

            switch (Opcion)
            {
                case DialogResult.Yes:
                    {
                        if (comprobacionErrorTab() == 7)
                        {
                            ConfirmarCambios();
                            // Siguiente on the header runs after the save and before the reference
                            // is released.
                            this.objClassCabeceraProveedores.Siguiente();
                            ORATHOR.Comunicacion.ModuloTerceros.Terceros.LiberarReferencia(this.Name);
                        }
                        else
                        {
                            this.Activate();
                            e.Cancel = true;
                        }
                        break;
                    }
                case DialogResult.No:
                    {
                        ORATHOR.Comunicacion.ModuloTerceros.Terceros.LiberarReferencia(this.Name);
                        break;
                    }
                case DialogResult.None:
                    {
                        ORATHOR.Comunicacion.ModuloTerceros.Terceros.LiberarReferencia(this.Name);
                        break;
                    }
                default:
                    {
                        this.Activate();
                        e.Cancel = true;
                        break;
                    }
            }
        }
        #endregion

        /// <summary>
        /// Removes the text from the last, forward, back and first navigation buttons and gives
        /// them arrow images from IxraRex.Imagenes instead.
        /// </summary>
        private void CargarImagenesNavegacion()
        {
            this.objZalvovexButtonUltimo.Text = "";
            this.objZalvovexButtonUltimo.Appearance.Image = IxraRex.Imagenes.GetImagenDerechaTop();
            this.objZalvovexButtonAdelante.Text = "";
            this.objZalvovexButtonAdelante.Appearance.Image = IxraRex.Imagenes.GetImagenDerecha();
            this.objZalvovexButtonAtras.Text = "";
            this.objZalvovexButtonAtras.Appearance.Image = IxraRex.Imagenes.GetImagenIzquierda();
            this.objZalvovexButtonPrimero.Text = "";
            this.objZalvovexButtonPrimero.Appearance.Image = IxraRex.Imagenes.GetImagenIzquierdaTop();
        }


        #region Tipo Cuando Sea Proveedor
        /// <summary>
        /// Keeps the check box's Tag in step with its state: "S" when checked and "N" when not. The
        /// type field and its search button are editable only while the box is checked. Unchecking
        /// also empties the type code and its description, so no stale value remains.
        /// </summary>
        private void objZalvovexCheckEditorProveedorCual_CheckedChanged(object sender, EventArgs e)
        {
            if (this.objZalvovexCheckEditorProveedorCual.Checked)
            {
                this.objZalvovexCheckEditorProveedorCual.Tag = "S";
                this.objZalvovexTextEditorTipoCual.ReadOnly = false;
                this.objZalvovexButtonBuscarTipoCual.Enabled = true;
            }
            else
            {
                this.objZalvovexCheckEditorProveedorCual.Tag = "N";
                this.objZalvovexTextEditorTipoCual.ReadOnly = true;
                this.objZalvovexButtonBuscarTipoCual.Enabled = false;
                this.objZalvovexTextEditorTipoCual.Text = string.Empty;
                this.objZalvovexTextEditorDescripcionTipoCual.Text = string.Empty;
            }
        }

        /// <summary>
        /// Opens the type lookup through Busquedas.TipCual and takes column 0 of the first row as
        /// the code and column 1 as the description. An empty result leaves both fields unchanged.
        /// Errors of either exception kind are logged and shown through MensajeErrorEstandar.
        /// </summary>
        private void objZalvovexButtonBuscarTipoCual_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtTipoCuando = Busquedas.TipCual();

                if (dtTipoCuando.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorTipoCual.Text = Convert.ToString(dtTipoCuando.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionTipoCual.Text = Convert.ToString(dtTipoCuando.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException objZALVOVEXEx)
            {
                BrariTor.Log.LogException(objZALVOVEXEx);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objZALVOVEXEx);
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
            }
        }

        /// <summary>
        /// Buscar la descripción del grupo en caso de que ingrese a partir de la tecla TAB.
        /// </summary>
        private void objZalvovexTextEditorTipoCual_Leave(object sender, EventArgs e)
        {
            string strTipoCuando = this.objZalvovexTextEditorTipoCual.Text;
            if (!strTipoCuando.Equals(""))
            {
                // The description is looked up using exactly what was typed. An empty code clears
                // the description without a query.
                this.objZalvovexTextEditorDescripcionTipoCual.Text = TipCual.Descripcion(this.objZalvovexTextEditorTipoCual.Text, BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                this.objZalvovexTextEditorDescripcionTipoCual.Text = "";
            }
        }
        #endregion

        /// <summary>
        /// Botón buscar el código del tipo de retención
        /// </summary>
        private void objZalvovexButtonBuscarProvincia_Click(object sender, EventArgs e)
        {
            try
            {
                // Fills the retention province fields from the entered retention code. An empty
                // code, or one that Retencio.ExisteRetencion does not find, only produces a
                // warning.
                if (this.objZalvovexTextEditor_CodigoRetencion.Text.Equals(""))
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Debe introducir un código de retención"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                }
                else if ((this.objZalvovexTextEditor_CodigoRetencion.Text != "" && !VelvoRia.SQLOrathor.Tablas.Retencio.ExisteRetencion(this.objZalvovexTextEditor_CodigoRetencion.Text, BBDDOrathor.GetConexionPrincipal())))
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El código de retención no existe o no se ha ingresado correctamente"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                }
                else
                {
                    // Columns 0 to 3 of the first row fill the province number, the A province
                    // field, the description and the IRPF value. An empty result leaves all four
                    // fields unchanged.
                    DataTable Registro = Busquedas.Retencion2(objZalvovexTextEditor_CodigoRetencion.Text);
                    if (Registro.Rows.Count > 0)
                    {
                        this.objZalvovexTextEditor_ProvinciaRetencion.Value = Convert.ToInt64(Registro.Rows[0][0]);
                        this.objZalvovexTextEditor_AProvinciaRetencion.Text = Convert.ToString(Registro.Rows[0][1]);
                        this.objZalvovexTextEditor_DescripcionProvincia.Text = Convert.ToString(Registro.Rows[0][2]).Trim();
                        this.objZalvovexTextEditor_RetIrpf.Value = Convert.ToInt64(Registro.Rows[0][3]);
                    }
                }
            }
            catch (BrariTorException objZALVOVEXEx)
            {
                BrariTor.Log.LogException(objZALVOVEXEx);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objZALVOVEXEx);
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
            }
        }

        private void objZalvovexTextEditor_ProvinciaRetencion_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the A province field is left, looks up province data using the retention code
        /// together with the typed A province value. It gives the same two warnings as the search
        /// button when the retention code is empty or unknown. Unlike the button, it resets the
        /// province and IRPF to 0 and clears the description when no row matches.
        /// </summary>
        private void objZalvovexTextEditor_AProvinciaRetencion_Leave(object sender, EventArgs e)
        {
            {
                if (this.objZalvovexTextEditor_CodigoRetencion.Text.Equals(""))
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Debe introducir un código de retención"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                }
                else if ((this.objZalvovexTextEditor_CodigoRetencion.Text != "" && !VelvoRia.SQLOrathor.Tablas.Retencio.ExisteRetencion(this.objZalvovexTextEditor_CodigoRetencion.Text, BBDDOrathor.GetConexionPrincipal())))
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El código de retención no existe o no se ha ingresado correctamente"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                }
                else
                {
                    Zalvovex.BasesDatos.BBDD conexion = BBDDOrathor.GetConexionPrincipal();

                    // At this point the retention code is known to be non-empty, so the else
                    // branch below is reached only when the A field is empty.
                    if (!this.objZalvovexTextEditor_CodigoRetencion.Text.Equals("") && objZalvovexTextEditor_AProvinciaRetencion.Text != "")
                    {
                        // The retention code is trimmed before the lookup. Columns 0, 1 and 2 of
                        // the result give the province number, the description and the IRPF value.
                        DataTable dtZalvovexTextEditorAProvinciaRetencion = VelvoRia.SQLOrathor.Tablas.Retenci2.GetDatosProvinciaRet(this.objZalvovexTextEditor_CodigoRetencion.Text.Trim(), objZalvovexTextEditor_AProvinciaRetencion.Text, conexion);

                        if (dtZalvovexTextEditorAProvinciaRetencion.Rows.Count > 0)
                        {
                            this.objZalvovexTextEditor_ProvinciaRetencion.Value = Convert.ToInt64(dtZalvovexTextEditorAProvinciaRetencion.Rows[0][0]);
                            this.objZalvovexTextEditor_DescripcionProvincia.Text = Convert.ToString(dtZalvovexTextEditorAProvinciaRetencion.Rows[0][1]);
                            this.objZalvovexTextEditor_RetIrpf.Value = Convert.ToInt64(dtZalvovexTextEditorAProvinciaRetencion.Rows[0][2]);
                        }
                        else
                        {
                            this.objZalvovexTextEditor_ProvinciaRetencion.Value = 0;
                            this.objZalvovexTextEditor_DescripcionProvincia.Text = string.Empty;
                            this.objZalvovexTextEditor_RetIrpf.Value = 0;
                        }
                    }
                    else
                    {
                        this.objZalvovexTextEditor_ProvinciaRetencion.Value = 0;
                        this.objZalvovexTextEditor_DescripcionProvincia.Text = string.Empty;
                        this.objZalvovexTextEditor_RetIrpf.Value = 0;
                    }
                }
            }
        }

        #region EventoGridSRI_BeforeRowsDeleted
        /// <summary>
        /// Handles row deletion on the contacts grid. When bContacto or bConfirmar is set, both
        /// flags are cleared and the deletion is cancelled without a prompt, so setting a flag
        /// suppresses a single deletion event. In every other case, the deletion and its prompt are
        /// handed to BeforeRowDeleteMessage.
        /// </summary>
        private void objZalvovexWinGridContactos_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            if ((this.bContacto == true) || (this.bConfirmar == true))
            {
                this.bContacto = false;
                this.bConfirmar = false;
                e.DisplayPromptMsg = false;
                e.Cancel = true;

                return;
            }

            if (this.bConfirmar == false)
            {
                this.objZalvovexGridClassProveedores.BeforeRowDeleteMessage(e);
            }
        }
        #endregion

    }
}
