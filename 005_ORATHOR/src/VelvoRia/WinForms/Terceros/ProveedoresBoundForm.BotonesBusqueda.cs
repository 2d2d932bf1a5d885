/*
 * Fills and edits a supplier's detail grids and header lookup fields through search dialogs and
 * core reads. Grid InitializeRow handlers take each row's bound object and copy descriptions,
 * postal data or bank defaults onto it from records read through getCore(). The grid manager's
 * cell-button handler picks a search dialog by column key and writes the chosen code, and
 * sometimes its description, into the row. The "new line" buttons append a blank child object
 * tagged with objProveedor.Codigo to one of objProveedor's collections and refresh a grid. Header
 * buttons and Leave handlers fill text editors and use errorProviderCuentas to flag bad retention
 * codes.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using WelriTor;

using Zalvovex.Interfaces.Util;

using VelvoRia.Core.Comunes;
using VelvoRia.Core.Terceros;

using VelvoRia.Utils.Enums;

using Zalvovex.WinForms.Util;

namespace VelvoRia.WinForms.Terceros
{
    public partial class ProveedoresBoundForm : FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        #region Funciones

        // Funciones referentes al Detalle Datos Bancarios

        private void objZalvovexWinGridDomiciliacionBancaria_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A read or cast failure in this row handler is caught and shown in a FormException
            // window, so it does not leave the grid event.
            try
            {
                // ListObject is the object bound to the row. The cast needs this grid to be bound
                // to ProveedorCuenta items; any other type throws and lands in the catch.
                ProveedorCuenta pc = (ProveedorCuenta)e.Row.ListObject;
                // When no company matches CodEmpresa, DescripcionEmpresa keeps whatever it already
                // held.
                EmpresaOrathor eo = getCore().readEmpresaOrathor(pc.CodEmpresa);
                if (eo != null)
                    pc.DescripcionEmpresa = ((Empresa)eo).Denominacion;

                // Leo los campos del banco, me traigo el pais code iban utilizado actualmente y el codioSwift
                Banco b = getCore().readBanco(pc.Banco);
                // When the bank code matches no bank, IbanPais and Bic are left untouched.
                if (b != null)
                {
                    // Null and whitespace-only values both count as empty. For example, IbanPais "
                    // " trims to "" and is replaced by the bank's CodPais, while a value such as "
                    // X " is kept unchanged.
                    String sIbanPais = pc.IbanPais == null ? String.Empty : pc.IbanPais.Trim();
                    String sBic = pc.Bic == null ? String.Empty : pc.Bic.Trim();

                    if (sIbanPais.Equals(String.Empty))
                        pc.IbanPais = b.CodPais;
                    // Only a blank BIC takes the bank's value, so a BIC already on the account
                    // wins over the bank's default.
                    if (sBic.Equals(String.Empty))
                        pc.Bic = b.Bic;
                }
            }
            catch (Exception exc)
            {
                // The error is shown to the user instead of being rethrown, and the row keeps
                // whatever fields were set before the failure.
                FormException fe = new FormException(exc);
                fe.Show();
            }
        }

        // Funciones referentes al Detalle Datos Financieros

        private void objZalvovexWinGridFinancieros_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // The cast needs the financial grid to be bound to ProveedorFinanciero items.
                ProveedorFinanciero pf = (ProveedorFinanciero)e.Row.ListObject;
                EmpresaOrathor eo = getCore().readEmpresaOrathor(pf.CodEmpresa);
                if (eo != null)
                    pf.DescripcionEmpresa = ((Empresa)eo).Denominacion;
                // The three lookups are independent. A missing payment method, direct debit or
                // company leaves only its own description unchanged.
                FormaDePago fp = getCore().readFormaDePago(pf.FormaPago);
                if (fp != null)
                    pf.DescripcionFPago = fp.Descripcion;
                Domiciliacion dom = getCore().readDomiciliacion(pf.Domiciliacion);
                if (dom != null)
                    pf.DescripcionDomiciliacion = dom.Denominacion;
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }
        }

        // Funciones referentes al Detalle Direcciones Entrega

        private void objZalvovexWinGridDireccionEntrega_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Unlike the bank and financial row handlers, this one has no try/catch, so a failed
            // cast or read propagates out of the event.
            ProveedorDireccion pd = (ProveedorDireccion)e.Row.ListObject;
            // CodPostal holds the postal record's Id; the CodAPostal case of the cell-button
            // handler stores codigoPostal.Id there. CodAPostal holds the visible postal code.
            CodigoPostal cp = getCore().readCodigoPostal(pd.CodPostal);
            if (cp != null)
            {
                // The postal code and town are refreshed from the record found by Id.
                pd.CodAPostal = cp.CodPos;
                pd.Poblacion = cp.Poblacion;
                Provincia p = getCore().readProvincia(cp.Provincia);
                if (p != null)
                {
                    pd.Provincia = p.REGIDEN;
                    // The country name is reached through the province's PAISCOD, so the country
                    // follows the province and not the postal record.
                    pd.Pais = getCore().readPais(p.PAISCOD).Nombre;
                }
                else
                {
                    // When the province is not found, province and country are cleared. The postal
                    // code and town just set stay in place.
                    pd.Provincia = String.Empty;
                    pd.Pais = String.Empty;
                }
            }
            else
            {
                // With no postal record, province and country are cleared, but CodAPostal and
                // Poblacion keep their earlier values.
                pd.Provincia = String.Empty;
                pd.Pais = String.Empty;
            }
        }

        /// <summary>
        /// Handles cell-button clicks for every column key listed below. The column's Key picks the
        /// search dialog, and any other key does nothing.
        /// </summary>
        private void objZalvovexUltraGridManager_ClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            // A click that carries no cell is ignored.
            if (e.BaseEvent.Cell != null)
            {
                // The dialog opens only when the locking result is OK or Error. Any other result
                // skips the whole switch.
                if((e.LockingResult == LockingResult.OK)||(e.LockingResult==LockingResult.Error))
                {
                    switch (e.BaseEvent.Cell.Column.Key)
                    {
                        #region CodEmpresa
                        case "CodEmpresa":

                            // The dialog is disposed when the using block ends. Cancelling, or
                            // confirming with no selection, leaves the cell as it was.
                            using (EmpresasSearchBoundForm empresasForm = new EmpresasSearchBoundForm())
                            {
                                if (empresasForm.ShowDialog() == DialogResult.OK)
                                {
                                    Empresa empresa = (Empresa)empresasForm.getSelectedObject();

                                    if (empresa != null)
                                    {
                                        e.BaseEvent.Cell.Value = empresa.CodEmpresa;

                                        // The description is written only when the row has a
                                        // DescripcionEmpresa cell and that column is visible. The
                                        // Exists check lets this case serve grids whose rows lack
                                        // that column.
                                        if (e.BaseEvent.Cell.Row.Cells.Exists("DescripcionEmpresa") && e.BaseEvent.Cell.Row.Cells["DescripcionEmpresa"].Column.Hidden == false)
                                        {
                                            e.BaseEvent.Cell.Row.Cells["DescripcionEmpresa"].Value = empresa.Denominacion;
                                        }
                                    }
                                }
                            }
                            break;
                        #endregion

                        #region IVAEmpresa
                        case "IVAEmpresa":

                            using (TipoIvaSearchBoundForm tiposIvaForm = new TipoIvaSearchBoundForm())
                            {
                                if (tiposIvaForm.ShowDialog() == DialogResult.OK)
                                {
                                    TipoIva tiva = (TipoIva)tiposIvaForm.getSelectedObject();

                                    if (tiva != null)
                                    {
                                        e.BaseEvent.Cell.Value = tiva.Codigo;
                                        // Unlike the CodEmpresa case, the description cell is
                                        // reached directly without an Exists check, so the row is
                                        // expected to carry a DescripcionIva column.
                                        e.BaseEvent.Cell.Row.Cells["DescripcionIva"].Value = tiva.Descripcion; 
                                    }
                                }
                            }
                            break;
                        #endregion

                        #region FormaPago
                        case "FormaPago":

                            using (FormaDePagoSearchBoundForm formaForm = new FormaDePagoSearchBoundForm())
                            {
                                if (formaForm.ShowDialog() == DialogResult.OK)
                                {
                                    FormaDePago fp = (FormaDePago)formaForm.getSelectedObject();

                                    if (fp != null)
                                    {
                                        e.BaseEvent.Cell.Value = fp.Codigo;
                                        // The code and its description are written together, so
                                        // the row does not show a description belonging to an
                                        // older code.
                                        e.BaseEvent.Cell.Row.Cells["DescripcionFPago"].Value = fp.Descripcion;
                                    }
                                }
                            }
                            break;
                        #endregion

                        #region Domiciliacion

                        case "Domiciliacion":

                            // The direct debit search is limited to sEmpresa. The header search in
                            // objZalvovexButton_BuscaDomiciliacion_Click is not limited this way.
                            using (DomiciliacionesSearchBoundForm domiciliacionesForm = new DomiciliacionesSearchBoundForm(sEmpresa))
                            {
                                if (domiciliacionesForm.ShowDialog() == DialogResult.OK)
                                {
                                    Domiciliacion domiciliacion = (Domiciliacion)domiciliacionesForm.getSelectedObject();

                                    if (domiciliacion != null)
                                    {
                                        // The code and description come from the same selected
                                        // record, so they match each other.
                                        e.BaseEvent.Cell.Value = domiciliacion.Codigo;
                                        e.BaseEvent.Cell.Row.Cells["DescripcionDomiciliacion"].Value = domiciliacion.Denominacion;
                                    }
                                }
                            }
                            break;

                        #endregion

                        #region Banco

                        case "Banco":

                            using (BancoSearchBoundForm bancosForm = new BancoSearchBoundForm())
                            {
                                if (bancosForm.ShowDialog() == DialogResult.OK)
                                {
                                    Banco b = (Banco)bancosForm.getSelectedObject();

                                    if (b != null)
                                    {
                                        // Only the bank code is written here. The row's
                                        // description, IBAN country and BIC are not touched by
                                        // this case.
                                        e.BaseEvent.Cell.Value = b.Codigo;
                                    }
                                }
                            }

                            break;
                        #endregion

                        #region Agencia

                        case "Agencia":
                            // Text is trimmed, so a Banco cell holding only spaces counts as
                            // empty. The return leaves the whole handler without opening a dialog.
                            if (e.BaseEvent.Cell.Row.Cells["Banco"].Text.Trim() == string.Empty)
                            {
                                ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Para agregar una agencia bancaria debe tener un banco seleccionado."),Regionalizar.traducirTexto("Información"));
                                return;
                            }

                            // The row's bank code is passed to the agency dialog so that it lists
                            // agencies of that bank.
                            using (AgenciasSearchBoundForm bancosForm = new AgenciasSearchBoundForm(e.BaseEvent.Cell.Row.Cells["Banco"].Value.ToString()))
                            {
                                if (bancosForm.ShowDialog() == DialogResult.OK)
                                {
                                    Agencia a = (Agencia)bancosForm.getSelectedObject();

                                    if (a != null)
                                    {
                                        // Only the agency code is stored, and the Banco cell is
                                        // not changed.
                                        e.BaseEvent.Cell.Value = a.Agecod;
                                    }
                                }
                            }

                            break;
                        #endregion

                        #region CodAPostal

                        case "CodAPostal":
                            
                            // This case writes to the bound ProveedorDireccion rather than to the
                            // clicked cell. It fills the same fields the delivery-address
                            // InitializeRow handler derives.
                            using (CodigoPostalSearchBoundForm busquedaCodigoPostalForm = new CodigoPostalSearchBoundForm())
                            {
                                if (busquedaCodigoPostalForm.ShowDialog() == DialogResult.OK)
                                {
                                    CodigoPostal codigoPostal = (VelvoRia.Core.Comunes.CodigoPostal)busquedaCodigoPostalForm.getSelectedObject();

                                    // The selected record is re-read by Id through the core, and
                                    // the values written below come from that fresh read.
                                    if (codigoPostal != null)
                                        codigoPostal = getCore().readCodigoPostal(codigoPostal.Id);

                                    // Rows whose bound object is not a ProveedorDireccion are left
                                    // unchanged even when the user picked a postal code.
                                    if (codigoPostal != null && e.BaseEvent.Cell.Row.ListObject is VelvoRia.Core.Terceros.ProveedorDireccion)
                                    {
                                        ProveedorDireccion pd = (ProveedorDireccion)e.BaseEvent.Cell.Row.ListObject;

                                        // The province and country steps below mirror
                                        // objZalvovexWinGridDireccionEntrega_InitializeRow, so a
                                        // row set here matches what that handler would derive
                                        // later.
                                        pd.CodAPostal = codigoPostal.CodPos;
                                        pd.Poblacion = codigoPostal.Poblacion;
                                        Provincia pv = getCore().readProvincia(codigoPostal.Provincia);
                                        if (pv != null)
                                        {
                                            pd.Provincia = pv.REGIDEN;
                                            pd.Pais = getCore().readPais(pv.PAISCOD).Nombre;
                                        }
                                        else
                                        {
                                            pd.Provincia = String.Empty;
                                            pd.Pais = String.Empty;
                                        }
                                        // Id goes into CodPostal and CodPos goes into CodAPostal.
                                        // This is the pairing the InitializeRow handler relies on
                                        // when it reads the postal record by CodPostal.
                                        pd.CodPostal = codigoPostal.Id;
                                        // Editing ends in the grid of
                                        // objZalvovexUltraGridManagerDelegacion, so the values
                                        // written to the object are not hidden behind a pending
                                        // cell edit.
                                        objZalvovexUltraGridManagerDelegacion.Grid.PerformAction(UltraGridAction.ExitEditMode);
                                    }
                                }
                            }
                            break;
                    
                        #endregion
                    
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the grid manager reports that a record is already blocked, and only informs
        /// the user with a fixed message.
        /// </summary>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            ZalvovexMessageBox.Show("Otro usuario está editando el registro ", "Información:");
        }

        #endregion

        #region ObjetosCtrl

        //Datos Financieros
        #region Botones

        #region Linea Datos Financieros

        private void objZalvovexButtonLineaDatosFinancieros_Click(object sender, EventArgs e)
        {
            try
            {
                // valido becomes false either on an empty payment method, after a message, or on
                // an unknown one, with no message. Either way no line is added.
                Boolean valido = true;

                // TrimEnd removes only trailing spaces. For example, " 01 " becomes " 01" and is
                // checked against the core with its leading space.
                string sFormaPago = objZalvovexTextEditor_FormaPago.Text.TrimEnd();
                if (sFormaPago.Equals(""))
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Para anotar inicios debe tener una forma de pago seleccionada"), "Información");
                    valido = false;
                }
                else if (getCore().existsFormaDePago(sFormaPago) == false)
                    valido = false;

                if (valido)
                {
                    // The new financial line carries only the supplier code. Its other fields are
                    // filled in the grid, where InitializeRow derives the descriptions.
                    ProveedorFinanciero pf = new ProveedorFinanciero();
                    pf.CodProveedor = objProveedor.Codigo;
                    objProveedor.ProveedorFinancieros.Add(pf);
                    // Refresh redraws the financial grid so that it shows the item just added to
                    // ProveedorFinancieros.
                    objZalvovexWinGridFinancieros.Refresh();
                }
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }
        }
        #endregion
        
        #region Linea Datos Bancarios

        private void objZalvovexButtonNuevaDomiciliacion_Click(object sender, EventArgs e)
        {
            try
            {
                // No header field is checked before this account line is added, unlike
                // objZalvovexButtonLineaCuenta_Click, which needs a valid VAT type.
                ProveedorCuenta bcp = new ProveedorCuenta();
                bcp.CodProveedor = objProveedor.Codigo;
                // This adds to ProveedorCuentas, the same collection
                // objZalvovexButtonLineaCuenta_Click adds to. Only the direct debit grid is
                // refreshed here.
                objProveedor.ProveedorCuentas.Add(bcp);
                objZalvovexWinGridDomiciliacionBancaria.Refresh();
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }
        }
        #endregion
        #endregion

        #region Botones Cuentas


        private void objZalvovexButtonLineaCuenta_Click(object sender, EventArgs e)
        {
            try
            {
                Boolean valido = true;
                // Same gate as the financial line, but keyed on the header VAT type. An empty
                // value shows a message, and an unknown code silently blocks the new line.
                string sTipoIva = objZalvovexTextEditor_TipoIva.Text.TrimEnd();
                if (sTipoIva.Equals(""))
                {
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Para anotar cuentas debe tener un tipo de iva seleccionado"), "Información");
                    valido = false;
                }
                else if (getCore().existsTipoIva(sTipoIva) == false)
                    valido = false;

                if (valido)
                {
                    // The account line starts with only the supplier code. It goes into
                    // ProveedorCuentas and the accounts grid is refreshed.
                    ProveedorCuenta pc = new ProveedorCuenta();
                    pc.CodProveedor = objProveedor.Codigo;
                    objProveedor.ProveedorCuentas.Add(pc);
                    objZalvovexWinGridCuentas.Refresh();
                }
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }
        }

        #endregion

        #region Botones Direcciones Entrega

        private void objZalvovexButtonInsertarDireccion_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank delivery address tagged with the supplier code. The postal code, town,
                // province and country are filled later through the CodAPostal cell button or
                // InitializeRow.
                ProveedorDireccion pd = new ProveedorDireccion();
                pd.CodProveedor = objProveedor.Codigo;
                objProveedor.ProveedorDelegaciones.Add(pd);
                objZalvovexWinGridDireccionEntrega.Refresh();
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }
        }
        #endregion

        #region Botones SRI

        private void objZalvovexButtonNuevaLineaSRI_Click(object sender, EventArgs e)
        {
            try
            {
                // A new SRI line starts with the supplier code and fixed Tipo and Activo values
                // before it is added to ProveedorRentas.
                ProveedorSRI cl = new ProveedorSRI();
                cl.CodProveedor = objProveedor.Codigo;
                cl.Tipo = "1";
                cl.Activo = "S";
                objProveedor.ProveedorRentas.Add(cl);
                objZalvovexWinGridSRI.Refresh();
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }
        }

        #endregion

        #region Boton Contacto

        private void objZalvovexButtonNuevoContacto_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank contact tagged with the supplier code is added to ProveedorContactos,
                // and the contacts grid is refreshed.
                ProveedorContacto pc = new ProveedorContacto();
                pc.CodProveedor = objProveedor.Codigo;
                objProveedor.ProveedorContactos.Add(pc);
                objZalvovexWinGridContactos.Refresh();
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }
        }

        #endregion

        /// <summary>
        /// Fills the header address editors from a chosen postal code. The numeric editor keeps the
        /// record's Id and the text editor keeps the visible CodPos.
        /// </summary>
        private void objZalvovexButton_BuscarCodigoPostal_Click(object sender, EventArgs e)
        {
            using (CodigoPostalSearchBoundForm busquedaCodigoPostalForm = new CodigoPostalSearchBoundForm())
            {
                if (busquedaCodigoPostalForm.ShowDialog() == DialogResult.OK)
                {
                    VelvoRia.Core.Comunes.CodigoPostal codigoPostal = (VelvoRia.Core.Comunes.CodigoPostal)busquedaCodigoPostalForm.getSelectedObject();

                    if (codigoPostal != null)
                    {
                        objZalvovexTextEditorCodigoPostal.Text = codigoPostal.CodPos;
                        objZalvovexTextEditor_Poblacion.Text = codigoPostal.Poblacion; 
                        objZalvovexNumericEditor_CodigoPostal.Value = codigoPostal.Id;
                        // If the province or country is not found, its editor keeps its old text
                        // and is not cleared, unlike the grid version, which blanks both.
                        Provincia p = getCore().readProvincia(codigoPostal.Provincia);
                        if (p != null)
                        {
                            objZalvovexTextEditorProvincia.Text = p.REGIDEN;
                            Pais pais = getCore().readPais(p.PAISCOD);
                            if (pais != null)
                            {
                                objshmTextEditorPais.Text = pais.Nombre;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the qualification type code and its description from the dialog. The Leave handler
        /// below keeps the description in step when the code is typed by hand.
        /// </summary>
        private void objZalvovexButtonBuscarTipoCual_Click(object sender, EventArgs e)
        {
            using (TipoCualificacionSearchBoundForm busquedaTipoCuaForm = new TipoCualificacionSearchBoundForm())
            {
                if (busquedaTipoCuaForm.ShowDialog() == DialogResult.OK)
                {
                    VelvoRia.Core.Comunes.TipoCualificacion tipoCua = (VelvoRia.Core.Comunes.TipoCualificacion)busquedaTipoCuaForm.getSelectedObject();

                    if (tipoCua != null)
                    {
                        objZalvovexTextEditorTipoCual.Text = tipoCua.Codigo;
                        objZalvovexTextEditorDescripcionTipoCual.Text = tipoCua.Descripcion;
                    }
                }
            }
        }

        private void objZalvovexButton_BuscaRetencion_Click(object sender, EventArgs e)
        {
            // Any earlier error mark on the retention code is cleared before searching, since a
            // chosen code replaces the one that caused it.
            errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "");

            using (RetencionSearchBoundForm busquedaRetencionForm = new RetencionSearchBoundForm())
            {
                if (busquedaRetencionForm.ShowDialog() == DialogResult.OK)
                {
                    VelvoRia.Core.Comunes.Retencion p = (VelvoRia.Core.Comunes.Retencion)busquedaRetencionForm.getSelectedObject();

                    if (p != null)
                    {
                        objZalvovexTextEditor_CodigoRetencion.Text = p.CodRetencion;
                        objZalvovexTextEditor_DescripcionRetencion.Text = p.Descripcion;
                    }
                }
            }
        }

        private void objZalvovexButtonBuscarProvincia_Click(object sender, EventArgs e)
        {
            try
            {
                // The province's old error mark is cleared first. A missing or unknown retention
                // code is reported on the retention code editor instead.
                errorProviderCuentas.SetError(objZalvovexTextEditor_ProvinciaRetencion, "");

                // A province can only be searched once a valid retention code is entered. Both
                // failures mark the editor and return without opening the dialog.
                if (objZalvovexTextEditor_CodigoRetencion.Text.Trim().Equals(string.Empty))
                {
                    errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "Debe introducir un código de retención");
                    return;
                }
                else if (objZalvovexTextEditor_CodigoRetencion.Text != string.Empty && getCore().existsRetencion(objZalvovexTextEditor_CodigoRetencion.Text) == false)
                {
                    errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "El código de retención no existe o no se ha ingresado correctamente");
                    return;
                }

                // The raw retention code text is passed to the dialog so that it lists provinces
                // for that retention.
                using (RetencionProvinciaSearchBoundForm busquedaProvinciaForm = new RetencionProvinciaSearchBoundForm(objZalvovexTextEditor_CodigoRetencion.Text))
                {
                    if (busquedaProvinciaForm.ShowDialog() == DialogResult.OK)
                    {
                        VelvoRia.Core.Comunes.RetencionProvincia p = (VelvoRia.Core.Comunes.RetencionProvincia)busquedaProvinciaForm.getSelectedObject();

                        if (p != null)
                        {
                            // Value takes the province code, and then Text is set from column
                            // index 7 of the dialog's selected row. The percentage goes into the
                            // IRPF editor.
                            objZalvovexTextEditor_ProvinciaRetencion.Value = p.CodProvincia;
                            objZalvovexTextEditor_ProvinciaRetencion.Text = busquedaProvinciaForm.getSelectedRow()[7];
                            objZalvovexTextEditor_DescripcionProvincia.Text = p.Provincia;
                            objZalvovexTextEditor_RetIrpf.Value = p.Porcentaje;

                        }
                    }
                }
            }
            catch (Exception exc)
            {
                FormException fe = new FormException(exc);
                fe.Show();
            }
        }

        private void objZalvovexButton_BuscaTipoIva_Click(object sender, EventArgs e)
        {
            // The chosen VAT type here is what objZalvovexButtonLineaCuenta_Click later checks
            // before it allows a new account line.
            using (TipoIvaSearchBoundForm busquedaTipoIvaForm = new TipoIvaSearchBoundForm())
            {
                if (busquedaTipoIvaForm.ShowDialog() == DialogResult.OK)
                {
                    VelvoRia.Core.Comunes.TipoIva p = (VelvoRia.Core.Comunes.TipoIva)busquedaTipoIvaForm.getSelectedObject();

                    if (p != null)
                    {
                        objZalvovexTextEditor_TipoIva.Text = p.Codigo;
                        objZalvovexTextEditor_DescripcionIva.Text = p.Descripcion;
                    }
                }
            }
        }

        private void objZalvovexButton_BuscaFormaPago_Click(object sender, EventArgs e)
        {
            // The code written here is what objZalvovexButtonLineaDatosFinancieros_Click checks
            // before it allows a new financial line.
            using (FormaDePagoSearchBoundForm busquedaFormaPagoForm = new FormaDePagoSearchBoundForm())
            {
                if (busquedaFormaPagoForm.ShowDialog() == DialogResult.OK)
                {
                    VelvoRia.Core.Comunes.FormaDePago p = (VelvoRia.Core.Comunes.FormaDePago)busquedaFormaPagoForm.getSelectedObject();

                    if (p != null)
                    {
                        objZalvovexTextEditor_FormaPago.Text = p.Codigo;
                        objZalvovexTextEditorDescripcionPago.Text = p.Descripcion;
                    }
                }
            }
        }

        private void objZalvovexButton_BuscaDomiciliacion_Click(object sender, EventArgs e)
        {
            // Fills the header direct debit code and its name from the chosen record. Cancelling
            // leaves both editors as they were.
            using (DomiciliacionesSearchBoundForm busquedaDomiciliacionesForm = new DomiciliacionesSearchBoundForm())
            {
                if (busquedaDomiciliacionesForm.ShowDialog() == DialogResult.OK)
                {
                    VelvoRia.Core.Comunes.Domiciliacion p = (VelvoRia.Core.Comunes.Domiciliacion)busquedaDomiciliacionesForm.getSelectedObject();

                    if (p != null)
                    {
                        objZalvovexTextEditor_Domiciliacion.Text = p.Codigo;
                        objZalvovexTextEditorDescripcionDomiciliacion.Text = p.Denominacion;
                    }
                }
            }
        }


        /// <summary>
        /// Fills only the attorney's postal code, town and postal Id. No province or country is
        /// looked up for the attorney.
        /// </summary>
        private void objZalvovexButton_BuscarPostalApoderado_Click(object sender, EventArgs e)
        {
            using (CodigoPostalSearchBoundForm busquedaCodigoPostalForm = new CodigoPostalSearchBoundForm())
            {
                if (busquedaCodigoPostalForm.ShowDialog() == DialogResult.OK)
                {
                    VelvoRia.Core.Comunes.CodigoPostal codigoPostal = (VelvoRia.Core.Comunes.CodigoPostal)busquedaCodigoPostalForm.getSelectedObject();

                    if (codigoPostal != null)
                    {
                        objZalvovexTextEditorPostalApoderado.Text = codigoPostal.CodPos;
                        objZalvovexTextEditor_PoblacionApoderado.Text = codigoPostal.Poblacion;
                        objZalvovexNumericEditor_PostalApoderado.Value = codigoPostal.Id;
                    }
                }
            }

        }

        private void objZalvovexTextEditorTipoCual_Leave(object sender, EventArgs e)
        {
            // The description is re-read each time focus leaves the code editor. An unknown or
            // empty code clears the description.
            VelvoRia.Core.Comunes.TipoCualificacion tc = getCore().readTipoCualificacion(objZalvovexTextEditorTipoCual.Text);

            if (tc != null)
            {
                objZalvovexTextEditorDescripcionTipoCual.Text = tc.Descripcion;
            }
            else
            {
                objZalvovexTextEditorDescripcionTipoCual.Text = "";
            }

        }

        private void objZalvovexTextEditor_CodigoRetencion_Leave(object sender, EventArgs e)
        {
            // The old error mark is cleared first, so it shows only while the current text is
            // invalid.
            errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "");
                
            // A blank code passes this check. For example, with "  " no error is set,
            // readRetencion is still called, and the description ends up cleared when no record
            // comes back.
            if (objZalvovexTextEditor_CodigoRetencion.Text.Trim() != string.Empty && getCore().existsRetencion(objZalvovexTextEditor_CodigoRetencion.Text) == false)
            {
                errorProviderCuentas.SetError(objZalvovexTextEditor_CodigoRetencion, "El código de retención no existe o no se ha ingresado correctamente");
                return;
            }

            // The code is read untrimmed. The description is set from the record, or emptied when
            // nothing is found.
            VelvoRia.Core.Comunes.Retencion ret = getCore().readRetencion(objZalvovexTextEditor_CodigoRetencion.Text);

            if (ret != null)
            {
                objZalvovexTextEditor_DescripcionRetencion.Text = ret.Descripcion;
            }
            else
            {
                objZalvovexTextEditor_DescripcionRetencion.Text = String.Empty;
            }
        }
        #endregion 
    }
}
