using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

using Zalvovex.WinForms.Util;
using ORATHOR.Comunicacion;
using VelvoRia.SQLOrathor.Tablas;
using GarlaVan;
using Orathor.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
    public partial class FormImpreReimpreComprobanteIvaSopor : Form, Zalvovex.WinForms.Util.IScreenId
    {
        private void CargarRetencionesSRI()
        {
            if (bIntroduceDatosRetenciones)
            {
                try
                {
                    String sTipoInfoFiscal = "7"; //Con este tipo se obtiene la INFORMACION FISCAL
                    Zalvovex.BasesDatos.BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();
                    DataTable objInfoFiscalSRI = EmpresasSRI.InformacionFiscalEmpresaSRI(sCodEmpresa, sTipoInfoFiscal, objConexionPrincipal);
                    if (objInfoFiscalSRI.Rows.Count == 1)
                    {
                        //Los saco directamente
                        objZalvovexTextEditorNumSerie1.Text = Convert.ToString(objInfoFiscalSRI.Rows[0][0]).Trim();
                        objZalvovexTextEditorNumSerie2.Text = Convert.ToString(objInfoFiscalSRI.Rows[0][1]).Trim();
                        objZalvovexTextEditorNumAutorizacion.Text = Convert.ToString(objInfoFiscalSRI.Rows[0][2]).Trim();
                        DateTime dtFecCaduca=Convert.ToDateTime(objInfoFiscalSRI.Rows[0][4]);
                        if (dtFecCaduca >= objZalvovexDateTimeEditorFechaEmisionRet.MinDate && dtFecCaduca <= objZalvovexDateTimeEditorFechaEmisionRet.MaxDate)
                        {
                            objZalvovexDateTimeEditorFechaEmisionRet.DateTime = dtFecCaduca;
                        }
                        else
                        {
                            objZalvovexDateTimeEditorFechaEmisionRet.Value = DBNull.Value;
                        }
                    }
                    else if (objInfoFiscalSRI.Rows.Count > 1)
                    {
                        //Lanzo el formulario para que se seleccione alguna información fiscal
                        using (FormSeleccionInformacionFiscalSRI objFormificacionFiscalSRI = new FormSeleccionInformacionFiscalSRI(objInfoFiscalSRI))
                        {
                            //Abro el formulario
                            if (objFormificacionFiscalSRI.ShowDialog() == DialogResult.OK)
                            {
                                //Obtengo el índice del registro que seleccionó el usuario
                                int iIndice = objFormificacionFiscalSRI.getIndiceSeleccionado();

                                //Los saco directamente
                                objZalvovexTextEditorNumSerie1.Text = Convert.ToString(objInfoFiscalSRI.Rows[iIndice][0]).Trim();
                                objZalvovexTextEditorNumSerie2.Text = Convert.ToString(objInfoFiscalSRI.Rows[iIndice][1]).Trim();
                                objZalvovexTextEditorNumAutorizacion.Text = Convert.ToString(objInfoFiscalSRI.Rows[iIndice][2]).Trim();
                                DateTime dtFecCaduca = Convert.ToDateTime(objInfoFiscalSRI.Rows[iIndice][4]);
                                if (dtFecCaduca >= objZalvovexDateTimeEditorFechaEmisionRet.MinDate && dtFecCaduca <= objZalvovexDateTimeEditorFechaEmisionRet.MaxDate)
                                {
                                    objZalvovexDateTimeEditorFechaEmisionRet.DateTime = dtFecCaduca;
                                }
                                else
                                {
                                    objZalvovexDateTimeEditorFechaEmisionRet.Value = DBNull.Value;
                                }
                            }
                        }
                    }
                }
                catch (BrariTorException eGeneral)
                {
                    FormException objFormException = new FormException(eGeneral);
                    objFormException.ShowDialog();
                }
                catch (Exception ex)
                {
                    FormException objFormException = new FormException(ex);
                    objFormException.ShowDialog();
                }
            }
        }

        private void CargarNotaDebitoCreditoSRI()
        {
            try
            {
                //Voy a buscar la FACTURA en la factura de proveedores
                Zalvovex.BasesDatos.BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();
                String sTipoComp = objZalvovexComboEditorTipoComp.Value.ToString();
                String sNumSerie = objZalvovexTextEditorNumSerieComp3.Text;
                DataTable objDataTableNotaDevCred;
                objDataTableNotaDevCred = VelvoRia.SQLOrathor.Tablas.RetSop.Select(sCodEmpresa, long.Parse(sCodProveedor), sTipoComp, sNumSerie, objConexionPrincipal);
                if (objDataTableNotaDevCred.Rows.Count > 0)
                {
                    objZalvovexTextEditorNumSerieComp1.Text = Convert.ToString(objDataTableNotaDevCred.Rows[0][0]).Trim();
                    objZalvovexTextEditorNumSerieComp2.Text = Convert.ToString(objDataTableNotaDevCred.Rows[0][1]).Trim();
                    objZalvovexTextEditorNumAutorizacionComp.Text = Convert.ToString(objDataTableNotaDevCred.Rows[0][2]).Trim();
                    DateTime dtFecComp = Convert.ToDateTime(objDataTableNotaDevCred.Rows[0][3]);
                    if (dtFecComp >= objZalvovexDateTimeEditorFechaEmisionComp.MinDate && dtFecComp <= objZalvovexDateTimeEditorFechaEmisionComp.MaxDate)
                    {
                        objZalvovexDateTimeEditorFechaEmisionComp.DateTime = dtFecComp;
                    }
                    else
                    {
                        objZalvovexDateTimeEditorFechaEmisionComp.Value = DBNull.Value;
                    }
                }
                else
                {
                    //Mostrar que el comprobante no se encontro
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("El comprobante introducido no existe",
                                                           "Información",
                                                           Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK,
                                                           Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            }
            catch (BrariTorException eGeneral)
            {
                FormException objFormException = new FormException(eGeneral);
                objFormException.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        private void objZalvovexComboEditorTipoComprobante_ValueChanged(object sender, EventArgs e)
        {
            CargarDatosAdicionalesSRI();
        }

        private void FormImpreReimpreComprobanteIvaSopor_Shown(object sender, EventArgs e)
        {
            CargarDatosAdicionalesSRI();
        }

        /// <summary>
        /// Método que controla el cambio de pestaña
        /// </summary>
        /// <param name="sender">Objeto a cambiar</param>
        /// <param name="e">Data que recibe el evento con la pestaña seleccionada</param>
        private void zalvovexTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            switch (zalvovexTabControl1.SelectedTab.Key)
            {
                case "RETENCIONES":
                    if (objZalvovexComboEditorIRPFRet.Value != null && !Object.Equals(objZalvovexComboEditorIRPFRet.Value, DBNull.Value))
                    {
                        CalcularBaseImponibleIRPF();
                    }
                    break;

                case "NOTAS":
                    break;
            }
        }

        /// <summary>
        /// Método que permite cargar los datos de la nota a partir del número de comprobante
        /// </summary>
        /// <param name="sender">Objeto a comprobar el nu de comprobante</param>
        /// <param name="e">Data con evenot Leave</param>
        private void objZalvovexTextEditorNumSerieComp3_Leave(object sender, EventArgs e)
        {
            if (objZalvovexTextEditorNumSerieComp3.Text != string.Empty)
            {
                CargarNotaDebitoCreditoSRI();
            }
        }

        /// <summary>
        /// Método que permite cargar los datos de la nota a partir del número de comprobante
        /// </summary>
        /// <param name="sender">Objeto a comprobar el nu de comprobante</param>
        /// <param name="e">Data con evenot KeyDown</param>
        private void objZalvovexTextEditorNumSerieComp3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13 && objZalvovexTextEditorNumSerieComp3.Text != string.Empty)
            {
                CargarNotaDebitoCreditoSRI();
            }
        }

        /// <summary>
        /// Método que permite cargar los datos de la nota a partir del número de comprobante
        /// </summary>
        /// <param name="sender">Objeto a comprobar el nu de comprobante</param>
        /// <param name="e">Data con evento ValueChanged</param>
        private void objZalvovexComboEditorTipoComp_ValueChanged(object sender, EventArgs e)
        {
            if (objZalvovexTextEditorNumSerieComp3.Text != string.Empty)
            {
                CargarNotaDebitoCreditoSRI();
            }
        }

        private void objZalvovexButtonCerrar_Click(object sender, EventArgs e)
        {
            objZalvovexButtonConfirmar.Enabled = true;
            this.Close();
        }

        /// <summary>
        /// Método que lanza el formulario de información 
        /// </summary>
        /// <param name="sender">Control que ha saltado el evento</param>
        /// <param name="e">Elemento que es necesario para saber cuando a entrado en el text editor</param>
        private void objZalvovexTextEditorNumSerie1_Enter(object sender, EventArgs e)
        {
            CargarRetencionesSRI();
        }

        private void objectToScreen()
        {
            Zalvovex.BasesDatos.BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();
            DataTable objRetiSop = RetSop.Read(sCodEmpresa, sNumeroOrden, dFechaFactura, objConexionPrincipal);
            objZalvovexComboEditorSusTributario.Value = objRetiSop.Rows[0]["RCSusTrib"].ToString().Trim();
            objZalvovexOptionSet.Value = objRetiSop.Rows[0]["RCDevIva"].ToString().Trim();
            objZalvovexComboEditorTipoProveedor.Value = objRetiSop.Rows[0]["RCTipoPR"].ToString().Trim();
            objZalvovexTextEditorNumeroIdentificacion.Text = objRetiSop.Rows[0]["RCIDPR"].ToString().Trim();
            objZalvovexComboEditorTipoComprobante.Value = objRetiSop.Rows[0]["RCCodTC"].ToString().Trim();
            if (objRetiSop.Rows[0]["RCFecReg"].ToString().Trim() != "")
            {
                objZalvovexDateTimeFechaRegistro.Value = Convert.ToDateTime(objRetiSop.Rows[0]["RCFecReg"].ToString());
            }
            objZalvovexTextEditorSerie1.Text = objRetiSop.Rows[0]["RCCVEstNro"].ToString().Trim();
            objZalvovexTextEditorSerie2.Text = objRetiSop.Rows[0]["RCCVPENro"].ToString().Trim();
            objZalvovexTextEditorSerie3.Text = objRetiSop.Rows[0]["RCCVSec"].ToString().Trim();
            if (objRetiSop.Rows[0]["RCCVFec"].ToString().Trim() != "")
            {
                objZalvovexDateTimeEditorFechaEmision.Value = Convert.ToDateTime(objRetiSop.Rows[0]["RCCVFec"].ToString());
            }
            objZalvovexTextEditorAutorizacion.Text = objRetiSop.Rows[0]["RCCVAut"].ToString().Trim();
            objZalvovexMaskedEditFechaCaducidad.Text = objRetiSop.Rows[0]["RCCVFCad"].ToString().Trim();
            objZalvovexCurrencyEditorBaseImponible0.Value = Convert.ToDecimal(objRetiSop.Rows[0]["RCBICero"].ToString());
            objZalvovexCurrencyEditorBaseImponibleGravada.Value = Convert.ToDecimal(objRetiSop.Rows[0]["RCBIGIVA"].ToString());
            objZalvovexCurrencyEditorMontoIVA.Value = Convert.ToDecimal(objRetiSop.Rows[0]["RCMontoIVa"].ToString());

            objZalvovexCurrencyEditorBaseImponibleIvaBien.Value = Convert.ToDecimal(objRetiSop.Rows[0]["RCMonIVABC"].ToString());
            objZalvovexCurrencyEditorValorRetIvaBien.Value = Convert.ToDecimal(objRetiSop.Rows[0]["RCMRetIVABC"].ToString());

            objZalvovexCurrencyEditorBaseImponibleIvaServicio.Value = Convert.ToDecimal(objRetiSop.Rows[0]["RCMonIVASer"].ToString());
            objZalvovexCurrencyEditorValorRetIvaServicio.Value = Convert.ToDecimal(objRetiSop.Rows[0]["RCMRetIVASer"].ToString());
            objZalvovexCurrencyEditorBaseImponibleIRPF.Value = Convert.ToDecimal(objRetiSop.Rows[0]["RCRentaBI"].ToString());

            string sCPORIVA = objRetiSop.Rows[0]["RCCPorIVA"].ToString();
            int idx = 0;
            while (idx < objZalvovexComboEditorPorcIVA.Items.Count)
            {
                if (((System.Collections.ArrayList)objZalvovexComboEditorPorcIVA.Items[idx].DataValue)[0].ToString().Equals(sCPORIVA))
                {
                    break;
                }
                idx++;
            }

            if (idx < objZalvovexComboEditorPorcIVA.Items.Count)
            {
                objZalvovexComboEditorPorcIVA.SelectedIndex = idx;
            }
            else
            {
                objZalvovexComboEditorPorcIVA.SelectedIndex = 0;
            }

            string scRetIvaB = objRetiSop.Rows[0]["RCCRETIVABC"].ToString();
            int idx3 = 0;
            while (idx3 < objZalvovexComboEditorIVABienRet.Items.Count)
            {
                if (((System.Collections.ArrayList)objZalvovexComboEditorIVABienRet.Items[idx3].DataValue)[0].ToString().Equals(scRetIvaB))
                {
                    break;
                }
                idx3++;
            }

            if (idx3 < objZalvovexComboEditorIVABienRet.Items.Count)
            {
                objZalvovexComboEditorIVABienRet.SelectedIndex = idx3;
            }
            else
            {
                objZalvovexComboEditorIVABienRet.SelectedIndex = 0;
            }

            string scRetIvaS = objRetiSop.Rows[0]["RCCRETIVASER"].ToString();
            int idx4 = 0;
            while (idx4 < objZalvovexComboEditorIVAServRet.Items.Count)
            {
                if (((System.Collections.ArrayList)objZalvovexComboEditorIVAServRet.Items[idx4].DataValue)[0].ToString().Equals(scRetIvaS))
                {
                    break;
                }
                idx4++;
            }

            if (idx4 < objZalvovexComboEditorIVAServRet.Items.Count)
            {
                objZalvovexComboEditorIVAServRet.SelectedIndex = idx4;
            }
            else
            {
                objZalvovexComboEditorIVAServRet.SelectedIndex = 0;
            }

            string cRentaCon = objRetiSop.Rows[0]["RCRentaCon"].ToString();
            string cRentaPor = objRetiSop.Rows[0]["RCRentaPor"].ToString();
            int idx2 = 0;

            while (idx2 < objZalvovexComboEditorIRPFRet.Items.Count)
            {
                //Obtengo el DataValue
                System.Collections.ArrayList arrTemp = (System.Collections.ArrayList)objZalvovexComboEditorIRPFRet.Items[idx2].DataValue;

                if (arrTemp[0].ToString().Equals(cRentaCon) && arrTemp[1].ToString().Equals(cRentaPor))
                {
                    break;
                }
                idx2++;
            }

            if (idx2 < objZalvovexComboEditorIRPFRet.Items.Count)
            {
                objZalvovexComboEditorIRPFRet.SelectedIndex = idx2;
            }
            else
            {
                objZalvovexComboEditorIRPFRet.SelectedIndex = 0;
            }


            objZalvovexCurrencyEditorValorRetIRPF.Value = Convert.ToDecimal(objRetiSop.Rows[0]["RCRentaMon"].ToString());
            objZalvovexTextEditorNumSerie1.Text = objRetiSop.Rows[0]["RCRentaEst"].ToString().Trim();
            objZalvovexTextEditorNumSerie2.Text = objRetiSop.Rows[0]["RCRentaNroRet"].ToString().Trim();
            objZalvovexTextEditorNumSerie3.Text = objRetiSop.Rows[0]["RCRentaSec"].ToString().Trim();
            objZalvovexTextEditorNumAutorizacion.Text = objRetiSop.Rows[0]["RCCompRetAut"].ToString().Trim();
            if (objRetiSop.Rows[0]["RCCompRetFE"].ToString().Trim() != "")
            {
                objZalvovexDateTimeEditorFechaEmisionRet.Value = Convert.ToDateTime(objRetiSop.Rows[0]["RCCompRetFE"].ToString());
            }

            objZalvovexComboEditorTipoComp.Value = objRetiSop.Rows[0]["RCCompModTipo"].ToString().Trim();
            objZalvovexTextEditorNumSerieComp1.Text = objRetiSop.Rows[0]["RCCompModEst"].ToString().Trim();
            objZalvovexTextEditorNumSerieComp2.Text = objRetiSop.Rows[0]["RCCompModNro"].ToString().Trim();
            objZalvovexTextEditorNumSerieComp3.Text = objRetiSop.Rows[0]["RCCompModSec"].ToString().Trim();
            objZalvovexTextEditorNumAutorizacionComp.Text = objRetiSop.Rows[0]["RCCompModAut"].ToString().Trim();
            //Cuando se guarda el tipo de comprobante en null en la BBDD se retorna vacio
            if (objRetiSop.Rows[0]["RCFechaEmision"].ToString().Trim() != "" &&
                !objRetiSop.Rows[0]["RCFechaEmision"].ToString().Trim().StartsWith("01/01/0001"))
            {
                objZalvovexDateTimeEditorFechaEmisionComp.Value = Convert.ToDateTime(objRetiSop.Rows[0]["RCFechaEmision"].ToString());
            }

            objZalvovexOptionSet_informarSri.Value = objRetiSop.Rows[0]["RCInformarSri"].ToString().Trim();
            if (objZalvovexOptionSet_informarSri.Value == null)
            {
                objZalvovexOptionSet_informarSri.Value = "N";
            }
        }


        private void desactivarEventos()
        {
            objZalvovexMaskedEditFechaCaducidad.ValueChanged -= new EventHandler(objZalvovexDateTimeEditorFechaCaduca_ValueChanged);
            objZalvovexTextEditorSerie3.ValueChanged -= new EventHandler(objZalvovexTextEditorSerie3_ValueChanged);
            objZalvovexTextEditorSerie2.ValueChanged -= new EventHandler(objZalvovexTextEditorSerie2_ValueChanged);
            objZalvovexDateTimeEditorFechaEmision.ValueChanged -= new EventHandler(objZalvovexDateTimeEditorFechaEmision_ValueChanged);
            objZalvovexTextEditorAutorizacion.ValueChanged -= new EventHandler(objZalvovexTextEditorAutorizacion_ValueChanged);
            objZalvovexTextEditorSerie1.ValueChanged -= new EventHandler(objZalvovexTextEditorSerie1_ValueChanged);
            objZalvovexDateTimeFechaRegistro.ValueChanged -= new EventHandler(objZalvovexDateTimeFechaRegistro_ValueChanged);
            objZalvovexComboEditorTipoComprobante.ValueChanged -= new EventHandler(objZalvovexComboEditorTipoComprobante_ValueChanged);
            objZalvovexDateTimeEditorFechaEmisionRet.ValueChanged -= new EventHandler(objZalvovexDateTimeEditorFechaEmisionRet_ValueChanged);
            objZalvovexTextEditorNumSerie3.ValueChanged -= new EventHandler(objZalvovexTextEditorNumSerie3_ValueChanged);
            objZalvovexTextEditorNumSerie2.ValueChanged -= new EventHandler(objZalvovexTextEditorNumSerie2_ValueChanged);
            objZalvovexTextEditorNumAutorizacion.ValueChanged -= new EventHandler(objZalvovexTextEditorNumAutorizacion_ValueChanged);
            objZalvovexTextEditorNumSerie1.Enter -= new EventHandler(objZalvovexTextEditorNumSerie1_Enter);
            objZalvovexTextEditorNumSerie1.ValueChanged -= new EventHandler(objZalvovexTextEditorNumSerie1_ValueChanged);
            objZalvovexComboEditorIRPFRet.ValueChanged -= new EventHandler(objZalvovexComboEditorIRPFRet_ValueChanged);
            objZalvovexCurrencyEditorBaseImponibleIRPF.ValueChanged -= new EventHandler(objZalvovexCurrencyEditorBaseImponibleIRPF_ValueChanged);
            objZalvovexComboEditorIVAServRet.ValueChanged -= new EventHandler(objZalvovexComboEditorIVAServRet_ValueChanged);
            objZalvovexComboEditorIVABienRet.ValueChanged -= new EventHandler(objZalvovexComboEditorIVABienRet_ValueChanged);
            objZalvovexCurrencyEditorBaseImponibleIvaServicio.ValueChanged -= new EventHandler(objZalvovexCurrencyEditorBaseImponibleIvaServicio_ValueChanged);
            objZalvovexCurrencyEditorValorRetIvaServicio.ValueChanged -= new EventHandler(objZalvovexCurrencyEditorValorRetIvaServicio_ValueChanged);
            objZalvovexCurrencyEditorBaseImponibleIvaBien.ValueChanged -= new EventHandler(objZalvovexCurrencyEditorBaseImponibleIvaBien_ValueChanged);
            objZalvovexCurrencyEditorValorRetIvaBien.ValueChanged -= new EventHandler(objZalvovexCurrencyEditorValorRetIvaBien_ValueChanged);
            objZalvovexComboEditorTipoComp.ValueChanged -= new EventHandler(objZalvovexComboEditorTipoComp_ValueChanged);
            objZalvovexTextEditorNumSerieComp3.KeyDown -= new KeyEventHandler(objZalvovexTextEditorNumSerieComp3_KeyDown);
            objZalvovexTextEditorNumSerieComp3.Leave -= new EventHandler(objZalvovexTextEditorNumSerieComp3_Leave);
        }
        private void activarEventos()
        {
            objZalvovexMaskedEditFechaCaducidad.ValueChanged += new EventHandler(objZalvovexDateTimeEditorFechaCaduca_ValueChanged);
            objZalvovexTextEditorSerie3.ValueChanged += new EventHandler(objZalvovexTextEditorSerie3_ValueChanged);
            objZalvovexTextEditorSerie2.ValueChanged += new EventHandler(objZalvovexTextEditorSerie2_ValueChanged);
            objZalvovexDateTimeEditorFechaEmision.ValueChanged += new EventHandler(objZalvovexDateTimeEditorFechaEmision_ValueChanged);
            objZalvovexTextEditorAutorizacion.ValueChanged += new EventHandler(objZalvovexTextEditorAutorizacion_ValueChanged);
            objZalvovexTextEditorSerie1.ValueChanged += new EventHandler(objZalvovexTextEditorSerie1_ValueChanged);
            objZalvovexDateTimeFechaRegistro.ValueChanged += new EventHandler(objZalvovexDateTimeFechaRegistro_ValueChanged);
            objZalvovexComboEditorTipoComprobante.ValueChanged += new EventHandler(objZalvovexComboEditorTipoComprobante_ValueChanged);
            objZalvovexDateTimeEditorFechaEmisionRet.ValueChanged += new EventHandler(objZalvovexDateTimeEditorFechaEmisionRet_ValueChanged);
            objZalvovexTextEditorNumSerie3.ValueChanged += new EventHandler(objZalvovexTextEditorNumSerie3_ValueChanged);
            objZalvovexTextEditorNumSerie2.ValueChanged += new EventHandler(objZalvovexTextEditorNumSerie2_ValueChanged);
            objZalvovexTextEditorNumAutorizacion.ValueChanged += new EventHandler(objZalvovexTextEditorNumAutorizacion_ValueChanged);
            objZalvovexTextEditorNumSerie1.Enter += new EventHandler(objZalvovexTextEditorNumSerie1_Enter);
            objZalvovexTextEditorNumSerie1.ValueChanged += new EventHandler(objZalvovexTextEditorNumSerie1_ValueChanged);
            objZalvovexComboEditorIRPFRet.ValueChanged += new EventHandler(objZalvovexComboEditorIRPFRet_ValueChanged);
            objZalvovexCurrencyEditorBaseImponibleIRPF.ValueChanged += new EventHandler(objZalvovexCurrencyEditorBaseImponibleIRPF_ValueChanged);
            objZalvovexComboEditorIVAServRet.ValueChanged += new EventHandler(objZalvovexComboEditorIVAServRet_ValueChanged);
            objZalvovexComboEditorIVABienRet.ValueChanged += new EventHandler(objZalvovexComboEditorIVABienRet_ValueChanged);
            objZalvovexCurrencyEditorBaseImponibleIvaServicio.ValueChanged += new EventHandler(objZalvovexCurrencyEditorBaseImponibleIvaServicio_ValueChanged);
            objZalvovexCurrencyEditorValorRetIvaServicio.ValueChanged += new EventHandler(objZalvovexCurrencyEditorValorRetIvaServicio_ValueChanged);
            objZalvovexCurrencyEditorBaseImponibleIvaBien.ValueChanged += new EventHandler(objZalvovexCurrencyEditorBaseImponibleIvaBien_ValueChanged);
            objZalvovexCurrencyEditorValorRetIvaBien.ValueChanged += new EventHandler(objZalvovexCurrencyEditorValorRetIvaBien_ValueChanged);
            objZalvovexComboEditorTipoComp.ValueChanged += new EventHandler(objZalvovexComboEditorTipoComp_ValueChanged);
            objZalvovexTextEditorNumSerieComp3.KeyDown += new KeyEventHandler(objZalvovexTextEditorNumSerieComp3_KeyDown);
            objZalvovexTextEditorNumSerieComp3.Leave += new EventHandler(objZalvovexTextEditorNumSerieComp3_Leave);
        }

        private void objZalvovexComboEditorPorcIVA_ValueChanged(object sender, EventArgs e)
        {
            if (objZalvovexComboEditorPorcIVA.Value != null && !Object.Equals(objZalvovexComboEditorPorcIVA.Value, DBNull.Value))
            {
                CalcularMontoIVA();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
