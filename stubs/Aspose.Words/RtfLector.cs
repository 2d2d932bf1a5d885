// Part of the Aspose.Words stand-in: reads an RTF document (the form ORATHOR's templates are stored
// in) into the body of a .docx: one paragraph per \par, its text (\'hh and \uN characters included),
// line breaks and tabs, and each {\field{\*\fldinst MERGEFIELD Name}{\fldrslt ...}} as a merge field
// keeping its result text. Font, colour and other formatting are not read.
using System.Collections.Generic;
using System.Text;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
	internal static class RtfLector
	{
		/// <summary>What a group of the RTF does with its text.</summary>
		private enum Destino { Texto, Omitir, Instruccion, Resultado }

		private class Grupo
		{
			public Destino Destino;
			public bool EsCampo;
			public StringBuilder Instruccion;
			public StringBuilder Resultado;
		}

		/// <summary>
		/// Pictures, headers and footers are skipped along with the font, colour, style and list
		/// tables, so an RTF template loses them in this stub, whereas Aspose's RTF loader keeps
		/// them.
		/// </summary>
		private static readonly HashSet<string> objOmitidos = new HashSet<string> { "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "listtable", "listoverridetable" };

		internal static void Leer(string sRtf, W.Body objBody)
		{
			Encoding objAnsi = Encoding.GetEncoding(1252);
			Stack<Grupo> objPila = new Stack<Grupo>();
			Grupo objActual = new Grupo { Destino = Destino.Texto };
			W.Paragraph objParrafo = new W.Paragraph();
			StringBuilder sbTexto = new StringBuilder();
			bool bAsterisco = false;

			System.Action<string> Escribir = texto =>
			{
				if (objActual.Destino == Destino.Texto) sbTexto.Append(texto);
				else if (objActual.Destino == Destino.Instruccion) objActual.Instruccion.Append(texto);
				else if (objActual.Destino == Destino.Resultado) objActual.Resultado.Append(texto);
			};
			System.Action Volcar = () =>
			{
				if (sbTexto.Length == 0) return;
				objParrafo.AppendChild(new W.Run(new W.Text(sbTexto.ToString()) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }));
				sbTexto.Clear();
			};

			int i = 0;
			while (i < sRtf.Length)
			{
				char c = sRtf[i];
				if (c == '{')
				{
					objPila.Push(objActual);
					objActual = new Grupo { Destino = objActual.Destino, Instruccion = objActual.Instruccion, Resultado = objActual.Resultado };
					i++;
				}
				else if (c == '}')
				{
					Grupo objCerrado = objActual;
					objActual = objPila.Count > 0 ? objPila.Pop() : objActual;
					if (objCerrado.EsCampo)
					{
						Volcar();
						objParrafo.AppendChild(new W.SimpleField(new W.Run(new W.Text(objCerrado.Resultado.ToString()) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve }))
						{ Instruction = " " + objCerrado.Instruccion.ToString().Trim() + " " });
					}
					i++;
				}
				else if (c == '\\' && i + 1 < sRtf.Length && !char.IsLetter(sRtf[i + 1]))
				{
					char s = sRtf[i + 1];
					if (s == '\'' && i + 3 < sRtf.Length)
					{
						Escribir(objAnsi.GetString(new[] { System.Convert.ToByte(sRtf.Substring(i + 2, 2), 16) }));
						i += 4;
						continue;
					}
					if (s == '*') bAsterisco = true;
					else if (s == '~') Escribir("\u00a0");
					else if (s == '\\' || s == '{' || s == '}') Escribir(s.ToString());
					i += 2;
				}
				else if (c == '\\')
				{
					int j = i + 1;
					while (j < sRtf.Length && char.IsLetter(sRtf[j])) j++;
					string sPalabra = sRtf.Substring(i + 1, j - i - 1);
					int k = j;
					if (k < sRtf.Length && (sRtf[k] == '-' || char.IsDigit(sRtf[k]))) { k++; while (k < sRtf.Length && char.IsDigit(sRtf[k])) k++; }
					string sParametro = sRtf.Substring(j, k - j);
					if (k < sRtf.Length && sRtf[k] == ' ') k++;
					i = k;
					switch (sPalabra)
					{
						case "par":
							if (objActual.Destino == Destino.Texto)
							{
								Volcar();
								objBody.AppendChild(objParrafo);
								objParrafo = new W.Paragraph();
							}
							break;
						case "line":
							if (objActual.Destino == Destino.Texto) { Volcar(); objParrafo.AppendChild(new W.Run(new W.Break())); }
							break;
						case "tab": Escribir("\t"); break;
						case "u":
							Escribir(((char)(short)int.Parse(sParametro)).ToString());
							if (i < sRtf.Length && sRtf[i] == '?') i++;
							break;
						case "field":
							objActual.EsCampo = true;
							objActual.Instruccion = new StringBuilder();
							objActual.Resultado = new StringBuilder();
							break;
						case "fldinst": objActual.Destino = Destino.Instruccion; break;
						case "fldrslt": objActual.Destino = Destino.Resultado; break;
						default:
							if (bAsterisco || objOmitidos.Contains(sPalabra)) objActual.Destino = Destino.Omitir;
							break;
					}
					bAsterisco = false;
				}
				else
				{
					if (c != '\r' && c != '\n') Escribir(c.ToString());
					i++;
				}
			}
			Volcar();
			if (objParrafo.HasChildren) objBody.AppendChild(objParrafo);
		}
	}
}
