/*
 * Posts the accounting entries for the withholdings on one sales invoice, identified by company,
 * series, number and invoice date passed to the constructor. At construction it shows the client
 * and invoice data and the voucher series, number and sequence from RetRep. On Aceptar,
 * ComprobacionesErrorProvider first checks the accounting date against the fiscal year and its
 * closing date, then the retention code; it also stores the fiscal year used by the posting. The
 * posting then runs in one transaction: an IVA entry, an IRPF entry when that amount is positive,
 * and a reduction of the pending due amounts. It commits only if every step reported success and
 * rolls back otherwise.
 */
#region
using System;
using System.Data;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

#endregion

namespace ORATHOR.ModuloFacturacion.Facturacion
{
    /// <summary>
    /// Descripción breve de FormImputacionContable.
    /// </summary>
    public class FormImputacionContable : Form, IScreenId
    {
        /// <summary>
        /// Invoice key received by the constructor; every RetRep, FacRep, IvaRep and CarCobro call
        /// uses company, series, number and invoice date together.
        /// </summary>
        private string sCodEmp;
        private long iCodCli;
        private string sNroFac;
        private string sNroSerie;
        private DateTime dtFechaFac;
        private string sPtoEmision;
        /// <summary>
        /// Fiscal year code, filled by ComprobacionesErrorProvider from the accounting date and
        /// then read by the Aceptar handler, so validation must run before posting.
        /// </summary>
        private string sEjercicio;
        /// <summary>
        /// These three fields are captured from the form only after validation passes in the
        /// Aceptar handler, not as the user edits the controls.
        /// </summary>
        private string sCodRet;
        private DateTime dFechaConta;
        private long iCodProvincia;
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosFactura;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroIdentificacion;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroIdentificacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFecha;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroFac;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCliente;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNro;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSec;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSerie;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarCodRet;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodRet;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaConta;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProvinciaDesc;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProvincia;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodRetDesc;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorRetPor;
        /// <summary>
        /// Each validated control has its own ErrorProvider, so clearing the retention code error
        /// leaves any date error as it is.
        /// </summary>
        private ErrorProvider objErrorProviderCodRet;
        private ErrorProvider objErrorProviderFecha;

        /// <summary>
        /// The order of the steps matters: the fields must be assigned before InitializeForm, which
        /// reads them to query client and voucher data.
        /// </summary>
        public FormImputacionContable(string sCodEmpresa, long iCodCliente, string sNroFactura, 
            string sNroSerieComp, DateTime objFechaFac)
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //

            InitializeComponent();
            sCodEmp = sCodEmpresa;
            iCodCli = iCodCliente;
            sNroFac = sNroFactura;
            sNroSerie = sNroSerieComp;
            dtFechaFac = objFechaFac;
            //
            // Además del código de inicialización generado por el diseñador
            //
            InitializeForm();
            // Translates the control texts with the same screen code that setScreenId appends to
            // the title.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0600109", DatosUser.Idioma);
            // Runs last, so the screen id suffix is appended to the title as the earlier steps
            // left it.
            setScreenId();
        }

        /// <summary>
        /// Inicializa el formulario
        /// </summary>
        private void InitializeForm()
        {
            ConfigurarErrorProviders();

            // Every query in this form uses the main connection, and the Aceptar handler opens its
            // transaction on that connection.
            BBDD conexion01 = BBDDOrathor.GetConexionPrincipal();

            //Asignación imagenes
            objZalvovexButtonBuscarCodRet.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonAceptar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = Imagenes.GetBotonSalir();

            //Datos de la Factura
            objZalvovexTextEditorCodigoCliente.Text = iCodCli.ToString();
            // Client name and identification are looked up by client code; the invoice itself
            // carries only the code.
            objZalvovexTextEditorNombre.Text = TeCli.NombreCompleto(iCodCli, conexion01);
            objZalvovexTextEditorNumeroIdentificacion.Text = TeCli.DNI(iCodCli, conexion01);
            objZalvovexTextEditorNumeroFac.Text = sNroFac;
            objZalvovexDateTimeFecha.DateTime = dtFechaFac;
            // Only the first row is read; if the query returns no rows, Rows[0] throws
            // IndexOutOfRangeException, and the constructor has no catch.
            DataTable dtTablaDatosSerie = RetRep.GetSerie(sCodEmp, sNroSerie, sNroFac, dtFechaFac, conexion01);
            objZalvovexTextEditorSerie.Text = dtTablaDatosSerie.Rows[0]["RRCVESTNRO"].ToString();
            objZalvovexTextEditorNro.Text = dtTablaDatosSerie.Rows[0]["RRCVPENRO"].ToString();
            objZalvovexTextEditorSec.Text = dtTablaDatosSerie.Rows[0]["RRCVSEC"].ToString();

            // Reset so ComprobacionesErrorProvider and the Aceptar handler start from empty
            // values; sPtoEmision stays empty and goes as is to RetRep.SetEjeAsiIva.
            sEjercicio = string.Empty;
            sCodRet = string.Empty;
            sPtoEmision = string.Empty;

            // Defaults the accounting date to today; ComprobacionesErrorProvider then checks it
            // against the fiscal year.
            objZalvovexDateTimeFechaConta.DateTime = DateTime.Today;
        }

        private void ConfigurarErrorProviders()
        {
            objErrorProviderFecha.SetIconAlignment(objZalvovexDateTimeFechaConta, ErrorIconAlignment.TopRight);
            objErrorProviderFecha.SetIconPadding(objZalvovexDateTimeFechaConta, 2);
            objErrorProviderCodRet.SetIconAlignment(objZalvovexTextEditorCodRet, ErrorIconAlignment.TopRight);
            objErrorProviderCodRet.SetIconPadding(objZalvovexTextEditorCodRet, 2);
        }

        /// <summary>
        /// Returns true only when the date and the retention code both pass. As a side effect it
        /// sets sEjercicio, which the posting needs. The retention code is checked only when the
        /// date is valid, so a bad date hides any code error.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            BBDD conexion01 = BBDDOrathor.GetConexionPrincipal();

            bool bParametrosValidos = true;

            // An empty string means no fiscal year of the company contains the accounting date.
            sEjercicio = Ejercicio.GetEjercicio(sCodEmp, objZalvovexDateTimeFechaConta.DateTime, conexion01);
            if (!sEjercicio.Equals(string.Empty))
            {
                //Compruebo fecha de cierre
                DateTime dtFechaCierre = Ejercicio.FechaCierre(sCodEmp, sEjercicio, conexion01);
                // A null closing date means the year is open. Otherwise the date is rejected only
                // when the closing date is later: with closing on day 15, an entry on day 10 fails
                // and one on day 15 passes.
                if ((!General.EsFechaNula(dtFechaCierre)) && (dtFechaCierre.CompareTo(objZalvovexDateTimeFechaConta.DateTime) > 0))
                {
                    objErrorProviderFecha.SetError(objZalvovexDateTimeFechaConta, "Fecha del asiento está fuera de la fecha de cierre");
                    bParametrosValidos = false;
                }
            }
            else
            {
                objErrorProviderFecha.SetError(objZalvovexDateTimeFechaConta, "Fecha del asiento no corresponde a ningún ejercicio");
                bParametrosValidos = false;
            }

            if (bParametrosValidos)
            {
                // Whitespace-only input counts as blank.
                if (objZalvovexTextEditorCodRet.Text.Trim().Equals(""))
                {
                    objErrorProviderCodRet.SetError(objZalvovexTextEditorCodRet, "Debe seleccionar un código de retención");
                    bParametrosValidos = false;
                }
                else
                {
                    if (!Retenci2.ExisteRetencion(objZalvovexTextEditorCodRet.Text, conexion01))
                    {
                        objErrorProviderCodRet.SetError(objZalvovexTextEditorCodRet, "El código de retención no existe");
                        bParametrosValidos = false;
                    }
                    else
                    {
                        // Clears an error left by an earlier failed check once the code is found.
                        objErrorProviderCodRet.SetError(objZalvovexTextEditorCodRet, "");
                    }
                }
            }

            // Nothing is posted unless this is true.
            return bParametrosValidos;
        }

        /// <summary>
        /// Fills the five retention fields from the first row of the search result, by column
        /// position: code, description, percentage, province code, province description. The Leave
        /// handler uses the same order. An empty result leaves the fields unchanged.
        /// </summary>
        private void objZalvovexButtonBuscarCodRet_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtDatos = Busquedas.Retencion2();
                if (dtDatos.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodRet.Text = Convert.ToString(dtDatos.Rows[0][0]);
                    objZalvovexTextEditorCodRetDesc.Text = Convert.ToString(dtDatos.Rows[0][1]);
                    // A null percentage makes Convert.ToDecimal throw InvalidCastException, which
                    // the generic catch below reports.
                    objZalvovexNumericEditorRetPor.Value = Convert.ToDecimal(dtDatos.Rows[0][2]);
                    objZalvovexTextEditorProvincia.Text = Convert.ToString(dtDatos.Rows[0][3]);
                    objZalvovexTextEditorProvinciaDesc.Text = Convert.ToString(dtDatos.Rows[0][4]);
                }
            }
            catch (BrariTorException excep)
            {
                // Both catches show the same exception dialog, and the form stays open.
                FormException salidaPantalla = new FormException(excep);
                salidaPantalla.ShowDialog();
            }
            catch (Exception excep)
            {
                FormException salidaPantalla = new FormException(excep);
                salidaPantalla.ShowDialog();
            }
        }

        /// <summary>
        /// Looks up the typed code trimmed and rewrites the code field with the value returned,
        /// along with its description, percentage and province. Blank input skips the lookup. An
        /// unknown code only sets the error and leaves the previous description and province values
        /// in place.
        /// </summary>
        private void objZalvovexTextEditorCodRet_Leave(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorCodRet.Text.Trim().Equals(""))
            {
                BBDD conexion01 = BBDDOrathor.GetConexionPrincipal();

                DataTable dtDatosRet = Retenci2.GetDatosRetencion(objZalvovexTextEditorCodRet.Text.Trim(), conexion01);
                if (dtDatosRet.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodRet.Text = Convert.ToString(dtDatosRet.Rows[0][0]);
                    objZalvovexTextEditorCodRetDesc.Text = Convert.ToString(dtDatosRet.Rows[0][1]);
                    objZalvovexNumericEditorRetPor.Value = Convert.ToDecimal(dtDatosRet.Rows[0][2]);
                    objZalvovexTextEditorProvincia.Text = Convert.ToString(dtDatosRet.Rows[0][3]);
                    objZalvovexTextEditorProvinciaDesc.Text = Convert.ToString(dtDatosRet.Rows[0][4]);
                    // Clears any earlier "does not exist" error once the code resolves.
                    objErrorProviderCodRet.SetError(objZalvovexTextEditorCodRet, "");
                }
                else
                {
                    objErrorProviderCodRet.SetError(objZalvovexTextEditorCodRet, "El código de retención no existe");
                }
            }
        }

        private void FormImputacionContable_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the reference registered under this form's Name; it runs on every close
            // path, including Cancelar and the closes after posting.
            ORATHOR.Comunicacion.ModuloFacturacion.Facturacion.liberarReferencia(Name);
        }

        /// <summary>
        /// bCorrecto starts false and is set true only at the end of a fully successful chain of
        /// calls. Any failed call leaves or sets it false, and that later leads to a rollback.
        /// </summary>
        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            string sCtaIntra = string.Empty;
            string sCodigoCuentaCli = string.Empty;
            string sCuentaIRPF = string.Empty;
            decimal dMontoRetencionIva = 0;
            decimal dMontoRetencionIRPF = 0;
            decimal dMontoRetencion = 0;
            decimal dMontoTotalVenc = 0;
            decimal dRetPor = 0;
            long iNroAsiento = 0;
            bool bCorrecto = false;

            BBDD conexion01 = BBDDOrathor.GetConexionPrincipal();

            // If validation fails the handler does nothing more, and the error icons show the
            // reasons.
            if (ComprobacionesErrorProvider())
            {
                dFechaConta = objZalvovexDateTimeFechaConta.DateTime;
                sCodRet = objZalvovexTextEditorCodRet.Text.Trim();
                // This runs before the try block, so empty or non-numeric province text throws out
                // of the handler before any transaction begins.
                iCodProvincia = Convert.ToInt64(objZalvovexTextEditorProvincia.Text);

                // Account for the second movement of the IVA entry, which depends on the fiscal
                // year found during validation.
                sCtaIntra = Ejercicio.GetCuentaIRR(sCodEmp, sEjercicio, conexion01);
                DataTable dt = new DataTable();
                // These reads run before beginTransaction, outside the transaction.
                dt = FacRep.GetDatosMovFactura(sCodEmp, sNroFac, sNroSerie, dtFechaFac, conexion01);
                foreach (DataRow fila in dt.Rows)
                {
                    // Each row overwrites the account, so the last movement row wins; with no rows
                    // the account stays empty.
                    sCodigoCuentaCli = Movimien.CuentaDeMovimiento(sCodEmp, fila["FrEje"].ToString(), Convert.ToInt64(fila["FrAsi"]), Convert.ToInt64(fila["FrMov"]), conexion01);
                }
                sCuentaIRPF = Retencio.GetCuentaIRPFCliente(sCodRet, conexion01);
                dMontoRetencionIva = RetRep.GetMontoRetencionIva(sCodEmp, sNroSerie, sNroFac, dtFechaFac, conexion01);
                dMontoRetencionIRPF = RetRep.GetMontoRetencionIRPF(sCodEmp, sNroSerie, sNroFac, dtFechaFac, conexion01);
                dRetPor = Convert.ToDecimal(objZalvovexNumericEditorRetPor.Value);

                // Total withheld, compared below with the pending due amounts. Example: IVA 21 and
                // IRPF 15 give 36.
                dMontoRetencion = dMontoRetencionIva + dMontoRetencionIRPF;
                dMontoTotalVenc = CarCobro.MontoTotalVencimientos(sCodEmp, sNroSerie, sNroFac, dtFechaFac, conexion01);

                try
                {
                    // All writes from here on share this transaction, and every exit path below
                    // either commits or rolls back.
                    conexion01.beginTransaction();
                    //Comienza imputación IVA, empezando por los movimientos
                    iNroAsiento = Ejercicio.GetNroAsiento(sCodEmp, sEjercicio, conexion01);
                    // Movement 1 carries the IVA amount in the first amount argument on the client
                    // account; movement 2 carries it in the second on sCtaIntra. The entry header
                    // is inserted after them, and the invoice is linked and adjusted last.
                    if (Movimien.InsertCompRet(sCodEmp, sEjercicio, iNroAsiento, 1, sCodigoCuentaCli, dMontoRetencionIva, 0, dFechaConta, "Retención I.V.A. Repercutivo", conexion01))
                    {
                        if (Movimien.InsertCompRet(sCodEmp, sEjercicio, iNroAsiento, 2, sCtaIntra, 0, dMontoRetencionIva, dFechaConta, "Retención I.V.A. Repercutido", conexion01))
                        {
                            if (Asientos.Insert(sCodEmp, sEjercicio, iNroAsiento, dFechaConta, conexion01))
                            {
                                // Records the fiscal year and entry number against the invoice's
                                // withholding record.
                                if (RetRep.SetEjeAsiIva(sCodEmp, sNroSerie, sNroFac, dtFechaFac, sEjercicio, iNroAsiento, sPtoEmision, conexion01))
                                {
                                    //Refleja en BBDD, en la FACREP, el ajuste del I.V.A.
                                    if (IvaRep.AjusteIVA(sCodEmp, sNroSerie, sNroFac, dtFechaFac, dMontoRetencionIva, conexion01))
                                    {
                                        // The IVA part counts as done only when all five calls
                                        // returned true.
                                        bCorrecto = true;
                                    }
                                    else
                                    {
                                        bCorrecto = false;
                                    }
                                }
                                else
                                {
                                    bCorrecto = false;
                                }
                            }
                            else
                            {
                                bCorrecto = false;
                            }
                        }
                        else
                        {
                            bCorrecto = false;
                        }
                    }

                    //Ahora la imputación del IRPF. Solo se realiza si hay retención
                    if (dMontoRetencionIRPF > 0)
                    {
                        // The IRPF entry is attempted only if the IVA part succeeded. When the
                        // IRPF amount is zero this block is skipped and bCorrecto keeps the IVA
                        // result.
                        if (bCorrecto)
                        {
                            // Called again after the IVA entry was inserted, so the IRPF entry
                            // gets its number from the same transaction state.
                            iNroAsiento = Ejercicio.GetNroAsiento(sCodEmp, sEjercicio, conexion01);
                            // Same two-movement pattern as the IVA entry, with the IRPF account of
                            // the retention code as the second account.
                            if (Movimien.InsertCompRet(sCodEmp, sEjercicio, iNroAsiento, 1, sCodigoCuentaCli, dMontoRetencionIRPF, 0, dFechaConta, "Retención IRPF", conexion01))
                            {
                                if (Movimien.InsertCompRet(sCodEmp, sEjercicio, iNroAsiento, 2, sCuentaIRPF, 0, dMontoRetencionIRPF, dFechaConta, "Retención IRPF", conexion01))
                                {
                                    if (Asientos.Insert(sCodEmp, sEjercicio, iNroAsiento, dFechaConta, conexion01))
                                    {
                                        //Refleja en BBDD, en la FACREP, el ajuste del IRPF
                                        if (RetRep.SetEjeAsiIRPF(sCodEmp, sNroSerie, sNroFac, dtFechaFac, sEjercicio, iNroAsiento, conexion01) &&
                                            FacRep.AjusteIRPF(sCodEmp, sNroSerie, sNroFac, dtFechaFac, sCodRet, iCodProvincia, dMontoRetencionIRPF, dRetPor, conexion01))
                                        {
                                            // The IRPF part succeeds only when the invoice link
                                            // and the FacRep adjustment (code, province, amount,
                                            // percentage) both return true.
                                            bCorrecto = true;
                                        } 
                                        else 
                                        {
                                            bCorrecto = false;
                                        }
                                    }
                                    else 
                                    {
                                        bCorrecto = false;
                                    }
                                }
                                else 
                                {
                                    bCorrecto = false;
                                }
                            }
                            else
                            {
                                bCorrecto = false;
                            }
                        }
                    }

                    //Se han realizado las imputaciones en la FACREP, la última parte es 
                    //realizar la imputación en los vencimientos, para ello es necesario comprobar que no haya un abono superior al del vencimiento
                    if ((dMontoRetencion <= dMontoTotalVenc) && bCorrecto)
                    {
                        // Due amounts are reduced only when the total withheld does not exceed
                        // their sum, so the withheld amount can be spread over them in full.
                        DataTable dtVencimientos = new DataTable();
                        dtVencimientos = CarCobro.Vencimientos(sCodEmp, sNroSerie, sNroFac, dtFechaFac, conexion01);
                        foreach (DataRow fila in dtVencimientos.Rows)
                        {
                            long iVecRec = Convert.ToInt64(fila["ccrec"]);
                            decimal dVecImp = Convert.ToDecimal(fila["ccimp"]);
                            // Walks the dues in the order returned. A due fully covered is set to
                            // 0, and the first one only partly covered is reduced by the
                            // remainder, which then becomes 0. Example: 36 withheld over dues of
                            // 30 and 30 leaves 0 and 24. A failed update stops all further
                            // updates.
                            if ((dMontoRetencion >= dVecImp) && bCorrecto != false)
                            {
                                dMontoRetencion -= dVecImp;
                                bCorrecto = CarCobro.UpdateImporteVenc(sCodEmp, sNroSerie, sNroFac, dtFechaFac, iVecRec, (decimal)0, conexion01);
                            }
                            else if (dMontoRetencion > 0 && bCorrecto)
                            {
                                bCorrecto = CarCobro.UpdateImporteVenc(sCodEmp, sNroSerie, sNroFac, dtFechaFac, iVecRec, (dVecImp - dMontoRetencion), conexion01);
                                dMontoRetencion = 0;
                            }
                        }
                    }
                    else
                    {
                        // Reached also when an earlier step already failed, and the same message
                        // is shown in that case.
                        bCorrecto = false;
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Los pagos pendientes tienen un importe menor al de la retención", "la contabilización se cancelará"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }

                    // Writes the possibly edited series, number and sequence from the form back
                    // for the invoice, whatever the outcome; being inside the transaction, a
                    // rollback discards it too.
                    RetRep.SetSerie(sCodEmp, sNroSerie, sNroFac, dtFechaFac, objZalvovexTextEditorSerie.Text, objZalvovexTextEditorNro.Text, objZalvovexTextEditorSec.Text, conexion01);

                    if (bCorrecto)
                    {
                        // After the commit, Aceptar is disabled so the entries cannot be posted a
                        // second time from this form.
                        conexion01.commitTransaction();
                        
                        objZalvovexButtonAceptar.Enabled = false;

                        DialogResult respuesta = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La imputación contable se realizó exitosamente"),
                            Regionalizar.traducirTexto("información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                        if (respuesta == DialogResult.OK)
                        {
                            // Lets a caller that opened the form with ShowDialog see that the
                            // posting succeeded.
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    else
                    {
                        // Discards every entry, link and due update made since beginTransaction,
                        // then closes the form.
                        conexion01.rollbackTransaction();
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La imputación contable no pudo realizarse"),
                            Regionalizar.traducirTexto("información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                        this.Close();
                    }
                }
                catch (BrariTorException excep)
                {
                    // Any exception inside the try also rolls back before showing the error, and
                    // the form stays open.
                    conexion01.rollbackTransaction();
                    FormException salidaPantalla = new FormException(excep);
                    salidaPantalla.ShowDialog();
                }
                catch (Exception excep)
                {
                    conexion01.rollbackTransaction();
                    FormException salidaPantalla = new FormException(excep);
                    salidaPantalla.ShowDialog();
                }
            }
        }

        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which releases the form's reference.
            Close();
        }

        private void objZalvovexTextEditorCodRet_AfterExitEditMode(object sender, EventArgs e)
        {
            // Clears the retention code error when editing ends; the Leave handler and validation
            // set it again if the code is still invalid.
            objErrorProviderCodRet.SetError(objZalvovexTextEditorCodRet, "");
        }

        /// <summary>
        /// Función que setea el Id de la pantalla
        /// </summary>
        /// <name>setScreenId</name>
        /// <date>08/04/2011</date>
        public void setScreenId()
        {
            //Pantalla: Imputación Contable
            ScreenId identificador = new ScreenId("06", "0600109");
            // Appends the screen identifier's text form to the title set by the designer and the
            // translation step.
            Text += identificador;
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the two ErrorProviders, so disposing it releases them along with
            // the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImputacionContable));
            this.objZalvovexGroupBoxDatosFactura = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNumeroIdentificacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroIdentificacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorNumeroFac = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumero = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorSec = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorSerie = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorRetPor = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorProvinciaDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodRetDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodRet = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexDateTimeFechaConta = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarCodRet = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objErrorProviderCodRet = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFecha = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxDatosFactura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroIdentificacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSerie)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorRetPor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvinciaDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodRetDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaConta)).BeginInit();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxDatosFactura
            // 
            this.objZalvovexGroupBoxDatosFactura.Clave = false;
            this.objZalvovexGroupBoxDatosFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNumeroIdentificacion);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNumeroIdentificacion);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNombre);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNombre);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexDateTimeFecha);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNumeroFac);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNumero);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorCodigoCliente);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexGroupBoxDatosFactura.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxDatosFactura.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Name = "objZalvovexGroupBoxDatosFactura";
            this.objZalvovexGroupBoxDatosFactura.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Size = new System.Drawing.Size(647, 80);
            this.objZalvovexGroupBoxDatosFactura.SoloLectura = false;
            this.objZalvovexGroupBoxDatosFactura.TabIndex = 0;
            this.objZalvovexGroupBoxDatosFactura.TabStop = false;
            this.objZalvovexGroupBoxDatosFactura.Text = "Datos Factura";
            // 
            // objZalvovexTextEditorNumeroIdentificacion
            // 
            this.objZalvovexTextEditorNumeroIdentificacion.AutoSize = false;
            this.objZalvovexTextEditorNumeroIdentificacion.Clave = false;
            this.objZalvovexTextEditorNumeroIdentificacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroIdentificacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorNumeroIdentificacion.Location = new System.Drawing.Point(363, 48);
            this.objZalvovexTextEditorNumeroIdentificacion.MaxLength = 4;
            this.objZalvovexTextEditorNumeroIdentificacion.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroIdentificacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroIdentificacion.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroIdentificacion.Name = "objZalvovexTextEditorNumeroIdentificacion";
            this.objZalvovexTextEditorNumeroIdentificacion.ReadOnly = true;
            this.objZalvovexTextEditorNumeroIdentificacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroIdentificacion.Size = new System.Drawing.Size(265, 21);
            this.objZalvovexTextEditorNumeroIdentificacion.SoloLectura = true;
            this.objZalvovexTextEditorNumeroIdentificacion.TabIndex = 9;
            this.objZalvovexTextEditorNumeroIdentificacion.TabStop = false;
            // 
            // objZalvovexLabelNumeroIdentificacion
            // 
            this.objZalvovexLabelNumeroIdentificacion.Clave = false;
            this.objZalvovexLabelNumeroIdentificacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroIdentificacion.Location = new System.Drawing.Point(328, 53);
            this.objZalvovexLabelNumeroIdentificacion.ModificableDiseño = true;
            this.objZalvovexLabelNumeroIdentificacion.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroIdentificacion.ModificableVisible = true;
            this.objZalvovexLabelNumeroIdentificacion.Name = "objZalvovexLabelNumeroIdentificacion";
            this.objZalvovexLabelNumeroIdentificacion.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroIdentificacion.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNumeroIdentificacion.SoloLectura = false;
            this.objZalvovexLabelNumeroIdentificacion.TabIndex = 8;
            this.objZalvovexLabelNumeroIdentificacion.Text = "Nº Id";
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.AutoSize = false;
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(224, 16);
            this.objZalvovexTextEditorNombre.MaxLength = 4;
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = false;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ReadOnly = true;
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(404, 21);
            this.objZalvovexTextEditorNombre.SoloLectura = true;
            this.objZalvovexTextEditorNombre.TabIndex = 3;
            this.objZalvovexTextEditorNombre.TabStop = false;
            // 
            // objZalvovexLabelNombre
            // 
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(168, 21);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 2;
            this.objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexDateTimeFecha
            // 
            this.objZalvovexDateTimeFecha.Clave = false;
            this.objZalvovexDateTimeFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFecha.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeFecha.Location = new System.Drawing.Point(224, 48);
            this.objZalvovexDateTimeFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeFecha.ModificableVisible = true;
            this.objZalvovexDateTimeFecha.Name = "objZalvovexDateTimeFecha";
            this.objZalvovexDateTimeFecha.ReadOnly = true;
            this.objZalvovexDateTimeFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeFecha.SoloLectura = true;
            this.objZalvovexDateTimeFecha.TabIndex = 7;
            this.objZalvovexDateTimeFecha.TabStop = false;
            this.objZalvovexDateTimeFecha.Value = null;
            // 
            // objZalvovexTextEditorNumeroFac
            // 
            this.objZalvovexTextEditorNumeroFac.AutoSize = false;
            this.objZalvovexTextEditorNumeroFac.Clave = false;
            this.objZalvovexTextEditorNumeroFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroFac.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorNumeroFac.Location = new System.Drawing.Point(80, 48);
            this.objZalvovexTextEditorNumeroFac.MaxLength = 4;
            this.objZalvovexTextEditorNumeroFac.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroFac.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroFac.Name = "objZalvovexTextEditorNumeroFac";
            this.objZalvovexTextEditorNumeroFac.ReadOnly = true;
            this.objZalvovexTextEditorNumeroFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroFac.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorNumeroFac.SoloLectura = true;
            this.objZalvovexTextEditorNumeroFac.TabIndex = 5;
            this.objZalvovexTextEditorNumeroFac.TabStop = false;
            // 
            // objZalvovexLabelNumero
            // 
            this.objZalvovexLabelNumero.Clave = false;
            this.objZalvovexLabelNumero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumero.Location = new System.Drawing.Point(16, 53);
            this.objZalvovexLabelNumero.ModificableDiseño = true;
            this.objZalvovexLabelNumero.ModificableHabilitado = true;
            this.objZalvovexLabelNumero.ModificableVisible = true;
            this.objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
            this.objZalvovexLabelNumero.ZalvovexVisible = true;
            this.objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNumero.SoloLectura = false;
            this.objZalvovexLabelNumero.TabIndex = 4;
            this.objZalvovexLabelNumero.Text = "Número";
            // 
            // objZalvovexTextEditorCodigoCliente
            // 
            this.objZalvovexTextEditorCodigoCliente.AutoSize = false;
            this.objZalvovexTextEditorCodigoCliente.Clave = false;
            this.objZalvovexTextEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorCodigoCliente.Location = new System.Drawing.Point(80, 16);
            this.objZalvovexTextEditorCodigoCliente.MaxLength = 4;
            this.objZalvovexTextEditorCodigoCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCliente.Name = "objZalvovexTextEditorCodigoCliente";
            this.objZalvovexTextEditorCodigoCliente.ReadOnly = true;
            this.objZalvovexTextEditorCodigoCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoCliente.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorCodigoCliente.SoloLectura = true;
            this.objZalvovexTextEditorCodigoCliente.TabIndex = 1;
            this.objZalvovexTextEditorCodigoCliente.TabStop = false;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(168, 53);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 6;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(16, 21);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 0;
            this.objZalvovexLabelProveedor.Text = "Cliente";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorNro);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorSec);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorSerie);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 94);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(647, 55);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 1;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Datos del Comprobante";
            // 
            // objZalvovexTextEditorNro
            // 
            this.objZalvovexTextEditorNro.AutoSize = false;
            this.objZalvovexTextEditorNro.Clave = false;
            this.objZalvovexTextEditorNro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorNro.Location = new System.Drawing.Point(210, 23);
            this.objZalvovexTextEditorNro.MaxLength = 3;
            this.objZalvovexTextEditorNro.ModificableDiseño = true;
            this.objZalvovexTextEditorNro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNro.ModificableVisible = false;
            this.objZalvovexTextEditorNro.Name = "objZalvovexTextEditorNro";
            this.objZalvovexTextEditorNro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNro.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorNro.SoloLectura = false;
            this.objZalvovexTextEditorNro.TabIndex = 2;
            // 
            // objZalvovexTextEditorSec
            // 
            this.objZalvovexTextEditorSec.AutoSize = false;
            this.objZalvovexTextEditorSec.Clave = false;
            this.objZalvovexTextEditorSec.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSec.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorSec.Location = new System.Drawing.Point(276, 23);
            this.objZalvovexTextEditorSec.MaxLength = 7;
            this.objZalvovexTextEditorSec.ModificableDiseño = true;
            this.objZalvovexTextEditorSec.ModificableHabilitado = true;
            this.objZalvovexTextEditorSec.ModificableVisible = false;
            this.objZalvovexTextEditorSec.Name = "objZalvovexTextEditorSec";
            this.objZalvovexTextEditorSec.ZalvovexVisible = true;
            this.objZalvovexTextEditorSec.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorSec.SoloLectura = false;
            this.objZalvovexTextEditorSec.TabIndex = 3;
            // 
            // objZalvovexTextEditorSerie
            // 
            this.objZalvovexTextEditorSerie.AutoSize = false;
            this.objZalvovexTextEditorSerie.Clave = false;
            this.objZalvovexTextEditorSerie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSerie.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorSerie.Location = new System.Drawing.Point(144, 23);
            this.objZalvovexTextEditorSerie.MaxLength = 3;
            this.objZalvovexTextEditorSerie.ModificableDiseño = true;
            this.objZalvovexTextEditorSerie.ModificableHabilitado = true;
            this.objZalvovexTextEditorSerie.ModificableVisible = false;
            this.objZalvovexTextEditorSerie.Name = "objZalvovexTextEditorSerie";
            this.objZalvovexTextEditorSerie.ZalvovexVisible = true;
            this.objZalvovexTextEditorSerie.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorSerie.SoloLectura = false;
            this.objZalvovexTextEditorSerie.TabIndex = 1;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(16, 28);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(136, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "N° Serie y Secuencial";
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexNumericEditorRetPor);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorProvinciaDesc);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel5);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorCodRetDesc);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorCodRet);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexDateTimeFechaConta);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel4);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonBuscarCodRet);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 155);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(647, 100);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 2;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Datos Contables";
            // 
            // objZalvovexNumericEditorRetPor
            // 
            this.objZalvovexNumericEditorRetPor.Clave = false;
            this.objZalvovexNumericEditorRetPor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorRetPor.Location = new System.Drawing.Point(528, 42);
            this.objZalvovexNumericEditorRetPor.ModificableDiseño = true;
            this.objZalvovexNumericEditorRetPor.ModificableHabilitado = true;
            this.objZalvovexNumericEditorRetPor.ModificableVisible = true;
            this.objZalvovexNumericEditorRetPor.Name = "objZalvovexNumericEditorRetPor";
            this.objZalvovexNumericEditorRetPor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.objZalvovexNumericEditorRetPor.PromptChar = ' ';
            this.objZalvovexNumericEditorRetPor.ReadOnly = true;
            this.objZalvovexNumericEditorRetPor.ZalvovexVisible = true;
            this.objZalvovexNumericEditorRetPor.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditorRetPor.SoloLectura = true;
            this.objZalvovexNumericEditorRetPor.TabIndex = 7;
            this.objZalvovexNumericEditorRetPor.TabStop = false;
            // 
            // objZalvovexTextEditorProvinciaDesc
            // 
            this.objZalvovexTextEditorProvinciaDesc.AutoSize = false;
            this.objZalvovexTextEditorProvinciaDesc.Clave = false;
            this.objZalvovexTextEditorProvinciaDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvinciaDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorProvinciaDesc.Location = new System.Drawing.Point(224, 71);
            this.objZalvovexTextEditorProvinciaDesc.MaxLength = 4;
            this.objZalvovexTextEditorProvinciaDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorProvinciaDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvinciaDesc.ModificableVisible = false;
            this.objZalvovexTextEditorProvinciaDesc.Name = "objZalvovexTextEditorProvinciaDesc";
            this.objZalvovexTextEditorProvinciaDesc.ReadOnly = true;
            this.objZalvovexTextEditorProvinciaDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvinciaDesc.Size = new System.Drawing.Size(404, 21);
            this.objZalvovexTextEditorProvinciaDesc.SoloLectura = true;
            this.objZalvovexTextEditorProvinciaDesc.TabIndex = 10;
            this.objZalvovexTextEditorProvinciaDesc.TabStop = false;
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.AutoSize = false;
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(144, 71);
            this.objZalvovexTextEditorProvincia.MaxLength = 4;
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ReadOnly = true;
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorProvincia.SoloLectura = true;
            this.objZalvovexTextEditorProvincia.TabIndex = 9;
            this.objZalvovexTextEditorProvincia.TabStop = false;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(476, 46);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(46, 16);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 6;
            this.zalvovexLabel5.Text = "% Ret.";
            // 
            // objZalvovexTextEditorCodRetDesc
            // 
            this.objZalvovexTextEditorCodRetDesc.AutoSize = false;
            this.objZalvovexTextEditorCodRetDesc.Clave = false;
            this.objZalvovexTextEditorCodRetDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodRetDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorCodRetDesc.Location = new System.Drawing.Point(265, 43);
            this.objZalvovexTextEditorCodRetDesc.MaxLength = 4;
            this.objZalvovexTextEditorCodRetDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorCodRetDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodRetDesc.ModificableVisible = false;
            this.objZalvovexTextEditorCodRetDesc.Name = "objZalvovexTextEditorCodRetDesc";
            this.objZalvovexTextEditorCodRetDesc.ReadOnly = true;
            this.objZalvovexTextEditorCodRetDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodRetDesc.Size = new System.Drawing.Size(184, 21);
            this.objZalvovexTextEditorCodRetDesc.SoloLectura = true;
            this.objZalvovexTextEditorCodRetDesc.TabIndex = 5;
            this.objZalvovexTextEditorCodRetDesc.TabStop = false;
            // 
            // objZalvovexTextEditorCodRet
            // 
            this.objZalvovexTextEditorCodRet.AutoSize = false;
            this.objZalvovexTextEditorCodRet.Clave = false;
            this.objZalvovexTextEditorCodRet.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodRet.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorCodRet.Location = new System.Drawing.Point(144, 44);
            this.objZalvovexTextEditorCodRet.MaxLength = 4;
            this.objZalvovexTextEditorCodRet.ModificableDiseño = true;
            this.objZalvovexTextEditorCodRet.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodRet.ModificableVisible = false;
            this.objZalvovexTextEditorCodRet.Name = "objZalvovexTextEditorCodRet";
            this.objZalvovexTextEditorCodRet.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodRet.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorCodRet.SoloLectura = false;
            this.objZalvovexTextEditorCodRet.TabIndex = 3;
            this.objZalvovexTextEditorCodRet.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditorCodRet_AfterExitEditMode);
            this.objZalvovexTextEditorCodRet.Leave += new System.EventHandler(this.objZalvovexTextEditorCodRet_Leave);
            // 
            // objZalvovexDateTimeFechaConta
            // 
            this.objZalvovexDateTimeFechaConta.Clave = false;
            this.objZalvovexDateTimeFechaConta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFechaConta.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeFechaConta.Location = new System.Drawing.Point(144, 14);
            this.objZalvovexDateTimeFechaConta.ModificableDiseño = true;
            this.objZalvovexDateTimeFechaConta.ModificableHabilitado = true;
            this.objZalvovexDateTimeFechaConta.ModificableVisible = true;
            this.objZalvovexDateTimeFechaConta.Name = "objZalvovexDateTimeFechaConta";
            this.objZalvovexDateTimeFechaConta.ZalvovexVisible = true;
            this.objZalvovexDateTimeFechaConta.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeFechaConta.SoloLectura = false;
            this.objZalvovexDateTimeFechaConta.TabIndex = 1;
            this.objZalvovexDateTimeFechaConta.Value = null;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(16, 76);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(136, 16);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 8;
            this.zalvovexLabel4.Text = "Provincia";
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(16, 50);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(136, 16);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 2;
            this.zalvovexLabel3.Text = "Código Retención";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(16, 19);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(136, 16);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 0;
            this.zalvovexLabel2.Text = "Fecha contabilización";
            // 
            // objZalvovexButtonBuscarCodRet
            // 
            this.objZalvovexButtonBuscarCodRet.Clave = false;
            this.objZalvovexButtonBuscarCodRet.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarCodRet.Location = new System.Drawing.Point(224, 43);
            this.objZalvovexButtonBuscarCodRet.ModificableDiseño = true;
            this.objZalvovexButtonBuscarCodRet.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarCodRet.ModificableVisible = true;
            this.objZalvovexButtonBuscarCodRet.Name = "objZalvovexButtonBuscarCodRet";
            this.objZalvovexButtonBuscarCodRet.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarCodRet.Size = new System.Drawing.Size(28, 23);
            this.objZalvovexButtonBuscarCodRet.SoloLectura = false;
            this.objZalvovexButtonBuscarCodRet.TabIndex = 4;
            this.objZalvovexButtonBuscarCodRet.Click += new System.EventHandler(this.objZalvovexButtonBuscarCodRet_Click);
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButtonCancelar);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButtonAceptar);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(8, 262);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(647, 52);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 3;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Acciones";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(538, 19);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(90, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 1;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(432, 19);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(90, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 0;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objErrorProviderCodRet
            // 
            this.objErrorProviderCodRet.ContainerControl = this;
            // 
            // objErrorProviderFecha
            // 
            this.objErrorProviderFecha.ContainerControl = this;
            // 
            // FormImputacionContable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 326);
            this.Controls.Add(this.zalvovexGroupBox3);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBoxDatosFactura);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImputacionContable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Imputación Contable Comprobantes Retención IVA Repercutido";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormImputacionContable_FormClosed);
            this.objZalvovexGroupBoxDatosFactura.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosFactura.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroIdentificacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSerie)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorRetPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvinciaDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodRetDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaConta)).EndInit();
            this.zalvovexGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
