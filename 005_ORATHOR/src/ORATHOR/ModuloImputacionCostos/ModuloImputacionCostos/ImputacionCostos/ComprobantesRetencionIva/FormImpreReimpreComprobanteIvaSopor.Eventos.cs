/*
 * Collects every field of a withholding voucher (supporting document, IVA and IRPF withholdings,
 * and modified-voucher data) and saves or deletes it through RetSop inside a transaction on the
 * main connection. The ValueChanged handlers clear the error mark on their own control. Handlers
 * for amounts and rates also recompute withheld values as base times the rate held in element 1 of
 * a combo's ArrayList value. Confirming a save enables Print and Cancel and disables Confirm, and
 * FormClosing reads those three enabled states to decide whether closing is allowed. Load fills
 * the controls with the voucher-type handler detached, between desactivarEventos and
 * activarEventos.
 */
using Infragistics.Win.UltraWinEditors;
using ORATHOR.Comunicacion;
using Orathor.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva;
using Zalvovex.BasesDatos;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Utils;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
	public partial class FormImpreReimpreComprobanteIvaSopor : Form, IScreenId
	{
		/// <summary>
		/// Saves the whole withholding record in one transaction: Update when editing an existing
		/// record, Insert otherwise. Any exception rolls the transaction back and is shown in a
		/// dialog instead of propagating to the caller; it returns whether the record was saved.
		/// </summary>
		private bool Confirmar()
		{
			// The same objBBDD that begins the transaction is passed to RetSop, so the Insert or
			// Update joins this transaction and commit or rollback covers it.
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
			try
			{
				objBBDD.beginTransaction();
				string codEmpresa = this.sCodEmpresa;
				// sNumeroOrden and sCodProveedor must be numeric text; a FormatException here
				// reaches the generic catch, which rolls back, shows the error and makes the
				// method return false.
				long numFactura = Convert.ToInt64(this.sNumeroOrden);
				DateTime fecha = this.dFechaFactura;
				long codProveedor = Convert.ToInt64(this.sCodProveedor);
				string numComprobante = this.sNumeroFactura;
				// Value.ToString() on a combo with nothing selected throws NullReferenceException,
				// which is caught the same way, so an empty combo makes the save fail with a
				// dialog rather than crash the form.
				string suSTributario = ((TextEditorControlBase)this.objZalvovexComboEditorSusTributario).Value.ToString();
				string parteRelacionada = ((UltraOptionSet)this.objZalvovexOptionSet).Value.ToString();
				string tipoId = ((TextEditorControlBase)this.objZalvovexComboEditorTipoProveedor).Value.ToString();
				string numIdentificacion = this.objZalvovexTextEditorNumeroIdentificacion.Text.Trim();
				string tipoDoc = ((TextEditorControlBase)this.objZalvovexComboEditorTipoComprobante).Value.ToString();
				DateTime fechaReg = Convert.ToDateTime(this.objZalvovexDateTimeFechaRegistro.Value);
				string serie_Doc1 = this.objZalvovexTextEditorSerie1.Text.Trim();
				string serie_Doc2 = this.objZalvovexTextEditorSerie2.Text.Trim();
				string serie_Doc3 = this.objZalvovexTextEditorSerie3.Text.Trim();
				DateTime fechaEmision = Convert.ToDateTime(this.objZalvovexDateTimeEditorFechaEmision.Value);
				string nroAutorizaSri = this.objZalvovexTextEditorAutorizacion.Text.Trim();
				string fechaCadu = this.objZalvovexMaskedEditFechaCaducidad.Text.Trim();
				decimal baseImpo0 = this.objZalvovexCurrencyEditorBaseImponible0.Value;
				decimal baseImpoGrab = this.objZalvovexCurrencyEditorBaseImponibleGravada.Value;
				// The rate combos carry an ArrayList as their value. Element 0 is what gets stored
				// here, converted to long, while the Calcular methods multiply by element 1. For
				// example, a value of {3, 12} stores 3 and computes with 12.
				long porcentIVA = Convert.ToInt64(((ArrayList)((TextEditorControlBase)this.objZalvovexComboEditorPorcIVA).Value)[0]);
				decimal montoIVA = this.objZalvovexCurrencyEditorMontoIVA.Value;
				decimal baseImpoRepoIvaBie = this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Value;
				long porcRetencionIvaBien = Convert.ToInt64(((ArrayList)((TextEditorControlBase)this.objZalvovexComboEditorIVABienRet).Value)[0]);
				decimal valorRetIvaBi = this.objZalvovexCurrencyEditorValorRetIvaBien.Value;
				decimal baseImpoServ = this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Value;
				long PorcRetIvaServ = Convert.ToInt64(((ArrayList)((TextEditorControlBase)this.objZalvovexComboEditorIVAServRet).Value)[0]);
				decimal valoRetIvaServ = this.objZalvovexCurrencyEditorValorRetIvaServicio.Value;
				decimal baseImpoRetIRPF = this.objZalvovexCurrencyEditorBaseImponibleIRPF.Value;
				// For IRPF both elements are stored: element 0 as a text code and element 1 as the
				// decimal rate used by CalcularBaseImponibleIRPF.
				string codRetIRPF = Convert.ToString(((ArrayList)((TextEditorControlBase)this.objZalvovexComboEditorIRPFRet).Value)[0]);
				decimal porcRetIRPF = Convert.ToDecimal(((ArrayList)((TextEditorControlBase)this.objZalvovexComboEditorIRPFRet).Value)[1]);
				decimal valorRetIRPF = this.objZalvovexCurrencyEditorValorRetIRPF.Value;
				string serie_Ret1 = this.objZalvovexTextEditorNumSerie1.Text.Trim();
				string serie_Ret2 = this.objZalvovexTextEditorNumSerie2.Text.Trim();
				string serie_Ret3 = this.objZalvovexTextEditorNumSerie3.Text.Trim();
				string nroAutorizaSRIReti = this.objZalvovexTextEditorNumAutorizacion.Text.Trim();
				DateTime fechaEmiRet = Convert.ToDateTime(this.objZalvovexDateTimeEditorFechaEmisionRet.Value);
				string tipoComp = ((TextEditorControlBase)this.objZalvovexComboEditorTipoComp).Value.ToString();
				string numSerieComp1 = this.objZalvovexTextEditorNumSerieComp1.Text.Trim();
				string numSerieComp2 = this.objZalvovexTextEditorNumSerieComp2.Text.Trim();
				string numSerieComp3 = this.objZalvovexTextEditorNumSerieComp3.Text.Trim();
				string numAutorizacionComp = this.objZalvovexTextEditorNumAutorizacionComp.Text.Trim();
				// fechaDocMod is fixed at 1 January of year 1 (DateTime.MinValue) rather than read
				// from a control.
				DateTime fechaDocMod = new DateTime(1, 1, 1);
				DateTime fechaEmisionComp = Convert.ToDateTime(this.objZalvovexDateTimeEditorFechaEmisionComp.Value);
				string informarSri = ((UltraOptionSet)this.objZalvovexOptionSet_informarSri).Value.ToString();
				// fechaReferencia parses that same year-1 date through DateUtil in day/month/year
				// order, so both dates sent to RetSop carry the minimum date.
				DateTime fechaReferencia = DateUtil.parseDate("01/01/0001", DateUtil.DDMMYYYY);
				// bModoEdicion chooses Update for a record loaded for editing and Insert for a new
				// one; the two calls take identical argument lists in the same order, so a change
				// to one list must be mirrored in the other.
				if (this.bModoEdicion)
				{
					RetSop.Update(codEmpresa, numFactura, fecha, codProveedor, numComprobante, suSTributario, parteRelacionada, tipoId, numIdentificacion, tipoDoc, fechaReg, serie_Doc1, serie_Doc2, serie_Doc3, fechaEmision, nroAutorizaSri, fechaCadu, baseImpo0, baseImpoGrab, porcentIVA, montoIVA, baseImpoRepoIvaBie, porcRetencionIvaBien, valorRetIvaBi, baseImpoServ, PorcRetIvaServ, valoRetIvaServ, baseImpoRetIRPF, codRetIRPF, porcRetIRPF, valorRetIRPF, serie_Ret1, serie_Ret2, serie_Ret3, nroAutorizaSRIReti, fechaEmiRet, tipoComp, numSerieComp1, numSerieComp2, numSerieComp3, numAutorizacionComp, fechaDocMod, fechaEmisionComp, informarSri, fechaReferencia, objBBDD);
				}
				else
				{
					RetSop.Insert(codEmpresa, numFactura, fecha, codProveedor, numComprobante, suSTributario, parteRelacionada, tipoId, numIdentificacion, tipoDoc, fechaReg, serie_Doc1, serie_Doc2, serie_Doc3, fechaEmision, nroAutorizaSri, fechaCadu, baseImpo0, baseImpoGrab, porcentIVA, montoIVA, baseImpoRepoIvaBie, porcRetencionIvaBien, valorRetIvaBi, baseImpoServ, PorcRetIvaServ, valoRetIvaServ, baseImpoRetIRPF, codRetIRPF, porcRetIRPF, valorRetIRPF, serie_Ret1, serie_Ret2, serie_Ret3, nroAutorizaSRIReti, fechaEmiRet, tipoComp, numSerieComp1, numSerieComp2, numSerieComp3, numAutorizacionComp, fechaDocMod, fechaEmisionComp, informarSri, fechaReferencia, objBBDD);
				}
				// Commit runs only after the write returns without throwing, and true is returned
				// only on this path.
				objBBDD.commitTransaction();
				return true;
			}
			catch (BrariTorException objSGE)
			{
				objBBDD.rollbackTransaction();
				FormException objFormException = new FormException(objSGE);
				objFormException.ShowDialog();
			}
			catch (Exception objEx)
			{
				objBBDD.rollbackTransaction();
				FormException objFormException = new FormException(objEx);
				objFormException.ShowDialog();
			}
			// Reached only after one of the catches has already rolled back and shown the
			// exception.
			return false;
		}
		/// <summary>
		/// Deletes the stored record, keyed by company, order number and invoice date, in its own
		/// transaction. Errors are rolled back and shown but not rethrown, so the Cancel click goes
		/// on to close the form even when the delete failed.
		/// </summary>
		private void Cancelar()
		{
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
			try
			{
				objBBDD.beginTransaction();
				// The Select comes first so that Delete runs only when a row exists; with no row
				// the transaction commits without changes.
				DataTable objTabla = RetSop.Select(this.sCodEmpresa, Convert.ToInt64(this.sNumeroOrden), this.dFechaFactura, objBBDD);
				if (objTabla.Rows.Count > 0)
				{
					RetSop.Delete(this.sCodEmpresa, Convert.ToInt64(this.sNumeroOrden), this.dFechaFactura, objBBDD);
				}
				objBBDD.commitTransaction();
			}
			catch (BrariTorException objSGE)
			{
				objBBDD.rollbackTransaction();
				FormException objFormException = new FormException(objSGE);
				objFormException.ShowDialog();
			}
			catch (Exception objEx)
			{
				objBBDD.rollbackTransaction();
				FormException objFormException = new FormException(objEx);
				objFormException.ShowDialog();
			}
		}
		private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
		{
			try
			{
				// ComprobacionErrorProvidersTab gates printing; when it returns false the click
				// does nothing.
				if (this.ComprobacionErrorProvidersTab())
				{
					// The template code from the numeric editor is kept in iPlantilla and passed
					// to the print form with the voucher keys and the three withholding series.
					this.iPlantilla = Convert.ToInt64(this.objZalvovexNumericEditorCodigoPlantilla.Value);
					FormImpresionComprobanteIva objfImpresionComprobanteIva = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormImpresionComprobanteIva(this.sCodEmpresa, this.sCodProveedor, this.objZalvovexTextEditorNombre.Text.Trim(), this.sNumeroFactura, this.sNumeroOrden, this.dFechaFactura, this.objZalvovexTextEditorNumSerie1.Text, this.objZalvovexTextEditorNumSerie2.Text, this.objZalvovexTextEditorNumSerie3.Text, this.iPlantilla);
					if (objfImpresionComprobanteIva.ShowDialog() == DialogResult.OK)
					{
						// The buttons are disabled before Close because FormClosing blocks closing
						// while Confirm is disabled and Print or Cancel is still enabled.
						this.objZalvovexButtonImprimir.Enabled = false;
						this.objZalvovexButtonCancelar.Enabled = false;
						this.objZalvovexButtonConfirmar.Enabled = false;
						base.DialogResult = DialogResult.OK;
						base.Close();
					}
					// Whatever the print dialog returns, all three buttons end disabled, so later
					// attempts to close the form are no longer blocked.
					this.objZalvovexButtonImprimir.Enabled = false;
					this.objZalvovexButtonCancelar.Enabled = false;
					this.objZalvovexButtonConfirmar.Enabled = false;
				}
			}
			catch (BrariTorException objSGE)
			{
				FormException objFormException = new FormException(objSGE);
				objFormException.ShowDialog();
			}
			catch (Exception objEx)
			{
				FormException objFormException = new FormException(objEx);
				objFormException.ShowDialog();
			}
		}
		/// <summary>
		/// Each handler of this kind clears the text its ErrorProvider set on the edited control,
		/// so the warning disappears as soon as the user changes the value.
		/// </summary>
		private void objZalvovexTextEditorAutorizacion_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderNumAutoriza.SetError(this.objZalvovexTextEditorAutorizacion, "");
		}
		private void objZalvovexDateTimeFechaRegistro_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderFecRegistro.SetError(this.objZalvovexDateTimeFechaRegistro, "");
		}
		private void objZalvovexDateTimeEditorFechaEmision_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderFecEmision.SetError(this.objZalvovexDateTimeEditorFechaEmision, "");
		}
		/// <summary>
		/// The mark cleared here is the one on the masked expiry-date editor, not on a date-time
		/// editor.
		/// </summary>
		private void objZalvovexDateTimeEditorFechaCaduca_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderFecCaducidad.SetError(this.objZalvovexMaskedEditFechaCaducidad, "");
		}
		/// <summary>
		/// Withheld IVA on goods = base × rate / 100, with the rate from element 1 of the combo
		/// value; for example, a base of 1000 at rate 30 gives 300.
		/// </summary>
		private void CalcularBaseImponibleBienesIVA()
		{
			decimal baseImponible = this.objZalvovexCurrencyEditorBaseImponibleIvaBien.Value;
			decimal porcentaje = Convert.ToDecimal(((ArrayList)((TextEditorControlBase)this.objZalvovexComboEditorIVABienRet).Value)[1]);
			this.objZalvovexCurrencyEditorValorRetIvaBien.Value = baseImponible * (porcentaje / 100m);
		}
		/// <summary>
		/// Editing the goods base sets bIntroduceDatosRetenciones and recomputes only when a rate
		/// is selected; both null and DBNull count as no selection, and the cast in the calculation
		/// would fail on either.
		/// </summary>
		private void objZalvovexCurrencyEditorBaseImponibleIvaBien_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderBaseImpBienes.SetError(this.objZalvovexCurrencyEditorBaseImponibleIvaBien, "");
			this.bIntroduceDatosRetenciones = true;
			if (this.objZalvovexComboEditorIVABienRet.Value != null && this.objZalvovexComboEditorIVABienRet.Value != DBNull.Value)
			{
				this.CalcularBaseImponibleBienesIVA();
			}
		}
		/// <summary>
		/// A rate change recomputes the same amount but, unlike a base change, leaves
		/// bIntroduceDatosRetenciones untouched.
		/// </summary>
		private void objZalvovexComboEditorIVABienRet_ValueChanged(object sender, EventArgs e)
		{
			if (this.objZalvovexComboEditorIVABienRet.Value != null && this.objZalvovexComboEditorIVABienRet.Value != DBNull.Value)
			{
				this.CalcularBaseImponibleBienesIVA();
			}
		}
		/// <summary>
		/// Same formula for services; for example, a base of 500 at rate 70 gives 350.
		/// </summary>
		private void CalcularBaseImponibleServiciosIVA()
		{
			decimal baseImponible = this.objZalvovexCurrencyEditorBaseImponibleIvaServicio.Value;
			decimal porcentaje = Convert.ToDecimal(((ArrayList)((TextEditorControlBase)this.objZalvovexComboEditorIVAServRet).Value)[1]);
			this.objZalvovexCurrencyEditorValorRetIvaServicio.Value = baseImponible * (porcentaje / 100m);
		}
		/// <summary>
		/// Same pattern as the goods base: clear the mark, set the flag, recompute only when a
		/// service rate is selected.
		/// </summary>
		private void objZalvovexCurrencyEditorBaseImponibleIvaServicio_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderBaseImpServ.SetError(this.objZalvovexCurrencyEditorBaseImponibleIvaServicio, "");
			this.bIntroduceDatosRetenciones = true;
			if (this.objZalvovexComboEditorIVAServRet.Value != null && this.objZalvovexComboEditorIVAServRet.Value != DBNull.Value)
			{
				this.CalcularBaseImponibleServiciosIVA();
			}
		}
		private void objZalvovexComboEditorIVAServRet_ValueChanged(object sender, EventArgs e)
		{
			if (this.objZalvovexComboEditorIVAServRet.Value != null && this.objZalvovexComboEditorIVAServRet.Value != DBNull.Value)
			{
				this.CalcularBaseImponibleServiciosIVA();
			}
		}
		/// <summary>
		/// IRPF withholding = IRPF base × rate / 100; for example, 2000 at rate 1 gives 20.
		/// </summary>
		private void CalcularBaseImponibleIRPF()
		{
			decimal baseImponible = this.objZalvovexCurrencyEditorBaseImponibleIRPF.Value;
			decimal porcentaje = Convert.ToDecimal(((ArrayList)((TextEditorControlBase)this.objZalvovexComboEditorIRPFRet).Value)[1]);
			this.objZalvovexCurrencyEditorValorRetIRPF.Value = baseImponible * (porcentaje / 100m);
		}
		/// <summary>
		/// Derives the IVA amount and the invoice totals from the two bases. For example, a
		/// zero-rate base of 100, a taxable base of 1000 and rate 12 give IVA 120, a total base of
		/// 1100, an invoice total of 1220 and an IRPF base of 1100.
		/// </summary>
		private void CalcularMontoIVA()
		{
			decimal baseImponible = this.objZalvovexCurrencyEditorBaseImponibleGravada.Value;
			decimal porcentaje = Convert.ToDecimal(((ArrayList)((TextEditorControlBase)this.objZalvovexComboEditorPorcIVA).Value)[1]);
			this.objZalvovexCurrencyEditorMontoIVA.Value = baseImponible * (porcentaje / 100m);
			this.objZalvovexCurrencyEditorBaseImponibleIvaTotal.Value = this.objZalvovexCurrencyEditorBaseImponible0.Value + this.objZalvovexCurrencyEditorBaseImponibleGravada.Value;
			// The IVA total is the single IVA amount just computed, so it must be written before
			// the invoice total, which reads it back from the control.
			this.objZalvovexCurrencyEditorMontoIvaTotal.Value = this.objZalvovexCurrencyEditorMontoIVA.Value;
			this.objZalvovexCurrencyEditorTotalFactura.Value = this.objZalvovexCurrencyEditorBaseImponibleIvaTotal.Value + this.objZalvovexCurrencyEditorMontoIvaTotal.Value;
			// Copying the total base into the IRPF base makes the IRPF withholding base follow the
			// invoice base whenever the IVA figures are recomputed.
			this.objZalvovexCurrencyEditorBaseImponibleIRPF.Value = this.objZalvovexCurrencyEditorBaseImponibleIvaTotal.Value;
		}
		private void objZalvovexComboEditorIRPFRet_ValueChanged(object sender, EventArgs e)
		{
			if (this.objZalvovexComboEditorIRPFRet.Value != null && this.objZalvovexComboEditorIRPFRet.Value != DBNull.Value)
			{
				this.CalcularBaseImponibleIRPF();
			}
		}
		/// <summary>
		/// Editing the IRPF base also marks that withholding data was entered, and recomputes only
		/// when an IRPF rate is selected.
		/// </summary>
		private void objZalvovexCurrencyEditorBaseImponibleIRPF_ValueChanged(object sender, EventArgs e)
		{
			this.bIntroduceDatosRetenciones = true;
			if (this.objZalvovexComboEditorIRPFRet.Value != null && this.objZalvovexComboEditorIRPFRet.Value != DBNull.Value)
			{
				this.CalcularBaseImponibleIRPF();
			}
		}
		private void objZalvovexCurrencyEditorValorRetIvaBien_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderValorRetBienes.SetError(this.objZalvovexCurrencyEditorValorRetIvaBien, "");
		}
		private void objZalvovexCurrencyEditorValorRetIvaServicio_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderValorRetServ.SetError(this.objZalvovexCurrencyEditorValorRetIvaServicio, "");
		}
		private void objZalvovexTextEditorSerie1_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderSerie1.SetError(this.objZalvovexTextEditorSerie1, "");
		}
		private void objZalvovexTextEditorSerie2_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderSerie2.SetError(this.objZalvovexTextEditorSerie2, "");
		}
		private void objZalvovexTextEditorSerie3_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderSerie3.SetError(this.objZalvovexTextEditorSerie3, "");
		}
		private void objZalvovexTextEditorNumSerie1_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderNumSerie1.SetError(this.objZalvovexTextEditorNumSerie1, "");
		}
		private void objZalvovexTextEditorNumSerie2_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderNumSerie2.SetError(this.objZalvovexTextEditorNumSerie2, "");
		}
		private void objZalvovexTextEditorNumSerie3_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderNumSerie3.SetError(this.objZalvovexTextEditorNumSerie3, "");
		}
		private void objZalvovexDateTimeEditorFechaEmisionRet_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderFechaEmisionRet.SetError(this.objZalvovexDateTimeEditorFechaEmisionRet, "");
		}
		private void objZalvovexTextEditorNumAutorizacion_ValueChanged(object sender, EventArgs e)
		{
			this.objErrorProviderNumAutorizaRet.SetError(this.objZalvovexTextEditorNumAutorizacion, "");
		}
		/// <summary>
		/// A save happens only after validation passes. On success, Print and Cancel become
		/// available and Confirm is disabled, the state in which FormClosing refuses to close until
		/// the user prints or cancels.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.ComprobacionErrorProvidersTab())
				{
					if (this.Confirmar())
					{
						this.objZalvovexButtonImprimir.Enabled = true;
						this.objZalvovexButtonCancelar.Enabled = true;
						this.objZalvovexButtonConfirmar.Enabled = false;
					}
				}
			}
			catch (BrariTorException objSGE)
			{
				FormException objFormException = new FormException(objSGE);
				objFormException.ShowDialog();
			}
			catch (Exception objEx)
			{
				FormException objFormException = new FormException(objEx);
				objFormException.ShowDialog();
			}
		}
		/// <summary>
		/// After a Yes answer the stored record is deleted and Confirm is re-enabled before Close,
		/// so FormClosing lets the form close; a No answer changes nothing.
		/// </summary>
		private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
		{
			try
			{
				// Both prompt texts and the title pass through Regionalizar.traducirTexto before
				// display.
				DialogResult objResult = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("se borrarán los datos del comprobante actual", "¿desea borrar los datos?"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
				if (objResult == DialogResult.Yes)
				{
					this.Cancelar();
					this.objZalvovexButtonConfirmar.Enabled = true;
					base.Close();
				}
			}
			catch (BrariTorException objSGE)
			{
				FormException objFormException = new FormException(objSGE);
				objFormException.ShowDialog();
			}
			catch (Exception objEx)
			{
				FormException objFormException = new FormException(objEx);
				objFormException.ShowDialog();
			}
		}
		/// <summary>
		/// The form's Name is passed to LiberarReferencia once the form has closed.
		/// </summary>
		private void FormImpreReimpreComprobanteIvaSopor_FormClosed(object sender, FormClosedEventArgs e)
		{
			ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(base.Name);
		}
		/// <summary>
		/// Closing is cancelled only when Confirm is disabled and Print or Cancel is still enabled,
		/// that is after a successful save but before printing or cancelling; Activate brings the
		/// form back to the front.
		/// </summary>
		private void FormImpreReimpreComprobanteIvaSopor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!this.objZalvovexButtonConfirmar.Enabled)
			{
				if (this.objZalvovexButtonConfirmar.Enabled || this.objZalvovexButtonImprimir.Enabled || this.objZalvovexButtonCancelar.Enabled)
				{
					base.Activate();
					e.Cancel = true;
				}
			}
		}
		/// <summary>
		/// Appends the text form of a ScreenId built from two fixed codes to the window caption.
		/// </summary>
		public void setScreenId()
		{
			ScreenId screenId = new ScreenId("07", "0700123");
			this.Text += screenId;
		}
		/// <summary>
		/// The voucher-type ValueChanged handler is removed before setup and added back afterwards,
		/// so filling the combos and, in edit mode, loading the record through objectToScreen does
		/// not fire it.
		/// </summary>
		private void FormImpreReimpreComprobanteIvaSopor_Load(object sender, EventArgs e)
		{
			this.desactivarEventos();
			this.objZalvovexComboEditorTipoComprobante.ValueChanged -= new EventHandler(this.objZalvovexComboEditorTipoComprobante_ValueChanged);
			this.InitializeForm();
			this.CargarCombos();
			this.CargarImagenes();
			if (this.bModoEdicion)
			{
				this.objectToScreen();
			}
			this.objZalvovexComboEditorTipoComprobante.ValueChanged += new EventHandler(this.objZalvovexComboEditorTipoComprobante_ValueChanged);
			this.activarEventos();
		}
		/// <summary>
		/// Fills the series, authorization and date fields from the supplier's active SRI data for
		/// the selected document type. One row is applied directly, several rows open a selection
		/// dialog, and zero rows leave the fields as they are. Errors are shown and not rethrown.
		/// </summary>
		private void CargarDatosAdicionalesSRI()
		{
			try
			{
				// Columns 0 to 5 of each row are used as series 1, series 2, authorization, a date
				// for the registration editor, a date for the emission editor and the expiry text.
				string tipoDoc = ((TextEditorControlBase)this.objZalvovexComboEditorTipoComprobante).Value.ToString();
				long codProveedor = Convert.ToInt64(this.sCodProveedor);
				BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
				DataTable objTable = ReProSRI.DatosActivosProveedorSRI(codProveedor, tipoDoc, objBBDD);
				if (objTable.Rows.Count == 1)
				{
					this.objZalvovexTextEditorSerie1.Text = Convert.ToString(objTable.Rows[0][0]).Trim();
					this.objZalvovexTextEditorSerie2.Text = Convert.ToString(objTable.Rows[0][1]).Trim();
					this.objZalvovexTextEditorAutorizacion.Text = Convert.ToString(objTable.Rows[0][2]).Trim();
					DateTime fecEmision = Convert.ToDateTime(objTable.Rows[0][3]);
					DateTime fecCaducidad = Convert.ToDateTime(objTable.Rows[0][4]);
					// A date is written into a date editor only when it lies within that control's
					// MinDate and MaxDate. Otherwise the registration editor copies
					// objZalvovexDateTimeFecha and the emission editor gets today's date as
					// dd/MM/yyyy text.
					if (fecEmision >= this.objZalvovexDateTimeFechaRegistro.MinDate && fecEmision <= this.objZalvovexDateTimeFechaRegistro.MaxDate)
					{
						this.objZalvovexDateTimeFechaRegistro.DateTime = fecEmision;
					}
					else
					{
						this.objZalvovexDateTimeFechaRegistro.Value = this.objZalvovexDateTimeFecha.Value;
					}
					if (fecCaducidad >= this.objZalvovexDateTimeEditorFechaEmision.MinDate && fecCaducidad <= this.objZalvovexDateTimeEditorFechaEmision.MaxDate)
					{
						this.objZalvovexDateTimeEditorFechaEmision.DateTime = fecCaducidad;
					}
					else
					{
						this.objZalvovexDateTimeEditorFechaEmision.Value = DateTime.Now.ToString("dd/MM/yyyy");
					}
					this.objZalvovexMaskedEditFechaCaducidad.Text = Convert.ToString(objTable.Rows[0][5]).Trim();
				}
				else
				{
					if (objTable.Rows.Count > 1)
					{
						// The using block disposes the selection dialog; any result other than OK
						// leaves every field unchanged.
						using (FormSeleccionInformacionFiscalSRI objFormSeleccionInformacionFiscalSRI = new FormSeleccionInformacionFiscalSRI(objTable))
						{
							if (objFormSeleccionInformacionFiscalSRI.ShowDialog() == DialogResult.OK)
							{
								// getIndiceSeleccionado is used directly as a row index into the
								// same DataTable passed to the dialog, so it must refer to a row
								// of that table.
								int i = objFormSeleccionInformacionFiscalSRI.getIndiceSeleccionado();
								this.objZalvovexTextEditorSerie1.Text = Convert.ToString(objTable.Rows[i][0]).Trim();
								this.objZalvovexTextEditorSerie2.Text = Convert.ToString(objTable.Rows[i][1]).Trim();
								this.objZalvovexTextEditorAutorizacion.Text = Convert.ToString(objTable.Rows[i][2]).Trim();
								DateTime fecEmision = Convert.ToDateTime(objTable.Rows[i][3]);
								DateTime fecCaducidad = Convert.ToDateTime(objTable.Rows[i][4]);
								if (fecEmision >= this.objZalvovexDateTimeFechaRegistro.MinDate && fecEmision <= this.objZalvovexDateTimeFechaRegistro.MaxDate)
								{
									this.objZalvovexDateTimeFechaRegistro.DateTime = fecEmision;
								}
								else
								{
									this.objZalvovexDateTimeFechaRegistro.Value = this.objZalvovexDateTimeFecha.Value;
								}
								if (fecCaducidad >= this.objZalvovexDateTimeEditorFechaEmision.MinDate && fecCaducidad <= this.objZalvovexDateTimeEditorFechaEmision.MaxDate)
								{
									this.objZalvovexDateTimeEditorFechaEmision.DateTime = fecCaducidad;
								}
								else
								{
									this.objZalvovexDateTimeEditorFechaEmision.Value = DateTime.Now.ToString("dd/MM/yyyy");
								}
								this.objZalvovexMaskedEditFechaCaducidad.Text = Convert.ToString(objTable.Rows[i][5]).Trim();
							}
						}
					}
				}
			}
			catch (BrariTorException objSGE)
			{
				FormException objFormException = new FormException(objSGE);
				objFormException.ShowDialog();
			}
			catch (Exception objEx)
			{
				FormException objFormException = new FormException(objEx);
				objFormException.ShowDialog();
			}
		}
	}
}
