/*
 * Shows the retention voucher data stored for one supplier invoice and records that voucher's
 * annulment. The constructor stores the invoice keys, fills the combos, then fills the read-only
 * header and retention editors from the first row that RetSop.Read returns. The Accept button
 * checks that an annulment date is set, then calls RetSop.SetAnulacion inside a transaction. It
 * commits only when that call returns true, and then opens a follow-up annulment dialog. The form
 * closes with DialogResult.OK only when that dialog also returns OK.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using ORATHOR.ModuloImputacionCostos;
using Zalvovex.BasesDatos;
using GarlaVan;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using WelriTor;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
    public partial class FormAnulacionComprobanteRetencionIvaSop : Form, IScreenId
    {
        /// <summary>
        /// These invoice keys are set once in the constructor and are used both to read the
        /// retention row and to record the annulment.
        /// </summary>
        private String sCodEmpresa;
        private string sNumeroFactura;
        private long iNroOrden;
        private long iCodProveedor;
        private DateTime dFechaFactura;

        private ZalvovexGroupBox objZalvovexGroupBoxDatosFactura;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroIdentificacion;
        private ZalvovexLabel zalvovexLabel27;
        private ZalvovexTextEditor objZalvovexTextEditorNombre;
        private ZalvovexLabel objZalvovexLabelNombre;
        private ZalvovexDateTimeEditor objZalvovexDateTimeFecha;
        private ZalvovexTextEditor objZalvovexTextEditorNumero;
        private ZalvovexLabel objZalvovexLabelNumero;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoProveedor;
        private ZalvovexLabel objZalvovexLabelFecha;
        private ZalvovexLabel objZalvovexLabelProveedor;
        private ZalvovexGroupBox zalvovexGroupBox1;
        private ZalvovexGroupBox zalvovexGroupBox2;
        private ZalvovexComboEditor objZalvovexComboEditorTipoComprobante;
        private ZalvovexLabel zalvovexLabel4;
        private ZalvovexGroupBox zalvovexGroupBox5;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonCancelar;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaAnulac;
        private ZalvovexLabel zalvovexLabel31;
        private ZalvovexTextEditor objZalvovexTextEditorNumSerie3;
        private ZalvovexTextEditor objZalvovexTextEditorNumSerie2;
        private ZalvovexTextEditor objZalvovexTextEditorNumAutorizacion;
        private ZalvovexLabel zalvovexLabel25;
        private ZalvovexTextEditor objZalvovexTextEditorNumSerie1;
        private ZalvovexLabel zalvovexLabel26;
        private ZalvovexGroupBox zalvovexGroupBox4;
        private ZalvovexComboEditor objZalvovexComboEditorIRPFRet;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIRPF;
        private ZalvovexLabel zalvovexLabel28;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRetIRPF;
        private ZalvovexLabel zalvovexLabel29;
        private ZalvovexLabel zalvovexLabel30;
        private ZalvovexLabel zalvovexLabel32;
        private ZalvovexGroupBox zalvovexGroupBox3;
        private ZalvovexComboEditor objZalvovexComboEditorIVAServRet;
        private ZalvovexComboEditor objZalvovexComboEditorIVABienRet;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIvaServicio;
        private ZalvovexLabel zalvovexLabel22;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRetIvaServicio;
        private ZalvovexLabel zalvovexLabel23;
        private ZalvovexLabel zalvovexLabel24;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorBaseImponibleIvaBien;
        private ZalvovexLabel zalvovexLabel21;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorRetIvaBien;
        private ZalvovexLabel zalvovexLabel19;
        private ZalvovexLabel zalvovexLabel20;
        private ZalvovexLabel zalvovexLabel18;
        private ZalvovexLabel zalvovexLabel17;
        /// <summary>
        /// Its only use is to flag the annulment date editor when the date is empty.
        /// </summary>
        private ErrorProvider objErrorProviderFechaAnula;
        #region Construct

        /// <summary>
        /// The order of steps matters. dFechaFactura must be set before CargarCombos, which passes
        /// it to the IRPF combo. The combos must be loaded before InitializeForm, because the IRPF
        /// row is matched against the combo items.
        /// </summary>
        public FormAnulacionComprobanteRetencionIvaSop(string sEmpresa, long iProveedor, string sNumero, long iOrden, DateTime objFecha)
        {
            InitializeComponent();
            sCodEmpresa = sEmpresa;
            iCodProveedor = iProveedor;
            sNumeroFactura = sNumero;
            dFechaFactura = objFecha;
            iNroOrden = iOrden;
            CargarCombos();
            CargarImagenes();
            InitializeForm();
            // This runs after the fields are filled and before setScreenId, so the screen id
            // suffix is added to whatever title this step leaves.
            Regionalizar.recorrerControles(this, "0700120", DatosUser.Idioma);
            setScreenId();
        }
        #endregion Construct
        #region MetodosInicializacion

        private void CargarCombos()
        {
            BBDD bd = BBDDOrathor.GetConexionPrincipal();
            Combos.cargarComboTipoComprobante(ref objZalvovexComboEditorTipoComprobante);
            Combos.cargarComboIvaBienes(ref objZalvovexComboEditorIVABienRet);
            Combos.cargarComboIvaServicios(ref objZalvovexComboEditorIVAServRet);
            // The IRPF percentages offered depend on the invoice date, which is why the field must
            // be assigned before this call.
            Combos.cargarComboPorcentajeIRPF(ref objZalvovexComboEditorIRPFRet, dFechaFactura ,bd);
        }

        private void CargarImagenes()
        {
            objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonCancelar.Appearance.Image = Imagenes.GetBotonSalir();
        }

        private void InitializeForm()
        {
            ConfigurarErrorProviders();

            objZalvovexTextEditorCodigoProveedor.Value = iCodProveedor;
            objZalvovexTextEditorNumero.Text = sNumeroFactura;
            objZalvovexDateTimeFecha.Value = dFechaFactura;
            // The date defaults to today, so the validation on Accept passes unless the user
            // clears the editor.
            objZalvovexDateTimeEditorFechaAnulac.DateTime = DateTime.Today;
            ActualizarCamposExternos();
        }

        private void ActualizarCamposExternos()
        {
            BBDD bd = BBDDOrathor.GetConexionPrincipal();
            objZalvovexTextEditorNombre.Text = RePro.NombreCompleto(iCodProveedor, bd);
            DataTable dtReSop = new DataTable();
            // The row is looked up by company, order number as text, and invoice date, and only
            // the first row is used.
            dtReSop = RetSop.Read(sCodEmpresa, iNroOrden.ToString(), dFechaFactura, bd);

            // When no row exists, every retention editor keeps its designer value and the IRPF
            // combo keeps its current selection.
            if (dtReSop.Rows.Count > 0)
            {
                objZalvovexTextEditorNumeroIdentificacion.Text = dtReSop.Rows[0]["RCIDPR"].ToString();
                objZalvovexCurrencyEditorBaseImponibleIRPF.Value = Convert.ToDecimal(dtReSop.Rows[0]["RCRENTABI"]);
                objZalvovexCurrencyEditorBaseImponibleIvaBien.Value = Convert.ToDecimal(dtReSop.Rows[0]["RCMONIVABC"]);
                objZalvovexCurrencyEditorBaseImponibleIvaServicio.Value = Convert.ToDecimal(dtReSop.Rows[0]["RCMONIVASER"]);
                objZalvovexCurrencyEditorValorRetIRPF.Value = Convert.ToDecimal(dtReSop.Rows[0]["RCRENTAMON"]);
                objZalvovexCurrencyEditorValorRetIvaBien.Value = Convert.ToDecimal(dtReSop.Rows[0]["RCMRETIVABC"]);
                objZalvovexCurrencyEditorValorRetIvaServicio.Value = Convert.ToDecimal(dtReSop.Rows[0]["RCMRETIVASER"]);

                //  Con este for se intenta recrear el valor del codigo de retencion de la tabla CRETPO a al cual pertenece:
                //  el concepto y el porcentaje, ambos extraidos de la tabla RETSOP
                string concepto = dtReSop.Rows[0]["RCRENTACON"].ToString();
                string porcentaje = dtReSop.Rows[0]["RCRENTAPOR"].ToString();
				int i;
                bool encontrado = false;
                // The loop condition checks encontrado before i++ takes effect. After a match, i
                // has already been incremented once. For example, a match at item 2 sets
                // encontrado, i becomes 3 and the loop stops, so the selection further down uses i
                // - 1 = 2.
                for (i = 0; !encontrado && i < objZalvovexComboEditorIRPFRet.Items.Count; i++)
                {
                    ArrayList fila = (ArrayList)objZalvovexComboEditorIRPFRet.Items[i].DataValue;
                    // Each item's DataValue is an ArrayList holding the concept at [0] and the
                    // percentage at [1]. Both are compared as strings, so the text must match
                    // exactly for a row to be found.
                    if (fila[0].ToString().Equals(concepto) && fila[1].ToString().Equals(porcentaje))
                    {
                        encontrado = true;
                    }
                }
                //  Se tiene el indice de la matriz del concepto y el porcentaje, con esto se carga el combo
                if (encontrado)
                {
                    objZalvovexComboEditorIRPFRet.SelectedIndex = i - 1;
                }
                else
                {
                    objZalvovexComboEditorIRPFRet.SelectedIndex = 0; //  el "blanco" de retencion
                }
                //  Los otros dos combos de retenciones Iva son presencia fija en el panel

                objZalvovexComboEditorIVABienRet.Text = dtReSop.Rows[0]["RCCRETIVABC"].ToString();
                objZalvovexComboEditorIVAServRet.Text = dtReSop.Rows[0]["RCCRETIVASER"].ToString();
                objZalvovexTextEditorNumSerie1.Text = dtReSop.Rows[0]["RCRENTAEST"].ToString();
                objZalvovexTextEditorNumSerie2.Text = dtReSop.Rows[0]["RCRENTANRORET"].ToString();
                objZalvovexTextEditorNumSerie3.Text = dtReSop.Rows[0]["RCRENTASEC"].ToString();
                objZalvovexTextEditorNumAutorizacion.Text = dtReSop.Rows[0]["RCCOMPRETAUT"].ToString();
            }
        }

        /// <summary>
        /// The error icon is placed to the left of the annulment date editor with 2 pixels of
        /// padding.
        /// </summary>
        private void ConfigurarErrorProviders()
        {
            objErrorProviderFechaAnula.SetIconAlignment(objZalvovexDateTimeEditorFechaAnulac, ErrorIconAlignment.MiddleLeft);
            objErrorProviderFechaAnula.SetIconPadding(objZalvovexDateTimeEditorFechaAnulac, 2);

            
        }

        /// <summary>
        /// Returns true when the input is valid, even though the variable is named bError. When the
        /// date is empty it also shows the error icon, which ValueChanged clears later.
        /// </summary>
        private bool ComprobacionErrorProvider()
        {
            bool bError = true;

            if(objZalvovexDateTimeEditorFechaAnulac.Value == null)
            {
                objErrorProviderFechaAnula.SetError(objZalvovexDateTimeEditorFechaAnulac,"Debe introducir una fecha de anulación");
                bError = false;
            }
            return bError;
        }
        #endregion MetodosInicializacion

        #region Eventos

        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            BBDD bd = BBDDOrathor.GetConexionPrincipal();
            // The voucher type code is read before validation and before the transaction, and is
            // passed to SetAnulacion as is.
            String Codigo = objZalvovexComboEditorTipoComprobante.Value.ToString();

            bool bExiste = false;

            if(this.ComprobacionErrorProvider())
            {
                try
                {
                    // SetAnulacion's boolean result decides the outcome: true commits, false rolls
                    // back and warns the user.
                    bd.beginTransaction();
                    bExiste = VelvoRia.SQLOrathor.Tablas.RetSop.SetAnulacion(sCodEmpresa, iNroOrden, dFechaFactura, Codigo, objZalvovexDateTimeEditorFechaAnulac.DateTime, bd);
                    if(bExiste)
                    {
                        bd.commitTransaction();
                        // After the commit the button stays disabled. If the follow-up dialog does
                        // not return OK, this form stays open with the annulment already saved and
                        // cannot be confirmed again.
                        objZalvovexButtonConfirmar.Enabled = false;
                        // The follow-up dialog receives the same company, supplier, invoice
                        // number, date and order values this form was opened with.
                        FormAnulacionImpContCompIvaSop frm = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormAnulacionImpContCompIvaSop(sCodEmpresa, iCodProveedor, sNumeroFactura, dFechaFactura, iNroOrden);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    else
                    {
                        bd.rollbackTransaction();
                        ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La anulación del comprobante no puedo realizarse"), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }

                }
                catch(BrariTorException objBrariTor)
                {
                    // The project-specific exception is handled first. Both catch blocks roll back
                    // and show the exception in FormException, so no half-done change is
                    // committed.
                    bd.rollbackTransaction();
                    FormException frmExcp = new FormException(objBrariTor);
                    frmExcp.ShowDialog();
                }
                catch(Exception objExcep)
                {
                    bd.rollbackTransaction();
                    FormException frmExcp = new FormException(objExcep);
                    frmExcp.ShowDialog();
                }
            }

          
        }

        private void objZalvovexDateTimeEditorFechaAnulac_ValueChanged(object sender, EventArgs e)
        {

            // Setting an empty message removes the error icon as soon as the user picks a date.
            objErrorProviderFechaAnula.SetError(objZalvovexDateTimeEditorFechaAnulac, "");
        }

        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, unlike the success path after the follow-up
            // dialog.
            this.Close();
        }

        private void FormAnulacionComprobanteRetencionIvaSop_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including after Cancel and after success, and releases the
            // reference kept under this form's Name.
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(Name);
        }

        #endregion Eventos
        #region IScreenId Members

        public void setScreenId()
        {
            // The module code and the screen code passed to Regionalizar are combined, and their
            // text is appended to the form title.
            ScreenId SId = new ScreenId("07", "0700120");
            this.Text += SId.ToString();
        }

        #endregion
    }
}
