// Stand-in: BrariTor's hexadecimal cipher, which protects the connection passwords and the licence
// data, is not in the project and is not rebuilt here. Every call refuses, so no licence can be made
// or read: the licence checks that use it stay in force.
using System;

namespace BrariTor
{
	public class EncripcionHexadecimal
	{
		private const string sMensaje = "El cifrado hexadecimal de ZALVOVEX no está disponible en esta instalación";

		public string Encriptar(string sTexto)
		{
			throw new NotSupportedException(sMensaje);
		}

		public string Desencriptar(string sTexto)
		{
			throw new NotSupportedException(sMensaje);
		}
	}
}
