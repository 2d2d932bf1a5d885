using System;
using System.IO;

namespace BrariTor
{
	/// <summary>
	/// The rest of Ficheros: its text-file operations stand in
	/// 004_LanzadorUpdateCliente/src/Ficheros.cs, which BrariTor compiles.
	/// </summary>
	public partial class Ficheros
	{
		public Ficheros()
		{
		}

		/// <summary>Ficheros sobre el fichero indicado.</summary>
		public Ficheros(string sParPath)
		{
			sPath=sParPath;
		}

		/// <summary>Devuelve todo el contenido binario del fichero.</summary>
		public byte[] LeerContenidoFichero()
		{
			return File.ReadAllBytes(sPath);
		}

		/// <summary>Lee lo que queda del fichero abierto, un byte por carácter como leerLineaArchivoTxt.</summary>
		public string LeerArchivoTxtCompleto()
		{
			string sTexto="";
			int iByte;
			while ((iByte=objFileStream.ReadByte())!=-1)
			{
				sTexto=sTexto+(char)iByte;
			}
			return sTexto;
		}

		/// <summary>Escribe el texto en el fichero abierto, un byte por carácter como escribirArchivoTxt, sin salto de línea.</summary>
		public void EscribirArchivoTxtCompleto(string sTexto)
		{
			foreach (char cCaracter in sTexto)
			{
				objFileStream.WriteByte((byte)cCaracter);
			}
		}

		public static void CopiarFichero(string sPathOrigen, string sPathDestino, bool bSobreescribir)
		{
			File.Copy(sPathOrigen, sPathDestino, bSobreescribir);
		}
	}
}
