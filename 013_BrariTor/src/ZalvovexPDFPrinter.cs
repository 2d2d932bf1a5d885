using System;
using System.IO;
using System.Windows.Forms;
using GarlaVan;

namespace BrariTor
{
	/// <summary>
	/// Convierte a PDF los documentos Word que el usuario elige (peticiones de precio, pedidos y contratos
	/// generados): cada documento se guarda como PDF con el mismo nombre en su carpeta.
	/// </summary>
	public class ZalvovexPDFPrinter
	{
		/// <summary>
		/// Pide los documentos Word y escribe el PDF de cada uno; devuelve las rutas de los PDF escritos
		/// (ninguna si el usuario cancela). Un documento que no se puede leer lanza BrariTorException.
		/// </summary>
		public string[] ConvertirWordAPDF()
		{
			using (OpenFileDialog objDialogo = new OpenFileDialog())
			{
				objDialogo.Filter = "Documentos Word (*.docx;*.doc;*.rtf)|*.docx;*.doc;*.rtf";
				objDialogo.Multiselect = true;
				if (objDialogo.ShowDialog() != DialogResult.OK)
					return new string[0];
				return ConvertirWordAPDF(objDialogo.FileNames);
			}
		}

		/// <summary>
		/// Escribe junto a cada documento Word su PDF y devuelve las rutas de los PDF.
		/// </summary>
		public string[] ConvertirWordAPDF(string[] sDocumentos)
		{
			string[] sPdfs = new string[sDocumentos.Length];
			for (int i = 0; i < sDocumentos.Length; i++)
			{
				try
				{
					Aspose.Words.Document objDocumento;
					using (FileStream objFichero = File.OpenRead(sDocumentos[i]))
						objDocumento = new Aspose.Words.Document(objFichero);
					sPdfs[i] = Path.ChangeExtension(sDocumentos[i], ".pdf");
					objDocumento.Save(sPdfs[i], Aspose.Words.SaveFormat.Pdf);
				}
				catch (Exception ex)
				{
					throw new BrariTorException(0, "No se pudo convertir a PDF el documento " + sDocumentos[i] + ": " + ex.Message);
				}
			}
			return sPdfs;
		}
	}
}
