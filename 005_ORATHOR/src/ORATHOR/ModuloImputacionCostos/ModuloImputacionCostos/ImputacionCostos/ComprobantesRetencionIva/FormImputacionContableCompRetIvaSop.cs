/*
 * Shows a supplier invoice read-only, lets the user pick an accounting date and a retention code,
 * and on Aceptar books the retention as journal entries. The constructor stores the invoice keys,
 * then InitializeForm fills the invoice fields and the voucher series from the database.
 * ComprobacionesErrorProvider must run before any posting, because it sets sEjercicio, which every
 * later query and insert uses. Aceptar does all writes inside one transaction: an IVA entry, an
 * IRPF entry when that amount is positive, invoice updates, and reductions of the pending
 * installments. It commits only if every step reports success.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarlaVan;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.Interfaces.Util;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
    public partial class FormImputacionContableCompRetIvaSop : Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region Atributos
        /// <summary>
        /// Fiscal year code, empty until ComprobacionesErrorProvider derives it from the accounting
        /// date; the posting code reads it without recomputing it.
        /// </summary>
        private String sEjercicio;
        private String sEmpresa;
        /// <summary>
        /// The supplier, invoice number, invoice date and order number passed to the constructor;
        /// together they are the keys for every lookup and update on this invoice.
        /// </summary>
        private long iCodProveedor;
        private String sNroFactura;
        private DateTime dFechaFactura;
        private long iOrden;

        /// <summary>
        /// Copied from the controls only after validation passes, so the values posted are the ones
        /// that were checked.
        /// </summary>
        private DateTime dFechaConta;
        private String sCodRet;
        #endregion Atributos

        #region Constructores
        /// <summary>
        /// InitializeComponent has to run first, because InitializeForm writes into the controls it
        /// creates, and InitializeForm in turn needs the key fields assigned just below.
        /// </summary>
        public FormImputacionContableCompRetIvaSop(String sCodEmp, long iCodProv, String sNroFac,
                                                   DateTime dFechaFac, long iNroOrden)
        {
            InitializeComponent();

            sEmpresa = sCodEmp;
            iCodProveedor = iCodProv;
            sNroFactura = sNroFac;
            dFechaFactura = dFechaFac;
            iOrden = iNroOrden;

            InitializeForm();

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700125", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }
        #endregion Constructores

        #region Inicializaciones
        /// <summary>
        /// Fills the read-only invoice block from the constructor arguments and loads the retention
        /// voucher series, retention number and sequence for the order and invoice date.
        /// </summary>
        private void InitializeForm()
        {
            ConfigurarErrorProviders();
            BBDD objZalvovexConexion = BBDDOrathor.GetConexionPrincipal();

            objZalvovexButtonBuscarCodRet.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();

            // Resets the values that validation and Aceptar fill later, so none of them carries a
            // value before the user confirms.
            this.sEjercicio = String.Empty;
            this.dFechaConta = DateTime.MinValue;
            this.sCodRet = String.Empty;

            objZalvovexTextEditorCodigoProveedor.Text = this.iCodProveedor.ToString();
            objZalvovexTextEditorNombre.Text = RePro.NombreCompleto(this.iCodProveedor, objZalvovexConexion);
            objZalvovexTextEditorNumFac.Text = this.sNroFactura;
            objZalvovexDateTimeFechaFac.DateTime = this.dFechaFactura;

            // Only the first returned row is used; when no row comes back, the three voucher
            // fields stay blank and the form still opens.
            DataTable dtRetSop = RetSop.GetSerie(this.sEmpresa, this.iOrden, this.dFechaFactura, objZalvovexConexion);
            if (dtRetSop.Rows.Count > 0)
            {
                objZalvovexTextEditorSerie.Text = dtRetSop.Rows[0]["RCRENTAEST"].ToString();
                objZalvovexTextEditorNroRet.Text = dtRetSop.Rows[0]["RCRENTANRORET"].ToString();
                objZalvovexTextEditorNroSec.Text = dtRetSop.Rows[0]["RCRENTASEC"].ToString();
            }

            // Puts the cursor on the accounting date, the first value the user has to supply.
            objZalvovexDateTimeFechaConta.Focus();
        }
        /// <summary>
        /// The date error icon goes to the right of the date editor and the code error icon to the
        /// top left of the code editor, each 2 pixels away from it.
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            objErrorProviderFecha.SetIconAlignment(objZalvovexDateTimeFechaConta, ErrorIconAlignment.MiddleRight);
            objErrorProviderFecha.SetIconPadding(objZalvovexDateTimeFechaConta, 2);

            objErrorProviderCod.SetIconAlignment(objZalvovexTextEditorCodRet, ErrorIconAlignment.TopLeft);
            objErrorProviderCod.SetIconPadding(objZalvovexTextEditorCodRet, 2);
        }
        #endregion Inicializaciones

        #region Comprobaciones de ErrorProviders
        /// <summary>
        /// Returns true only when the accounting date maps to a fiscal year, is not before that
        /// year's closing date, and the retention code is non-blank and exists. The code is checked
        /// only when the date passed, so at most one of the two providers gets a new error per
        /// call. As a side effect it sets sEjercicio.
        /// </summary>
        private Boolean ComprobacionesErrorProvider()
        {
            BBDD objZalvovexConexion = BBDDOrathor.GetConexionPrincipal();
            bool bError = true;

            sEjercicio = Ejercicio.GetEjercicio(sEmpresa, objZalvovexDateTimeFechaConta.DateTime, objZalvovexConexion);
            if (!sEjercicio.Equals(String.Empty))
            {
                DateTime dFecCierre = Ejercicio.FechaCierre(sEmpresa, sEjercicio, objZalvovexConexion);
                // A null closing date skips this check. Otherwise a closing date later than the
                // accounting date rejects it, while a date equal to the closing date passes, since
                // CompareTo then returns 0.
                if (!General.EsFechaNula(dFecCierre) && dFecCierre.CompareTo(objZalvovexDateTimeFechaConta.DateTime) > 0)
                {
                    objErrorProviderFecha.SetError(objZalvovexDateTimeFechaConta, "Fecha del asiento está fuera de la fecha de cierre");
                    bError = false;
                }
            }
            else
            {
                objErrorProviderFecha.SetError(objZalvovexDateTimeFechaConta, "Fecha del asiento no corresponde a ningún ejercicio");
                bError = false;
            }

            if (bError)
            {
                // Trim makes a code made only of spaces count as empty.
                if (objZalvovexTextEditorCodRet.Text.Trim().Equals(""))
                {
                    objErrorProviderCod.SetError(objZalvovexTextEditorCodRet, "Debe seleccionar un código de retención");
                    bError = false;
                }
                else
                {
                    if (!Retenci2.ExisteRetencion(objZalvovexTextEditorCodRet.Text, objZalvovexConexion))
                    {
                        objErrorProviderCod.SetError(objZalvovexTextEditorCodRet, "El código de retención no existe");
                        bError = false;
                    }
                    else
                        objErrorProviderCod.SetError(objZalvovexTextEditorCodRet, "");
                }
            }
            return bError;
        }
        #endregion


        #region Eventos
        #region Botones
        /// <summary>
        /// Opens the retention search and copies the first row of the result. Columns 0 to 4 are
        /// code, description, percentage, province code and province description, the same layout
        /// the Leave handler reads. An empty result leaves the fields as they were.
        /// </summary>
        private void objZalvovexButtonBuscarCodRet_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable tblCodRet = Busquedas.Retencion2();

                if (tblCodRet.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodRet.Text = Convert.ToString(tblCodRet.Rows[0][0]);
                    objZalvovexTextEditorCodRetDesc.Text = Convert.ToString(tblCodRet.Rows[0][1]);
                    objZalvovexNumericEditorRetPor.Value = Convert.ToDecimal(tblCodRet.Rows[0][2]);
                    objZalvovexTextEditorProv.Text = Convert.ToString(tblCodRet.Rows[0][3]);
                    objZalvovexTextEditorProvDesc.Text = Convert.ToString(tblCodRet.Rows[0][4]);
                }
            }
            catch (BrariTorException ex)
            {
                FormException f = new FormException(ex);
                f.ShowDialog();
            }
            catch (Exception exc)
            {

                FormException f = new FormException(exc);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Validates, gathers accounts and amounts, then posts inside a transaction. bOk tracks
        /// whether every step succeeded, and only a true bOk at the end commits.
        /// </summary>
        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            BBDD objZalvovexConexion = BBDDOrathor.GetConexionPrincipal();
            bool bOk = false;

            String sCtaRetencionIVA = String.Empty;
            String sCtaIva = String.Empty;
            String sCtaRetencionIRPF = String.Empty;
            decimal dMontoRetIva = new decimal(0);
            decimal dMontoRetIRPF = new decimal(0);
            decimal dMontoRetTotal = new decimal(0);
            decimal dTotalVencimientos = new decimal(0), dRetPor;

            long iNroAsi = 0;

            // When validation fails nothing is posted; the error icons set by the check tell the
            // user why.
            if (ComprobacionesErrorProvider())
            {
                dFechaConta = objZalvovexDateTimeFechaConta.DateTime;
                sCodRet = objZalvovexTextEditorCodRet.Text.Trim();

                //Obtenemos la cuenta del IVA soportado en el ejercicio seleccionado
                sCtaRetencionIVA = Ejercicio.GetCuentaIRS(sEmpresa, sEjercicio, objZalvovexConexion);

                //Obtenemos la cuenta de Iva seleccionada para el apunte
                DataTable dtDatosMovFactura = new DataTable();
                // Reads the accounting movements of the invoice, keyed by empresa, supplier,
                // order, invoice number, "S" and the invoice date.
                dtDatosMovFactura = FacSop.GetDatosMovFactura(sEmpresa, this.iCodProveedor, iOrden, sNroFactura, "S", dFechaFactura, objZalvovexConexion);

                // Each row overwrites sCtaIva, so the account of the last movement is the one
                // posted. With no rows it stays empty.
                foreach (DataRow drDatosMovFactura in dtDatosMovFactura.Rows)
                {
                    sCtaIva = Movimien.CuentaDeMovimiento(sEmpresa, drDatosMovFactura["FsEje"].ToString(),
                                                           Convert.ToInt64(drDatosMovFactura["FsAsi"]),
                                                           Convert.ToInt64(drDatosMovFactura["FsMov"]), objZalvovexConexion);
                }

                //Obtenemos la cuenta de RetenciónIrpf
                sCtaRetencionIRPF = Retencio.GetCuentaIRPF(sCodRet, objZalvovexConexion);

                // Both retention amounts come from the stored retention record, not from the
                // percentage on screen. The percentage is only passed on to FacSop.AjusteIRPF.
                dMontoRetIva = RetSop.GetMontoRetencionIva(sEmpresa, iOrden, dFechaFactura, objZalvovexConexion);
                dMontoRetIRPF = RetSop.TieneRetencionIRPF(sEmpresa, iOrden, dFechaFactura, objZalvovexConexion);
                dRetPor = Convert.ToDecimal(objZalvovexNumericEditorRetPor.Value);
                dMontoRetTotal = dMontoRetIva + dMontoRetIRPF;

                // These lookups run before the try, so an exception here is not caught by the
                // handlers below and no transaction is open yet.
                dTotalVencimientos = CarPago.MontoTotalVencimientos(sEmpresa, this.iCodProveedor, sNroFactura, dFechaFactura, objZalvovexConexion);
                try
                {
                    // Every insert and update from here until the commit or rollback below is part
                    // of this transaction.
                    objZalvovexConexion.beginTransaction();

                    //Actualizamos las tablas de movimientos y asentios de Ingresos/Gastos 

                    //Número de asiento del ejercicio
                    iNroAsi = Ejercicio.GetNroAsiento(sEmpresa, sEjercicio, objZalvovexConexion);

                    //Inserto los movimientos de la retencion iva
                    if (Movimien.InsertCompRet(sEmpresa, sEjercicio, iNroAsi, 1, sCtaIva, 0, dMontoRetIva, dFechaConta, "Retención I.V.A.", objZalvovexConexion) &&
                        Movimien.InsertCompRet(sEmpresa, sEjercicio, iNroAsi, 2, sCtaRetencionIVA, dMontoRetIva, 0, dFechaConta, "Retención I.V.A.", objZalvovexConexion) &&
                        Asientos.Insert(sEmpresa, sEjercicio, iNroAsi, dFechaConta, objZalvovexConexion))
                    {
                        //Actualizamos la factura
                        if (RetSop.SetEjeAsiIva(sEmpresa, iOrden, dFechaFactura, sEjercicio, iNroAsi, objZalvovexConexion) &&
                            IvaSop.AjusteIVA(sEmpresa, iOrden, dFechaFactura, dMontoRetIva, objZalvovexConexion))
                        {
                            //Apuntes de Iva
                            bOk = true;
                        }
                        else
                        {
                            //No committear
                            bOk = false;
                        }
                    }
                    else
                        bOk = false;


                    //Inserto los movimientos de la retencion IRPF
                    if (dMontoRetIRPF > 0)
                    {
                        // The IRPF entry is booked only if the IVA part succeeded. It takes a
                        // fresh entry number, so it becomes a separate entry in the same fiscal
                        // year.
                        if (bOk)
                        {
                            //Número de asiento del ejercicio
                            iNroAsi = Ejercicio.GetNroAsiento(sEmpresa, sEjercicio, objZalvovexConexion);

                            if (Movimien.InsertCompRet(sEmpresa, sEjercicio, iNroAsi, 1, sCtaIva, 0, dMontoRetIRPF, dFechaConta, "Retención IRPF", objZalvovexConexion) && 
                                Movimien.InsertCompRet(sEmpresa, sEjercicio, iNroAsi, 2, sCtaRetencionIRPF, dMontoRetIRPF, 0, dFechaConta, "Retención IRPF", objZalvovexConexion) &&
                                Asientos.Insert(sEmpresa, sEjercicio, iNroAsi, dFechaConta, objZalvovexConexion))
                            {
                                //Actualizamos la factura
                                if (RetSop.SetEjeAsiIRPF(sEmpresa, iOrden, dFechaFactura, sEjercicio, iNroAsi, objZalvovexConexion) &&
                                    FacSop.AjusteIRPF(sEmpresa, iOrden, dFechaFactura, sCodRet, this.iCodProveedor, dMontoRetIRPF, dRetPor, objZalvovexConexion))
                                {
                                    //Apuntes de IRPF
                                    bOk = true;
                                }
                                else
                                    bOk = false;
                            }
                            else
                                bOk = false;
                        }
                    }

                    //Actualizamos los pagos pendientes
                    if ((dMontoRetIva + dMontoRetIRPF) <= dTotalVencimientos && bOk)
                    {
                        // The retained total is taken off the installments in the order the query
                        // returns them. Example: total 150 with installments of 100 and 80. The
                        // first becomes 0, leaving 50, and the second becomes 80 - 50 = 30. Any
                        // later installment is left alone because the remainder is then 0.
                        DataTable dtVencimientos = new DataTable();
                        dtVencimientos = CarPago.Vencimientos(sEmpresa, this.iCodProveedor, sNroFactura, dFechaFactura, objZalvovexConexion);

                        long iNroVenc;
                        decimal dImporteVenc;
                        foreach (DataRow drVto in dtVencimientos.Rows)
                        {
                            iNroVenc = Convert.ToInt64(drVto["cprec"]);
                            dImporteVenc = Convert.ToDecimal(drVto["cpimp"]);

                            // An installment that is fully covered is set to 0. Once any update
                            // fails, bOk stays false and the remaining rows are skipped.
                            if (dMontoRetTotal >= dImporteVenc && bOk != false) //Si el monto de retencion es mayor al a/los vencimientos
                            {
                                dMontoRetTotal = dMontoRetTotal - dImporteVenc;
                                bOk = CarPago.UpdateImporteVenc(sEmpresa, this.iCodProveedor, sNroFactura, dFechaFactura, iNroVenc, 0, objZalvovexConexion);
                            }
                            else
                            {
                                if (dMontoRetTotal > 0 && bOk)
                                {
                                    bOk = CarPago.UpdateImporteVenc(sEmpresa, this.iCodProveedor, sNroFactura, dFechaFactura, iNroVenc, dImporteVenc - dMontoRetTotal, objZalvovexConexion);
                                    dMontoRetTotal = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch runs when the retained total is larger than the outstanding
                        // installments, and also when an earlier step has already failed. Either
                        // way the work is rolled back below.
                        bOk = false;//No committear
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Los pagos pendientes tienen un importe menor al de la retención", "la contabilización se cancelará"),
                                       Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
                    }

                    if (bOk)
                    {
                        // After the commit the Aceptar button is disabled, so the same invoice
                        // cannot be posted twice from this form.
                        objZalvovexConexion.commitTransaction();
                        objZalvovexButtonAceptar.Enabled = false;

                        // The result of the message box is assigned and then replaced by OK, so
                        // callers always see OK after a successful posting.
                        this.DialogResult = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La imputación contable se realizó exitosamente"),
                                                               Regionalizar.traducirTexto("información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);

                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        // A failed step undoes every insert and update made since
                        // beginTransaction, and the form then closes.
                        objZalvovexConexion.rollbackTransaction();
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La imputación contable no pudo realizarse"),
                                                               Regionalizar.traducirTexto("información"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
                        this.Close();
                    }
                }
                catch (BrariTorException ex)
                {
                    // On an exception the transaction is rolled back and the error is shown, but
                    // the form stays open so the user can try again.
                    objZalvovexConexion.rollbackTransaction();
                    FormException f = new FormException((Exception)ex);
                    f.ShowDialog();
                }
                catch (Exception exc)
                {
                    objZalvovexConexion.rollbackTransaction();
                    FormException f = new FormException(exc);
                    f.ShowDialog();
                }
            }
        }
        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion Botones

        /// <summary>
        /// Releases the reference kept under this form's Name when the form closes, however it was
        /// closed.
        /// </summary>
        private void FormImputacionContableCompRetIvaSop_FormClosed(object sender, FormClosedEventArgs e)
        {
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }
        /// <summary>
        /// Looks up a typed code when focus leaves the editor. A found code is replaced by its
        /// stored form, the description, percentage and province fields are filled, and any error
        /// is cleared. A blank code does nothing, so the fields keep whatever they showed before.
        /// </summary>
        private void objZalvovexTextEditorCodRet_Leave(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorCodRet.Text.Trim().Equals(""))
            {
                BBDD objZalvovexConexion = BBDDOrathor.GetConexionPrincipal();
                DataTable dtRetencion = Retenci2.GetDatosRetencion(objZalvovexTextEditorCodRet.Text.Trim(), objZalvovexConexion);

                if (dtRetencion.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodRet.Text = Convert.ToString(dtRetencion.Rows[0][0]);
                    objZalvovexTextEditorCodRetDesc.Text = Convert.ToString(dtRetencion.Rows[0][1]);
                    objZalvovexNumericEditorRetPor.Value = Convert.ToDecimal(dtRetencion.Rows[0][2]);
                    objZalvovexTextEditorProv.Text = Convert.ToString(dtRetencion.Rows[0][3]);
                    objZalvovexTextEditorProvDesc.Text = Convert.ToString(dtRetencion.Rows[0][4]);
                    objErrorProviderCod.SetError(objZalvovexTextEditorCodRet, "");
                }
                else
                    objErrorProviderCod.SetError(objZalvovexTextEditorCodRet, "El código de retención no existe");
            }
        }
        /// <summary>
        /// Clears a code error as soon as the user starts editing, so an old message does not stay
        /// up while typing.
        /// </summary>
        private void objZalvovexTextEditorCodRet_AfterEnterEditMode(object sender, EventArgs e)
        {
            objErrorProviderCod.SetError(objZalvovexTextEditorCodRet, "");
        }
        #endregion Eventos

        /// <summary>
        /// Appends the screen identifier to the window title by string concatenation, after the
        /// constructor has set up the title.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId id = new VelvoRia.WinForms.Util.ScreenId("07", "0700125");

            this.Text += id;
        }
    }
}
