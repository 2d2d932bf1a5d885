/*
 * Builds a promissory-note report from a DataSet, bound to its PagaresAgrupadosHijo table, then
 * either previews it in a viewer window or prints it. Both paths build and run the report the same
 * way before using its generated document. Printer settings accepted in a print dialog are kept in
 * a static field, so later prints without a dialog reuse that printer.
 */
using System;
using ORATHOR.Comunicacion;
using System.Data;
using System.Drawing.Printing;

namespace ORATHOR.ModuloCartera
{
	public class InformeDocumentoPagare
	{
		/// <summary>
		/// Shared by all calls and null until a print dialog is accepted; after that it holds the
		/// last accepted settings.
		/// </summary>
		private static PrinterSettings objPrinterSettings = null;

		public InformeDocumentoPagare()
		{
		}

		public static void MostrarDocumentoPagare(DataSet objDataSetPagare)
		{
			Zalvovex.Interfaces.Animacion objAnimacion = new Zalvovex.Interfaces.Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal) ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
			objAnimacion.IniciarAnimacion();
			// The preview always passes true here, while printing passes the caller's bALaOrden
			// flag.
			InformePagare objInformePagare = new InformePagare(objDataSetPagare, true);
			objInformePagare.DataSource = objDataSetPagare;
            objInformePagare.DataMember = "PagaresAgrupadosHijo";
            // Run must come before the document is read, since both the viewer and the printer use
            // the generated Document.
            objInformePagare.Run();
			VisorDocumentoPagare objVisorDocumentoPagare = new VisorDocumentoPagare();
			objVisorDocumentoPagare.objViewer.Document = objInformePagare.Document;
			objAnimacion.DetenerAnimacion();
			objVisorDocumentoPagare.Show();
			objVisorDocumentoPagare.Activate();
		}

		public static bool ImprimirDocumentoPagare(DataSet objDataSetPagare, Boolean bMostrarDialogoImpresion, Boolean bALaOrden)
		{
			InformePagare objInformePagare = new InformePagare(objDataSetPagare, bALaOrden);
			objInformePagare.DataSource = objDataSetPagare;
			objInformePagare.DataMember = "PagaresAgrupadosHijo";
			objInformePagare.Run();
			if (bMostrarDialogoImpresion)
			{
                System.Windows.Forms.PrintDialog objPrintDialog = new System.Windows.Forms.PrintDialog();
				System.Drawing.Printing.PrintDocument objDoc = new PrintDocument();
				objPrintDialog.Document =  objDoc;
				// Cancelling returns false with nothing printed and leaves any previously stored
				// settings in place.
				if ( objPrintDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {
					objPrinterSettings = objPrintDialog.PrinterSettings;
				}
				else
				{
					return false;
				}
			}
			// With no stored settings, the report's own printer settings are left unchanged.
			if (objPrinterSettings != null)
				((PrintDocument)objInformePagare.Document.Printer).PrinterSettings = objPrinterSettings;
			objInformePagare.Document.Print(false, true); 
			
			return true;
		}
	}
}
