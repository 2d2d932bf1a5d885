using System;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace ORATHOR.ModuloCartera
{
	public partial class InformePagare : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.Label objLabelNoALaOrdenAuxiliar;
        private Label objLabelGrupo4;
        private Label objLabelGrupo3;
        private Label objLabelGrupo2;
        private Label objLabelGrupo1;

		DataSet objDataSet;
		String sNombreProveedor, sCiudadEmpresa, sSeriePagare, sNumeroPagare, sImporte, sNumeroCuenta;
		decimal decImporte;
		DateTime objDateTimeFechaEmision, objDateTimeFechaVencimiento;

		#region Controles Propios

		private PageHeader PageHeader;
		private Label objLabelNomProveedor;
		private Label objLabelDirProveedor;
		private Label objLabelCP;
		private Label objLabelCiudadProve;
		private Label objLabelProvinciaPro;
		private Label objLabelCiudadYFecha;
		private Label objLabelTexto1;
		private Label objLabelTexto2;
		private Label objLabelSerieYNumero;
		private Label objLabelTexto3;
		private Label objLabelImporteC;
		private Label objLabelTexto5;
		private Label objLabelTexto4;
		private Label objLabelFecha;
		private Label objLabelImporte1;
		private Label objLabelNumFactura1;
		private Label objLabelFechaFactura1;
		private Label objLabelImporte2;
		private Label objLabelNumFactura2;
		private Label objLabelFechaFactura2;
		private Label objLabelSeparadorSuperior;
		private Detail Detail;
		private Label objLabelSeparadorInferior;
		private TextBox objTextBoxFechaFactura1;
		private TextBox objTextBoxNumFactura1;
		private TextBox objTextBoxImporte1;
		private TextBox objTextBoxFechaFactura2;
		private TextBox objTextBoxNumFactura2;
		private TextBox objTextBoxImporte2;
		private PageFooter PageFooter;
		private Label objLabelTexto6;
		private Line Line1;
		private Line Line2;
		private Label objLabelTotalImporte;
		private Label objLabelTexto7;
		private Label objLabelEntidad;
		private Label objLabelDCCuentaBancaria;
		private Label objLabelSerieR;
		private Label objLabelOficina;
		private Label objLabelNumCuenta;
		private Label objLabelNPagareR;
		private Label objLabelDCNCodIdent;
		private Label objLabelDCNPagare;
		private Label objLabelCodigoIdent;
		private Label objLabelNomEmpresa;
		private Label objLabelTotalLetra2;
		private Label objLabelVencDia;
		private Label objLabelVencMes;
		private Label objLabelVencAno;
		private Label objLabelTotal2;
		private Label objLabelCiudadYDia;
		private Label objLabelNomProv2;
		private Label objLabelFinalMes;
		private Label objLabelFinalAno;
		private Label objLabelIBAN;
		private Line Line13;
		private Line Line14;
		private Line Line15;
		private Line Line16;
		private Line Line17;
		private Line Line18;
		private Line Line19;
		private Label Label3;
		private Label Label4;
		private Label Label5;
		private Label Label6;
		private Label Label7;
		private Line Line21;
		private Label Label8;
		private Line Line22;
		private Label Label9;
		private Line Line23;
		private Label Label10;
		private Line Line24;
		private Label Label11;
		private Label Label12;
		private Label Label13;
		private Line Line25;
		private Line Line26;
		private Label Label14;
		private Label Label15;
		private Label Label16;
		private Label Label17;
		private Line Line27;
		private Line Line28;
		private Line Line29;
		private Line Line30;
		private Line Line31;
		private Line Line32;
		private Line Line33;
		private Line Line34;
		private Line Line35;
		private Line Line36;
		private Label Label18;
		private Label Label19;
		private Label objLabelNombreBanco;
		private Label objLabelDireccionBanco;
		private Label objLabelComplementoDireccion;

		#endregion

		/// <summary>
		/// All header values come from row 0 of "Cabecera". An empty table throws here, and a table
		/// with more than one row builds but leaves the header and footer labels unfilled.
		/// </summary>
		public InformePagare( DataSet objDataSetDocumento, bool bALaOrden )
		{
			SetLicense("<ACTIVEREPORTS_LICENSE_KEY>");

			
			InitializeComponent();

			// PrintWidth is the paper width less both margins: 8.267 - 0.5 - 0.5 = 7.267.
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


			// When the note is not endorsable, the wording is set explicitly and Label19 is
			// blanked.
			if (! bALaOrden) {
				objLabelNoALaOrdenAuxiliar.Text = "POR ESTE PAGARÉ NO A LA ORDEN ME COMPROMETO A PAGAR EL DIA DEL VENCIMIENTO INDICADO";
				Label19.Text = string.Empty;
			}
			
			#region Inicialización variable

			objDataSet = new DataSet();
			objDataSet = objDataSetDocumento;

			sNombreProveedor		= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["NombreProveedor"]);
			sCiudadEmpresa			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["CiudadEmpresa"]);
			objDateTimeFechaEmision = Convert.ToDateTime(objDataSet.Tables["Cabecera"].Rows[0]["FechaEmision"]);
			sSeriePagare			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["SeriePagare"]);
			sNumeroPagare			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["NumeroPagare"]);
			// The amount is kept twice: sImporte holds it as display text with dots, and
			// decImporte holds the raw value for the amount in words.
			sImporte				= BrariTor.General.PonerPuntosImporte(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["Importe"]));
			decImporte				= Convert.ToDecimal(objDataSet.Tables["Cabecera"].Rows[0]["Importe"]);
			objDateTimeFechaVencimiento = Convert.ToDateTime(objDataSet.Tables["Cabecera"].Rows[0]["FechaVencimiento"]);
			// The account number is padded once here and reused for both the account label and the
			// fourth group label.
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
			if (objDataSet.Tables["Cabecera"].Rows.Count==1)
			{
				objLabelNomProveedor.Text = sNombreProveedor;
				objLabelDirProveedor.Text = Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DireccionProveedor"]);
				objLabelCP.Text = Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["CodigoPostalProveedor"]);
				objLabelCiudadProve.Text = Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["CiudadProveedor"]);
				objLabelProvinciaPro.Text = "(" + Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["ProvinciaProveedor"]) + ")";
				// "MMMM" and the "de" pattern use the current thread culture, so month names
				// follow the machine's language.
				objLabelCiudadYFecha.Text = sCiudadEmpresa + ", " + objDateTimeFechaEmision.ToString("dd 'de' MMMM 'de' yyyy");
				// A series that is blank or only whitespace prints the number alone. Otherwise the
				// note number is printed as series*number.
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
				// Bank name and address are only written for non-anonymous notes. Otherwise these
				// labels keep their design-time text.
				if (!Convert.ToBoolean(objDataSet.Tables["Cabecera"].Rows[0]["Anonimo"]))
				{
					objLabelNombreBanco.Text			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["NombreEntidad"]);
					objLabelDireccionBanco.Text		= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DireccionEntidad"]);
					objLabelComplementoDireccion.Text	= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DireccionComplementariaEntidad"]);
				}
				objLabelTotalImporte.Text		= sImporte + "€";
				// Entity and office are padded to 4 digits and the account check digits to 2,
				// matching the layout of the fixed bank fields.
				objLabelEntidad.Text			= RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["Entidad"]), 4);
				objLabelOficina.Text			= RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["Oficina"]), 4);
				objLabelDCCuentaBancaria.Text	= RellenarCadena(Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DCCuentaBancaria"]), 2);
				objLabelNumCuenta.Text			= sNumeroCuenta;
				objLabelSerieR.Text				= sSeriePagare;
				// The note number is padded to 7 digits here, while the cover letter shows it
				// unpadded.
				objLabelNPagareR.Text			= RellenarCadena(sNumeroPagare, 7);
				objLabelDCNPagare.Text			= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DCNumeroPagare"]);
				objLabelCodigoIdent.Text		= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["CodigoIdentificacion"]);
				objLabelDCNCodIdent.Text		= Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["DCCodigoIdentificacion"]);
				objLabelNomEmpresa.Text			= "(" + Convert.ToString(objDataSet.Tables["Cabecera"].Rows[0]["NombreEmpresa"]) + ")";
				// These group labels repeat the same padded values as the separate bank and note
				// labels, wrapped in literal delimiter characters. Keep their widths (7, 4, 4, 10)
				// in step with the widths used above.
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
				// The true flag is what distinguishes this amount-in-words call from the
				// day-in-words call below, which passes false.
				objLabelTotalLetra2.Text		= BrariTor.General.ConvertirImporteALetra(decImporte, true);
				// The day of issue is spelled out in words: "05" parses to 5 and is passed through
				// the same conversion with the flag off.
				objLabelCiudadYDia.Text			= sCiudadEmpresa + " a " + BrariTor.General.ConvertirImporteALetra((decimal)Convert.ToInt32(objDateTimeFechaEmision.ToString("dd")), false);
				objLabelFinalMes.Text			= objDateTimeFechaEmision.ToString("MMMM");
				objLabelFinalAno.Text			= objDateTimeFechaEmision.ToString("yyyy");
			}
		}
		/// <summary>
		/// Left-pads with zeros up to iNumPos characters, e.g. ("123", 7) gives "0000123". Longer
		/// strings come back unchanged, not truncated, and an empty string becomes all zeros.
		/// </summary>
		private string RellenarCadena(string sCadena, int iNumPos)
		{
			if (sCadena.Length < iNumPos)
			{
				for (int i = 0, iRelleno = iNumPos - sCadena.Length; i < iRelleno; i++)
				{
					sCadena = sCadena.Insert(0, "0");
				}
			}
			return sCadena;
		}
	}
}
