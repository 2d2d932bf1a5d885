/*
 * Fills the labels of a promissory-note report from the first row of the "Cabecera" table in the
 * DataSet passed to the constructor. The constructor fixes the page geometry, picks the note
 * wording and caches the values that both the header and the footer need. The page header and
 * footer Format handlers then write those cached values, plus more columns read from the same row,
 * into their labels. Fixed-width codes are built with RellenarCadena, which left-pads with zeros.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace ORATHOR.ModuloCartera
{
	public partial class InformePagare : DataDynamics.ActiveReports.ActiveReport3
	{

		/// <summary>
		/// Holds the caller's DataSet; the Format handlers read it again each time they run, so it
		/// must still hold the "Cabecera" row when the report is rendered.
		/// </summary>
		DataSet objDataSet;
		/// <summary>
		/// Computed once in the constructor and shared by RellenarInicioInforme and
		/// RellenarPiePagina, so both sections show identical supplier, city, series, number,
		/// amount and account text.
		/// </summary>
		String sNombreProveedor, sCiudadEmpresa, sSeriePagare, sNumeroPagare, sImporte, sNumeroCuenta;
		/// <summary>
		/// Same Importe column as sImporte, kept as a decimal because ConvertirImporteALetra takes
		/// a numeric amount, while sImporte is the display string.
		/// </summary>
		decimal decImporte;
		DateTime objDateTimeFechaEmision, objDateTimeFechaVencimiento;

		public InformePagare( DataSet objDataSetDocumento, bool bALaOrden )
		{
			SetLicense("<ACTIVEREPORTS_LICENSE_KEY>");

			
			InitializeComponent();

			// Printable width equals paper width minus both margins: 8.267 − 0.5 − 0.5 = 7.267;
			// changing a margin or the paper width without this value breaks that balance.
			PrintWidth = 7.267f;
			PageSettings.PaperWidth = 8.267f; // -->7.267
			PageSettings.Margins.Left = 0.5f; // -->0.5
			PageSettings.Margins.Right =0.5f; // -->0.5

			// 4.638
			PageHeader.Height = 4.638f;
			
			// 4.406
			PageFooter.Height = 4.406f;

			// 13.7 -->13.692
			PageSettings.PaperHeight = 13.692f;

			// 0.2 -- > 0.2
			PageSettings.Margins.Top = 0.2f;

			// 0.2 -- > 0.2
			PageSettings.Margins.Bottom = 0.2f;


			// For a note that is not "a la orden", the auxiliary label gets the "no a la orden"
			// wording and Label19 is blanked.
			if (! bALaOrden) {
				objLabelNoALaOrdenAuxiliar.Text = "POR ESTE PAGARÉ NO A LA ORDEN ME COMPROMETO A PAGAR EL DIA DEL VENCIMIENTO INDICADO";
				Label19.Text = string.Empty;
			}
			
			#region Inicialización variable

			objDataSet = new DataSet();
			objDataSet = objDataSetDocumento;

			// Each cached value comes from row 0, so a "Cabecera" table with no rows makes the
			// constructor throw.
			sNombreProveedor		= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["NombreProveedor"]);
			sCiudadEmpresa			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["CiudadEmpresa"]);
			objDateTimeFechaEmision = Convert.ToDateTime(objDataSet.Tables["Cabecera"].Rows[0]["FechaEmision"]);
			sSeriePagare			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["SeriePagare"]);
			sNumeroPagare			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["NumeroPagare"]);
			sImporte				= BrariTor.General.PonerPuntosImporte(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["Importe"]));
			decImporte				= Convert.ToDecimal(objDataSet.Tables["Cabecera"].Rows[0]["Importe"]);
			objDateTimeFechaVencimiento = Convert.ToDateTime(objDataSet.Tables["Cabecera"].Rows[0]["FechaVencimiento"]);
			// The account number is zero-padded to 10 characters here, once, and reused for
			// objLabelNumCuenta and objLabelGrupo3.
			sNumeroCuenta			= RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["NumeroCuenta"]), 10);

			#endregion
		}
		private void TraducirTextoInicioInforme()
		{
			objLabelTexto1.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Muy Sres. Nuestros:");
			objLabelTexto2.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Adjunto les remitimos Pagaré Nº");
			objLabelTexto3.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("por Euros.");
			objLabelTexto4.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("y vencimiento");
			objLabelTexto5.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("correspondiente a su/s fra./s que se relacionan a continuación:");
			objLabelFechaFactura1.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("FECHA_M");
			objLabelNumFactura1.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("NRO. FACTURA");
			objLabelImporte1.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("IMPORTE_M");
			objLabelFechaFactura2.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("FECHA_M");
			objLabelNumFactura2.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("NRO. FACTURA");
			objLabelImporte2.Text=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("IMPORTE_M");
		}
		private void TraducirTextoFinInforme()
		{
			objLabelTexto6.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("TOTAL");
			objLabelTexto7.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Atentamente");
		}
		private void PageHeader_Format(object sender, System.EventArgs eArgs)
		{
			RellenarInicioInforme();
		}
		private void PageFooter_Format(object sender, System.EventArgs eArgs)
		{
			RellenarPiePagina();
		}
		private void RellenarInicioInforme()
		{
			// Labels are filled only when the table has exactly one row; with any other count they
			// keep their design-time text, even though the constructor already read row 0.
			if (objDataSet.Tables["Cabecera"].Rows.Count==1)
			{
				objLabelNomProveedor.Text = sNombreProveedor;
				objLabelDirProveedor.Text = Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DireccionProveedor"]);
				objLabelCP.Text = Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["CodigoPostalProveedor"]);
				objLabelCiudadProve.Text = Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["CiudadProveedor"]);
				objLabelProvinciaPro.Text = "(" + Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["ProvinciaProveedor"]) + ")";
				// The month name in this pattern comes from the current culture, and the literal
				// 'de' is inserted between day, month and year.
				objLabelCiudadYFecha.Text = sCiudadEmpresa + ", " + objDateTimeFechaEmision.ToString("dd 'de' MMMM 'de' yyyy");
				// A series that is empty or only spaces is left out, so the label shows just the
				// number; otherwise series and number are joined with "*".
				if (!sSeriePagare.Trim().Equals(""))
				{
					objLabelSerieYNumero.Text = sSeriePagare + "*" + sNumeroPagare;
				}
				else
				{
					objLabelSerieYNumero.Text = sNumeroPagare;
				}
				objLabelImporteC.Text = "#" + sImporte + "€#";
				objLabelFecha.Text = objDateTimeFechaVencimiento.ToString("dd/MM/yyyy");
			}
		}
		private void RellenarPiePagina()
		{
			if (objDataSet.Tables["Cabecera"].Rows.Count==1)
			{
				// The bank name and address are written only when Anonimo is false; for anonymous
				// notes these labels keep their design-time text.
				if (!Convert.ToBoolean(objDataSet.Tables["Cabecera"].Rows[0]["Anonimo"]))
				{
					objLabelNombreBanco.Text			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["NombreEntidad"]);
					objLabelDireccionBanco.Text		= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DireccionEntidad"]);
					objLabelComplementoDireccion.Text	= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DireccionComplementariaEntidad"]);
				}
				objLabelTotalImporte.Text		= sImporte + "€";
				objLabelEntidad.Text			= RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["Entidad"]), 4);
				objLabelOficina.Text			= RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["Oficina"]), 4);
				objLabelDCCuentaBancaria.Text	= RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DCCuentaBancaria"]), 2);
				objLabelNumCuenta.Text			= sNumeroCuenta;
				objLabelSerieR.Text				= sSeriePagare;
				objLabelNPagareR.Text			= RellenarCadena(sNumeroPagare, 7);
				objLabelDCNPagare.Text			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DCNumeroPagare"]);
				objLabelCodigoIdent.Text		= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["CodigoIdentificacion"]);
				objLabelDCNCodIdent.Text		= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DCCodigoIdentificacion"]);
				objLabelNomEmpresa.Text			= "(" + Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["NombreEmpresa"]) + ")";
				// Example: note number "123" and entity "81" give "!0000123}0081!".
				objLabelGrupo1.Text				= "!" + RellenarCadena(sNumeroPagare, 7) + "}" + RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["Entidad"]), 4) + "!";
				objLabelGrupo2.Text				= RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["Oficina"]), 4) + "}";
				objLabelGrupo3.Text				= sNumeroCuenta + "]";
				objLabelGrupo4.Text				= RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["CodigoIdentificacion"]), 4) + "[";
				objLabelIBAN.Text				= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["IBAN"]);

				objLabelVencDia.Text			= objDateTimeFechaVencimiento.ToString("dd");
				objLabelVencMes.Text			= objDateTimeFechaVencimiento.ToString("MMMM");
				objLabelVencAno.Text			= objDateTimeFechaVencimiento.ToString("yyyy");
				objLabelTotal2.Text				= "#" + sImporte + "€#";
				objLabelNomProv2.Text			= sNombreProveedor;
				objLabelTotalLetra2.Text		= BrariTor.General.ConvertirImporteALetra(decImporte, true);
				// The day of issue is parsed back to an integer, so "07" becomes 7, and that
				// number is passed to ConvertirImporteALetra with false.
				objLabelCiudadYDia.Text			= sCiudadEmpresa + " a " + BrariTor.General.ConvertirImporteALetra((decimal)Convert.ToInt32(objDateTimeFechaEmision.ToString("dd")), false);
				objLabelFinalMes.Text			= objDateTimeFechaEmision.ToString("MMMM");
				objLabelFinalAno.Text			= objDateTimeFechaEmision.ToString("yyyy");
			}
		}
		/// <summary>
		/// Left-pads with zeros until the string reaches iNumPos characters; a string already that
		/// long or longer is returned unchanged, so "123" with 7 gives "0000123" and "12345" with 4
		/// stays "12345".
		/// </summary>
		private string RellenarCadena(string sCadena, int iNumPos)
		{
			if (sCadena.Length < iNumPos)
			{
				// The pad count is taken once, before the loop, because each Insert makes sCadena
				// longer.
				for (int i = 0, iRelleno = iNumPos - sCadena.Length; i < iRelleno; i++)
				{
					sCadena = sCadena.Insert(0, "0");
				}
			}
			return sCadena;
		}
	}
}
