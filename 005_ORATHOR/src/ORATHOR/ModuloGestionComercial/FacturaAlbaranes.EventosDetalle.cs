/*
 * Makes each detail row of the invoice report even before it prints, so all column boxes and their
 * border lines take the tallest box's height. A row counter and an accumulated height live as
 * fields of the partial report class and carry over between calls.
 */
#region Using / Importaciones
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
#endregion

namespace ORATHOR.ModuloGestionComercial
{
	public partial class FacturaAlbaranes : DataDynamics.ActiveReports.ActiveReport3
	{
		#region Funciones manejadores
		private void Detail_BeforePrint(object sender, System.EventArgs eArgs)
		{
			iContadorFilasAntesDeImprimir += 1;
			// Rows past the table's total count are left as they are; with 5 rows, the sixth call
			// changes nothing.
			if(iContadorFilasAntesDeImprimir <= iTotalFilasTabla)
			{
				float fAltura = Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(Math.Max(objTextBoxCodAlbaran.Height, objTextBoxCodArt.Height), 
					objTextBoxDescArt.Height), objTextBoxDto.Height), objTextBoxUnid.Height), objTextBoxPrecUnit.Height), 
					objTextBoxImporte.Height);
				
				//Cálculo de la altura acumulada reducida dada la condición anterior antes de imprimir.
				fAlturaAcumuladaDetalle += this.Sections["Detail"].Height;
				// When the running height passes the section total plus a 0.16 margin, it restarts
				// at one row's height.
				if(fAlturaAcumuladaDetalle > fAlturaTotalSeccionDetalle + 0.16f)
				{
					fAlturaAcumuladaDetalle = this.Sections["Detail"].Height;
				}
			
				//Se trata de asignar la altura máxima a todos los elementos: TextBox y Line, del registro en cuestión.
				objTextBoxCodAlbaran.Height = fAltura;
				objTextBoxCodArt.Height = fAltura;
				objTextBoxDescArt.Height = fAltura;
				objTextBoxDto.Height = fAltura;
				objTextBoxUnid.Height = fAltura;
				objTextBoxPrecUnit.Height = fAltura;
				objTextBoxImporte.Height = fAltura;
				objTextBoxImporte.Height = fAltura;
				objLineIzqAlbaran.Height = fAltura;
				objLineIzqCodigoArticulo.Height = fAltura;
				objLineIzqDescripcionArticulo.Height = fAltura;
				objLineIzqDescuento.Height = fAltura;
				objLineIzqUnidades.Height = fAltura;
				objLineIzqPrecioUnitario.Height = fAltura;
				objLineIzqImporte.Height = fAltura;
				objLineDchaImporte.Height = fAltura;
			}
		}
		#endregion
	}
}
