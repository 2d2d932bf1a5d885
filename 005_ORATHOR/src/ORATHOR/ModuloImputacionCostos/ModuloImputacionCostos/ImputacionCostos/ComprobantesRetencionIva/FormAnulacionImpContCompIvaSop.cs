/*
 * A dialog that reverses the accounting of a voided withholding voucher on a supplier invoice. The
 * constructor takes the invoice keys, and InitializeForm fills read-only fields from supplier and
 * voucher lookups. On Aceptar, ComprobacionesErrorProvider checks the chosen accounting date and
 * stores its fiscal year in a field. The handler then copies the movements of the stored VAT and
 * IRPF entries into new entries in one transaction, resets the tax amounts and adds the summed
 * debits to the first due installment. Any failure rolls everything back, then RetSop.SetAnulacion
 * writes a blank and DateTime.MinValue in its own transaction, the same call Cancelar makes when
 * the user confirms.
 */
namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva {
    using System;
    using System.Windows.Forms;
    using System.Data;
    using Infragistics;
    using Zalvovex.BasesDatos;
    using BrariTor;
    using GarlaVan;
    using VelvoRia.SQLOrathor.Tablas;
    using Zalvovex.WinForms.Util;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.WinForms.Util;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.SQLOrathor;
    using IxraRex;

    public class FormAnulacionImpContCompIvaSop : Form, Zalvovex.WinForms.Util.IScreenId {

        #region Variables

        /// <summary>
        /// Invoice keys come from the constructor; sEjercicio is overwritten by
        /// ComprobacionesErrorProvider with the fiscal year of the chosen accounting date, and
        /// dFechaConta holds that date once Aceptar passes validation.
        /// </summary>
        private string sEjercicio;
        private string sEmpresa;
        private long iCodProveedor;
        private string sNroFactura;
        private DateTime dFechaFactura;
        private long iOrden;
        private DateTime dFechaConta;

        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaConta;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAcciones;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosComprobante;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNroRet;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNroSec;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSerie;
        private WelriTor.ZalvovexLabel objZalvovexLabelSerie;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosFactura;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
        private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaFac;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumFac;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumero;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoProveedor;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
        private ErrorProvider objErrorProviderFecha;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because InitializeForm writes into the controls it
        /// creates; setScreenId runs last and appends the screen id to the title set by the
        /// designer.
        /// </summary>
        public FormAnulacionImpContCompIvaSop(string sCodEmp, long iCodProv, string sNroFac, DateTime dFechaFac, long iNroOrden) {
            InitializeComponent();
            sEmpresa = sCodEmp;
            iCodProveedor = iCodProv;
            sNroFactura = sNroFac;
            dFechaFactura = dFechaFac;
            iOrden = iNroOrden;
            InitializeForm();
            Regionalizar.recorrerControles(this, "0700121", DatosUser.Idioma);
            setScreenId();
        }

        #endregion

        #region Métodos no visuales

        /// <summary>
        /// Loads display data only; nothing is written to the database here.
        /// </summary>
        private void InitializeForm() {
            ConfigurarErrorProviders();
            BBDD miConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

            //botones
            objZalvovexButtonCancelar.Appearance.Image = Imagenes.GetBotonSalir();
            objZalvovexButtonAceptar.Appearance.Image = Imagenes.GetBotonConfirmar();

            //inicialización datos
            sEjercicio = "";
            // MinValue marks that no accounting date has been accepted yet; Aceptar sets the real
            // one.
            dFechaConta = DateTime.MinValue;

            //datos factura
            objZalvovexTextEditorCodigoProveedor.Text = iCodProveedor.ToString();
            objZalvovexTextEditorNombre.Text = RePro.NombreCompleto(iCodProveedor, miConexion);
            objZalvovexTextEditorNumFac.Text = sNroFactura;
            objZalvovexDateTimeFechaFac.DateTime = dFechaFactura;

            //datos comprobante
            DataTable dtComp = RetSop.GetSerie(sEmpresa, iOrden, dFechaFactura, miConexion);
            // Reads only the first row of RetSop.GetSerie; an empty result makes Rows[0] throw, so
            // the constructor fails and the form is never shown.
            objZalvovexTextEditorSerie.Text = dtComp.Rows[0]["RCRENTAEST"].ToString();
            objZalvovexTextEditorNroRet.Text = dtComp.Rows[0]["RCRENTANRORET"].ToString();
            objZalvovexTextEditorNroSec.Text = dtComp.Rows[0]["RCRENTASEC"].ToString();

            //fecha
            objZalvovexDateTimeFechaConta.Focus();
        }

        /// <summary>
        /// Places the date error icon two pixels to the right of the accounting date editor.
        /// </summary>
        private void ConfigurarErrorProviders() {
            objErrorProviderFecha.SetIconAlignment(objZalvovexDateTimeFechaConta, ErrorIconAlignment.MiddleRight);
            objErrorProviderFecha.SetIconPadding(objZalvovexDateTimeFechaConta, 2);
        }

        /// <summary>
        /// Returns true only when the accounting date belongs to a fiscal year and is not before
        /// that year's closing date. Its side effect on the sEjercicio field is what Aceptar uses
        /// for new entry numbers and inserts, so it must run first.
        /// </summary>
        private bool ComprobacionesErrorProvider() {
            BBDD miConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            bool bRetorno = true;
            sEjercicio = Ejercicio.GetEjercicio(sEmpresa, objZalvovexDateTimeFechaConta.DateTime, miConexion);
            if (!sEjercicio.Equals(string.Empty)) {
                DateTime dFechaCierre = Ejercicio.FechaCierre(sEmpresa, sEjercicio, miConexion);
                // A null closing date means the year is open. Otherwise, a closing date one day
                // later than the chosen date gives CompareTo > 0 and rejects it; an equal date
                // gives 0 and is accepted.
                if (!BrariTor.General.EsFechaNula(dFechaCierre) && dFechaCierre.CompareTo(objZalvovexDateTimeFechaConta.DateTime) > 0) {
                    objErrorProviderFecha.SetError(objZalvovexDateTimeFechaConta, "Fecha del asiento está fuera de la fecha de cierre");
                    bRetorno = false;
                }
            } else {
                // An empty fiscal year string means no year covers the date, so nothing else is
                // checked.
                objErrorProviderFecha.SetError(objZalvovexDateTimeFechaConta, "Fecha del asiento no corresponde a ningún ejercicio");
                bRetorno = false;
            }

            return bRetorno;
        }

        #endregion

        #region Métodos visuales

        /// <summary>
        /// The local sEjercicio shadows the field: the local holds the year of the original entry
        /// being read, while this.sEjercicio holds the year of the chosen date where new entries
        /// go.
        /// </summary>
        private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e) {
            BBDD miConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataTable dtEjeAsiIva = new DataTable();
            DataTable dtEjeAsiIrpf = new DataTable();
            string sCtaContable = string.Empty;
            string sEjercicio = string.Empty;
            decimal dDeber = 0;
            decimal dHaber = 0;
            decimal dTotalDebe = 0;
            long nAsiento = 0;
            long nLinea = 0;
            long nSecuencia;
            bool bRetorno = false;

            // Validation happens before any transaction starts; on failure only the error icon
            // changes.
            if (ComprobacionesErrorProvider()) {
                dFechaConta = objZalvovexDateTimeFechaConta.DateTime;
                dtEjeAsiIva = RetSop.GetEjeAsiIva(sEmpresa, iOrden, dFechaFactura, miConexion);
                dtEjeAsiIrpf = RetSop.GetEjeAsiIRPF(sEmpresa, iOrden, dFechaFactura, miConexion);
                CarPago.MontoTotalVencimientos(sEmpresa, iCodProveedor, sNroFactura, dFechaFactura, miConexion);
                try {
                    // All movement inserts, entry headers, tax adjustments and the installment
                    // update share this transaction and are committed together.
                    miConexion.beginTransaction();
                    if (dtEjeAsiIva.Rows.Count > 0) {
                        sEjercicio = dtEjeAsiIva.Rows[0]["RsEjeRIva"].ToString();
                        // A VAT row with a blank entry number leaves bRetorno false, so the IRPF
                        // part and the installment update are skipped and the failure path runs.
                        if (dtEjeAsiIva.Rows[0]["RsAsiRIva"].ToString().Trim().Equals("")) {
                            bRetorno = false;
                            ZalvovexMessageBox.Show(Regionalizar.traducirTexto("No se pudo recuperar el asiento correspondiente a la anulación", "la anulación se cancelará"),
                                               Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                        } else {
                            //recuperación asiento
                            nSecuencia = Convert.ToInt64(dtEjeAsiIva.Rows[0]["RsAsiRIva"]);

                            //recuperación movimientos
                            DataTable dtMovimientos = new DataTable();
                            // The original movements are read from the year stored with the VAT
                            // row, not from the year of the chosen date.
                            dtMovimientos = Movimien.Movimientos(sEmpresa, sEjercicio, nSecuencia, miConexion);
                            // With no movements, bRetorno stays false and the whole reversal is
                            // rolled back.
                            if (dtMovimientos.Rows.Count > 0) {
                                //nuevo número de asiento
                                nAsiento = Ejercicio.GetNroAsiento(sEmpresa, this.sEjercicio, miConexion);

                                //insert de nuevos movimientos
                                foreach (DataRow dtRowMov in dtMovimientos.Rows) {
                                    // Each line number, account, debit and credit is passed to
                                    // Movimien.InsertCompRet as read, with the chosen date and a
                                    // fixed VAT description.
                                    nLinea = Convert.ToInt64(dtRowMov["MovNro"]);
                                    sCtaContable = dtRowMov["MovCtaC"].ToString();
                                    dDeber = Convert.ToDecimal(dtRowMov["MovDeb"]);
                                    dHaber = Convert.ToDecimal(dtRowMov["MovHab"]);
                                    // dTotalDebe accumulates across the VAT and IRPF loops and
                                    // later feeds the installment update.
                                    dTotalDebe += dDeber;

                                    bRetorno = Movimien.InsertCompRet(sEmpresa, this.sEjercicio, nAsiento, nLinea, sCtaContable, dDeber, dHaber, dFechaConta,
                                                                       "Anulación Retención I.V.A.", miConexion);
                                }
                                // The entry header is inserted only after the movement loop
                                // reports success.
                                if (bRetorno) {
                                    bRetorno = Asientos.Insert(sEmpresa, this.sEjercicio, nAsiento, dFechaConta, miConexion);
                                }
                            }
                            if (bRetorno) {
                                // Resets the VAT amount to 0 for this order and invoice date once
                                // the new entry exists.
                                bRetorno = IvaSop.AjusteIVA(sEmpresa, iOrden, dFechaFactura, 0, miConexion);
                            }
                        }
                    } else {
                        // With no VAT row, success depends only on whether an IRPF row exists;
                        // with neither, bRetorno is false and the failure path runs.
                        bRetorno = dtEjeAsiIrpf.Rows.Count > 0;
                    }

                        if (dtEjeAsiIrpf.Rows.Count > 0) {
                            // The IRPF reversal runs after the VAT part succeeded, or when there
                            // was no VAT entry, and both go into the same transaction.
                            if (bRetorno) {
                                // The IRPF row carries its own fiscal year and entry number, which
                                // can differ from the VAT ones.
                                sEjercicio = dtEjeAsiIrpf.Rows[0]["RsEjeRIRPF"].ToString();

                                //recuperación asiento
                                nSecuencia = Convert.ToInt64(dtEjeAsiIrpf.Rows[0]["RsAsiRIRPF"]);

                                DataTable dtMovimientos = new DataTable();
                                dtMovimientos = Movimien.Movimientos(sEmpresa, sEjercicio, nSecuencia, miConexion);
                                if (dtMovimientos.Rows.Count > 0) {
                                    // A second entry number is taken, so VAT and IRPF reversals
                                    // become separate entries.
                                    nAsiento = Ejercicio.GetNroAsiento(sEmpresa, this.sEjercicio, miConexion);
                                    foreach (DataRow dtRowMov in dtMovimientos.Rows) {
                                        nLinea = Convert.ToInt64(dtRowMov["MovNro"]);
                                        sCtaContable = dtRowMov["MovCtaC"].ToString();
                                        dDeber = Convert.ToDecimal(dtRowMov["MovDeb"]);
                                        dHaber = Convert.ToDecimal(dtRowMov["MovHab"]);
                                        dTotalDebe += dDeber;

                                        bRetorno = Movimien.InsertCompRet(sEmpresa, this.sEjercicio, nAsiento, nLinea, sCtaContable, dDeber, dHaber, dFechaConta,
                                                                           "Anulación Retención IRPF", miConexion);
                                    }
                                    if (bRetorno) {
                                        bRetorno = Asientos.Insert(sEmpresa, this.sEjercicio, nAsiento, dFechaConta, miConexion);
                                    }
                                }
                                if (bRetorno) {
                                    // Clears the IRPF data on the invoice with a blank code and
                                    // three zero amounts.
                                    bRetorno = FacSop.AjusteIRPF(sEmpresa, iOrden, dFechaFactura, " ", 0, 0, 0, miConexion);
                                }
                            }
                        }

                        //modificación vencimiento
                        if (dTotalDebe > 0) {
                            if (bRetorno) {
                                DataTable dtVenc = new DataTable();
                                dtVenc = CarPago.Vencimientos(sEmpresa, iCodProveedor, sNroFactura, dFechaFactura, miConexion);
                                // With no installments, nothing is updated and bRetorno keeps its
                                // previous value.
                                if (dtVenc.Rows.Count > 0) {
                                    long nNroCuotaAct = Convert.ToInt64(dtVenc.Rows[0]["cprec"]);
                                    // The summed debits are added to the amount of the first row
                                    // returned by CarPago.Vencimientos. For example, VAT debits
                                    // 100 plus IRPF debits 50 make dTotalDebe 150, so an
                                    // installment of 1000 becomes 1150.
                                    decimal dImporteTotal = Convert.ToDecimal(dtVenc.Rows[0]["cpimp"]) + dTotalDebe;
                                    bRetorno = CarPago.UpdateImporteVenc(sEmpresa, iCodProveedor, sNroFactura, dFechaFactura,
                                                                         nNroCuotaAct, dImporteTotal, miConexion);
                                }
                            }
                        }

                        // Commit happens before the message so the data is stored even if the
                        // dialog is dismissed another way; only an OK answer closes the form with
                        // DialogResult.OK.
                        if (bRetorno) {
                            miConexion.commitTransaction();
                            DialogResult res;
                            res = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La anulación contable se realizó exitosamente"),
                                                     Regionalizar.traducirTexto("Información"),
                                                     ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                            if (res == DialogResult.OK) {
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                        } else {
                            // The rollback discards every insert and adjustment; SetAnulacion then
                            // runs in a new transaction that is committed regardless, and the form
                            // stays open.
                            miConexion.rollbackTransaction();
                            miConexion.beginTransaction();
                            RetSop.SetAnulacion(sEmpresa, iOrden, dFechaFactura, " ", DateTime.MinValue, miConexion);
                            miConexion.commitTransaction();
                            ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La anulación contable no pudo realizarse"),
                                               Regionalizar.traducirTexto("Información"),
                                               ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                        }
                }
                catch (BrariTorException zalvovexEx) {
                    // Exceptions roll back the transaction and show FormException, but unlike the
                    // bRetorno failure path they do not call SetAnulacion.
                    miConexion.rollbackTransaction();
                    FormException frmExcepcion = new FormException(zalvovexEx);
                    frmExcepcion.ShowDialog();
                }
                catch (Exception Ex) {
                    miConexion.rollbackTransaction();
                    FormException frmExcepcion = new FormException(Ex);
                    frmExcepcion.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Both answers close the form; only Yes writes to the database first.
        /// </summary>
        private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e) {
            try {
                DialogResult sResultado = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("¿Desea cancelar la anulación del comprobante?"),
                                                             Regionalizar.traducirTexto("Atención"),
                                                             ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                if (sResultado == DialogResult.Yes) {
                    BBDD miConexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
                    miConexion.beginTransaction();
                    // Same blank code and MinValue arguments that Aceptar uses after a failed
                    // reversal, committed in its own transaction.
                    RetSop.SetAnulacion(sEmpresa, iOrden, dFechaFactura, " ", DateTime.MinValue, miConexion);
                    miConexion.commitTransaction();
                    this.Close();
                }
                else {
                    this.Close();
                }
            }
            catch (BrariTorException zalvovexEx) {
                FormException frmExcepcion = new FormException(zalvovexEx);
                frmExcepcion.ShowDialog();
            }
            catch (Exception Ex) {
                FormException frmExcepcion = new FormException(Ex);
                frmExcepcion.ShowDialog();
            }
        }

        /// <summary>
        /// Passes this form's Name to LiberarReferencia when it closes.
        /// </summary>
        private void FormImputacionContableCompRetIvaSop_FormClosed(object sender, FormClosedEventArgs e) {
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }


        #endregion

        #region IScreenId Members

        /// <summary>
        /// Each call appends the screen id to the current title, so calling it twice repeats the
        /// suffix.
        /// </summary>
        public void setScreenId() {
            ScreenId sId = new ScreenId("07", "0700121");
            this.Text += sId;
        }

        #endregion

        #region Código generado por el Diseñador

        /// <summary>
        /// The ErrorProvider is created with components, so disposing components also disposes it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The date editors start with a null Value; the invoice date editor is filled by
        /// InitializeForm, while the accounting date stays empty until the user picks one.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAnulacionImpContCompIvaSop));
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexDateTimeFechaConta = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxDatosComprobante = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNroRet = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNroSec = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorSerie = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelSerie = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDatosFactura = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeFechaFac = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorNumFac = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumero = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.objErrorProviderFecha = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaConta)).BeginInit();
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            this.objZalvovexGroupBoxDatosComprobante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroRet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSerie)).BeginInit();
            this.objZalvovexGroupBoxDatosFactura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexDateTimeFechaConta);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 145);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(530, 51);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Datos Contables";
            // 
            // objZalvovexDateTimeFechaConta
            // 
            this.objZalvovexDateTimeFechaConta.Clave = false;
            this.objZalvovexDateTimeFechaConta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFechaConta.Location = new System.Drawing.Point(137, 15);
            this.objZalvovexDateTimeFechaConta.ModificableDiseño = true;
            this.objZalvovexDateTimeFechaConta.ModificableHabilitado = true;
            this.objZalvovexDateTimeFechaConta.ModificableVisible = true;
            this.objZalvovexDateTimeFechaConta.Name = "objZalvovexDateTimeFechaConta";
            this.objZalvovexDateTimeFechaConta.ZalvovexVisible = true;
            this.objZalvovexDateTimeFechaConta.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexDateTimeFechaConta.SoloLectura = false;
            this.objZalvovexDateTimeFechaConta.TabIndex = 0;
            this.objZalvovexDateTimeFechaConta.TabStop = false;
            this.objZalvovexDateTimeFechaConta.Value = null;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(12, 19);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(119, 17);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 0;
            this.zalvovexLabel2.Text = "Fecha contabilización";
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonCancelar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonAceptar);
            this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(8, 202);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(530, 41);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 3;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(422, 12);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 1;
            this.objZalvovexButtonCancelar.TabStop = false;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(320, 12);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 0;
            this.objZalvovexButtonAceptar.TabStop = false;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexGroupBoxDatosComprobante
            // 
            this.objZalvovexGroupBoxDatosComprobante.Clave = false;
            this.objZalvovexGroupBoxDatosComprobante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexTextEditorNroRet);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexTextEditorNroSec);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexTextEditorSerie);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexLabelSerie);
            this.objZalvovexGroupBoxDatosComprobante.Location = new System.Drawing.Point(8, 92);
            this.objZalvovexGroupBoxDatosComprobante.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosComprobante.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosComprobante.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosComprobante.Name = "objZalvovexGroupBoxDatosComprobante";
            this.objZalvovexGroupBoxDatosComprobante.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosComprobante.Size = new System.Drawing.Size(530, 47);
            this.objZalvovexGroupBoxDatosComprobante.SoloLectura = false;
            this.objZalvovexGroupBoxDatosComprobante.TabIndex = 1;
            this.objZalvovexGroupBoxDatosComprobante.TabStop = false;
            this.objZalvovexGroupBoxDatosComprobante.Text = "Datos Comprobante";
            // 
            // objZalvovexTextEditorNroRet
            // 
            this.objZalvovexTextEditorNroRet.AutoSize = false;
            this.objZalvovexTextEditorNroRet.Clave = false;
            this.objZalvovexTextEditorNroRet.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNroRet.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNroRet.Location = new System.Drawing.Point(148, 16);
            this.objZalvovexTextEditorNroRet.MaxLength = 3;
            this.objZalvovexTextEditorNroRet.ModificableDiseño = true;
            this.objZalvovexTextEditorNroRet.ModificableHabilitado = true;
            this.objZalvovexTextEditorNroRet.ModificableVisible = false;
            this.objZalvovexTextEditorNroRet.Name = "objZalvovexTextEditorNroRet";
            this.objZalvovexTextEditorNroRet.ReadOnly = true;
            this.objZalvovexTextEditorNroRet.ZalvovexVisible = true;
            this.objZalvovexTextEditorNroRet.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexTextEditorNroRet.SoloLectura = true;
            this.objZalvovexTextEditorNroRet.TabIndex = 2;
            // 
            // objZalvovexTextEditorNroSec
            // 
            this.objZalvovexTextEditorNroSec.AutoSize = false;
            this.objZalvovexTextEditorNroSec.Clave = false;
            this.objZalvovexTextEditorNroSec.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNroSec.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNroSec.Location = new System.Drawing.Point(216, 16);
            this.objZalvovexTextEditorNroSec.MaxLength = 7;
            this.objZalvovexTextEditorNroSec.ModificableDiseño = true;
            this.objZalvovexTextEditorNroSec.ModificableHabilitado = true;
            this.objZalvovexTextEditorNroSec.ModificableVisible = false;
            this.objZalvovexTextEditorNroSec.Name = "objZalvovexTextEditorNroSec";
            this.objZalvovexTextEditorNroSec.ReadOnly = true;
            this.objZalvovexTextEditorNroSec.ZalvovexVisible = true;
            this.objZalvovexTextEditorNroSec.Size = new System.Drawing.Size(90, 21);
            this.objZalvovexTextEditorNroSec.SoloLectura = true;
            this.objZalvovexTextEditorNroSec.TabIndex = 3;
            // 
            // objZalvovexTextEditorSerie
            // 
            this.objZalvovexTextEditorSerie.AutoSize = false;
            this.objZalvovexTextEditorSerie.Clave = false;
            this.objZalvovexTextEditorSerie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSerie.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorSerie.Location = new System.Drawing.Point(80, 16);
            this.objZalvovexTextEditorSerie.MaxLength = 3;
            this.objZalvovexTextEditorSerie.ModificableDiseño = true;
            this.objZalvovexTextEditorSerie.ModificableHabilitado = true;
            this.objZalvovexTextEditorSerie.ModificableVisible = false;
            this.objZalvovexTextEditorSerie.Name = "objZalvovexTextEditorSerie";
            this.objZalvovexTextEditorSerie.ReadOnly = true;
            this.objZalvovexTextEditorSerie.ZalvovexVisible = true;
            this.objZalvovexTextEditorSerie.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexTextEditorSerie.SoloLectura = true;
            this.objZalvovexTextEditorSerie.TabIndex = 1;
            // 
            // objZalvovexLabelSerie
            // 
            this.objZalvovexLabelSerie.Clave = false;
            this.objZalvovexLabelSerie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSerie.Location = new System.Drawing.Point(16, 21);
            this.objZalvovexLabelSerie.ModificableDiseño = true;
            this.objZalvovexLabelSerie.ModificableHabilitado = true;
            this.objZalvovexLabelSerie.ModificableVisible = true;
            this.objZalvovexLabelSerie.Name = "objZalvovexLabelSerie";
            this.objZalvovexLabelSerie.ZalvovexVisible = true;
            this.objZalvovexLabelSerie.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelSerie.SoloLectura = false;
            this.objZalvovexLabelSerie.TabIndex = 0;
            this.objZalvovexLabelSerie.Text = "Serie";
            // 
            // objZalvovexGroupBoxDatosFactura
            // 
            this.objZalvovexGroupBoxDatosFactura.Clave = false;
            this.objZalvovexGroupBoxDatosFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNombre);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNombre);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexDateTimeFechaFac);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNumFac);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNumero);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorCodigoProveedor);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexGroupBoxDatosFactura.Location = new System.Drawing.Point(8, 4);
            this.objZalvovexGroupBoxDatosFactura.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Name = "objZalvovexGroupBoxDatosFactura";
            this.objZalvovexGroupBoxDatosFactura.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Size = new System.Drawing.Size(530, 82);
            this.objZalvovexGroupBoxDatosFactura.SoloLectura = false;
            this.objZalvovexGroupBoxDatosFactura.TabIndex = 0;
            this.objZalvovexGroupBoxDatosFactura.TabStop = false;
            this.objZalvovexGroupBoxDatosFactura.Text = "Datos Factura";
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.AutoSize = false;
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(239, 16);
            this.objZalvovexTextEditorNombre.MaxLength = 4;
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = false;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ReadOnly = true;
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(279, 21);
            this.objZalvovexTextEditorNombre.SoloLectura = true;
            this.objZalvovexTextEditorNombre.TabIndex = 3;
            this.objZalvovexTextEditorNombre.TabStop = false;
            // 
            // objZalvovexLabelNombre
            // 
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(185, 19);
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
            // objZalvovexDateTimeFechaFac
            // 
            this.objZalvovexDateTimeFechaFac.Clave = false;
            this.objZalvovexDateTimeFechaFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFechaFac.Location = new System.Drawing.Point(239, 47);
            this.objZalvovexDateTimeFechaFac.ModificableDiseño = true;
            this.objZalvovexDateTimeFechaFac.ModificableHabilitado = true;
            this.objZalvovexDateTimeFechaFac.ModificableVisible = true;
            this.objZalvovexDateTimeFechaFac.Name = "objZalvovexDateTimeFechaFac";
            this.objZalvovexDateTimeFechaFac.ReadOnly = true;
            this.objZalvovexDateTimeFechaFac.ZalvovexVisible = true;
            this.objZalvovexDateTimeFechaFac.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeFechaFac.SoloLectura = true;
            this.objZalvovexDateTimeFechaFac.TabIndex = 7;
            this.objZalvovexDateTimeFechaFac.TabStop = false;
            this.objZalvovexDateTimeFechaFac.Value = null;
            // 
            // objZalvovexTextEditorNumFac
            // 
            this.objZalvovexTextEditorNumFac.AutoSize = false;
            this.objZalvovexTextEditorNumFac.Clave = false;
            this.objZalvovexTextEditorNumFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumFac.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumFac.Location = new System.Drawing.Point(80, 48);
            this.objZalvovexTextEditorNumFac.MaxLength = 4;
            this.objZalvovexTextEditorNumFac.ModificableDiseño = true;
            this.objZalvovexTextEditorNumFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumFac.ModificableVisible = false;
            this.objZalvovexTextEditorNumFac.Name = "objZalvovexTextEditorNumFac";
            this.objZalvovexTextEditorNumFac.ReadOnly = true;
            this.objZalvovexTextEditorNumFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumFac.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorNumFac.SoloLectura = true;
            this.objZalvovexTextEditorNumFac.TabIndex = 5;
            this.objZalvovexTextEditorNumFac.TabStop = false;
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
            // objZalvovexTextEditorCodigoProveedor
            // 
            this.objZalvovexTextEditorCodigoProveedor.AutoSize = false;
            this.objZalvovexTextEditorCodigoProveedor.Clave = false;
            this.objZalvovexTextEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoProveedor.Location = new System.Drawing.Point(80, 16);
            this.objZalvovexTextEditorCodigoProveedor.MaxLength = 4;
            this.objZalvovexTextEditorCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoProveedor.Name = "objZalvovexTextEditorCodigoProveedor";
            this.objZalvovexTextEditorCodigoProveedor.ReadOnly = true;
            this.objZalvovexTextEditorCodigoProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoProveedor.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorCodigoProveedor.SoloLectura = true;
            this.objZalvovexTextEditorCodigoProveedor.TabIndex = 1;
            this.objZalvovexTextEditorCodigoProveedor.TabStop = false;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(185, 51);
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
            this.objZalvovexLabelProveedor.Text = "Proveedor";
            // 
            // objErrorProviderFecha
            // 
            this.objErrorProviderFecha.ContainerControl = this;
            // 
            // FormAnulacionImpContCompIvaSop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 253);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.Controls.Add(this.objZalvovexGroupBoxDatosComprobante);
            this.Controls.Add(this.objZalvovexGroupBoxDatosFactura);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAnulacionImpContCompIvaSop";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Imputación Contable Comprobantes Retención I.V.A. Anulados";
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaConta)).EndInit();
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosComprobante.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroRet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSerie)).EndInit();
            this.objZalvovexGroupBoxDatosFactura.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosFactura.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


    }
}
