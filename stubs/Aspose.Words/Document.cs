// Stand-in for Aspose.Words' Document (Aspose.Words needs a paid licence): a Word document held
// as a .docx in memory through DocumentFormat.OpenXml. It loads a .docx template (an RTF one as its
// paragraphs, text and MERGEFIELD fields, or HTML as text),
// is filled by its MailMerge, can take the sections of another document and saves as .docx, text,
// HTML, RTF or PDF (the last three with the document's text only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Aspose.Words.Reporting;

namespace Aspose.Words
{
	public enum SaveFormat { Doc, Docx, Html, Rtf, Text, Pdf }

	public enum LoadFormat { Auto, Doc, Docx, Html }

	public enum ImportFormatMode { UseDestinationStyles, KeepSourceFormatting }

	public enum SectionStart { Continuous, NewPage }

	public class UnsupportedFileFormatException : Exception
	{
		public UnsupportedFileFormatException(string message, Exception inner) : base(message, inner) { }
	}

	/// <summary>The stand-in is not Aspose's product: it has no licence of its own to load.</summary>
	public class License
	{
		public string FileName { get; private set; }

		public void SetLicense(string licenseName)
		{
			FileName = licenseName;
		}
	}

	/// <summary>A piece of a document: the body elements it holds.</summary>
	public class Node
	{
		internal readonly List<OpenXmlElement> Elements = new List<OpenXmlElement>();
	}

	public class PageSetup
	{
		public SectionStart SectionStart { get; set; } = SectionStart.NewPage;
	}

	/// <summary>The whole body of a document, taken as one section.</summary>
	public class Section : Node
	{
		public PageSetup PageSetup { get; } = new PageSetup();
	}

	public class Document : IEnumerable
	{
		private readonly MemoryStream objPaquete = new MemoryStream();
		private readonly WordprocessingDocument objWord;
		private readonly Section objSeccion = new Section();

		/// <summary>A new empty document.</summary>
		public Document()
		{
			objWord = Nuevo(objPaquete);
			MailMerge = new MailMerge(this);
		}

		private static WordprocessingDocument Nuevo(MemoryStream objPaquete)
		{
			WordprocessingDocument objNuevo = WordprocessingDocument.Create(objPaquete, WordprocessingDocumentType.Document);
			objNuevo.AddMainDocumentPart().Document = new W.Document(new W.Body());
			return objNuevo;
		}

		/// <summary>Loads a .docx document (a Word template), or an RTF one.</summary>
		public Document(Stream stream)
		{
			stream.CopyTo(objPaquete);
			byte[] abInicio = new byte[5];
			objPaquete.Position = 0;
			objPaquete.Read(abInicio, 0, 5);
			if (Encoding.ASCII.GetString(abInicio) == "{\\rtf")
			{
				string sRtf = Encoding.GetEncoding(1252).GetString(objPaquete.ToArray());
				objPaquete.SetLength(0);
				objWord = Nuevo(objPaquete);
				RtfLector.Leer(sRtf, Body);
				MailMerge = new MailMerge(this);
				return;
			}
			objPaquete.Position = 0;
			try
			{
				objWord = WordprocessingDocument.Open(objPaquete, true);
				if (objWord.MainDocumentPart == null || objWord.MainDocumentPart.Document.Body == null)
					throw new InvalidDataException("The package holds no Word document body");
			}
			catch (Exception e)
			{
				throw new UnsupportedFileFormatException("Unsupported file format: the stand-in reads .docx (Office Open XML) documents", e);
			}
			MailMerge = new MailMerge(this);
		}

		/// <summary>Loads an HTML document as its text, one paragraph per line.</summary>
		public Document(Stream stream, string baseUri, LoadFormat loadFormat, string password) : this()
		{
			string sTexto = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
			if (loadFormat == LoadFormat.Html)
			{
				sTexto = Regex.Replace(sTexto, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
				sTexto = Regex.Replace(sTexto, @"<(br|/p|/div|/tr|/h\d|/li)\s*/?>", "\n", RegexOptions.IgnoreCase);
				sTexto = System.Net.WebUtility.HtmlDecode(Regex.Replace(sTexto, "<[^>]+>", ""));
			}
			foreach (string sLinea in sTexto.Replace("\r", "").Split('\n'))
				Body.AppendChild(new W.Paragraph(new W.Run(new W.Text(sLinea.Trim()) { Space = SpaceProcessingModeValues.Preserve })));
		}

		public MailMerge MailMerge { get; private set; }

		internal W.Body Body { get { return objWord.MainDocumentPart.Document.Body; } }

		internal MainDocumentPart MainPart { get { return objWord.MainDocumentPart; } }

		/// <summary>Every part whose fields are merged: the body, headers and footers.</summary>
		internal IEnumerable<OpenXmlPartRootElement> Roots
		{
			get
			{
				yield return objWord.MainDocumentPart.Document;
				foreach (HeaderPart h in objWord.MainDocumentPart.HeaderParts) yield return h.Header;
				foreach (FooterPart f in objWord.MainDocumentPart.FooterParts) yield return f.Footer;
			}
		}

		public Section FirstSection
		{
			get
			{
				objSeccion.Elements.Clear();
				objSeccion.Elements.AddRange(Body.ChildElements.Where(e => !(e is W.SectionProperties)));
				return objSeccion;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return new[] { FirstSection }.GetEnumerator();
		}

		/// <summary>Copies the node's elements for this document; the copy keeps the section start.</summary>
		public Node ImportNode(Node srcNode, bool isImportChildren, ImportFormatMode importFormatMode)
		{
			Section copia = new Section();
			if (srcNode is Section) copia.PageSetup.SectionStart = ((Section)srcNode).PageSetup.SectionStart;
			copia.Elements.AddRange(srcNode.Elements.Select(e => e.CloneNode(true)));
			return copia;
		}

		/// <summary>Adds the node's elements at the end of the body (after a page break for a NewPage section).</summary>
		public Node AppendChild(Node newChild)
		{
			W.SectionProperties objPropiedades = Body.Elements<W.SectionProperties>().LastOrDefault();
			Section seccion = newChild as Section;
			if (seccion != null && seccion.PageSetup.SectionStart == SectionStart.NewPage && Body.Elements<W.Paragraph>().Any())
				Insertar(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })), objPropiedades);
			foreach (OpenXmlElement e in newChild.Elements)
				Insertar(e.Parent == null ? e : e.CloneNode(true), objPropiedades);
			return newChild;
		}

		private void Insertar(OpenXmlElement e, W.SectionProperties objPropiedades)
		{
			if (objPropiedades != null) Body.InsertBefore(e, objPropiedades);
			else Body.AppendChild(e);
		}

		public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
		{
			AppendChild(ImportNode(srcDoc.FirstSection, true, importFormatMode));
		}

		/// <summary>The text of the document, one line per paragraph.</summary>
		internal List<string> Lines()
		{
			return Body.Descendants<W.Paragraph>().Select(p => string.Concat(p.Descendants<W.Text>().Select(t => t.Text))).ToList();
		}

		public void Save(string fileName, SaveFormat saveFormat)
		{
			using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				Save(fs, saveFormat);
		}

		public void Save(Stream stream, SaveFormat saveFormat)
		{
			switch (saveFormat)
			{
				case SaveFormat.Text:
					Escribir(stream, string.Join("\r\n", Lines()));
					break;
				case SaveFormat.Html:
					Escribir(stream, "<html><body>" + string.Concat(Lines().Select(l => "<p>" + System.Net.WebUtility.HtmlEncode(l) + "</p>")) + "</body></html>");
					break;
				case SaveFormat.Rtf:
					Escribir(stream, "{\\rtf1\\ansi " + string.Concat(Lines().Select(l => Rtf(l) + "\\par\n")) + "}");
					break;
				case SaveFormat.Pdf:
					Pdf.Write(stream, Lines());
					break;
				default:
					// Doc and Docx: the Office Open XML package.
					objWord.Save();
					objPaquete.WriteTo(stream);
					break;
			}
		}

		private static void Escribir(Stream stream, string texto)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(texto);
			stream.Write(bytes, 0, bytes.Length);
		}

		private static string Rtf(string texto)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in texto)
			{
				if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
				else if (c > 127) sb.Append("\\u").Append((int)c).Append('?');
				else sb.Append(c);
			}
			return sb.ToString();
		}
	}

	/// <summary>A one-font PDF holding the document's lines, 50 to a page.</summary>
	internal static class Pdf
	{
		internal static void Write(Stream stream, List<string> lines)
		{
			List<string> objetos = new List<string>();
			List<List<string>> paginas = new List<List<string>>();
			for (int i = 0; i < Math.Max(lines.Count, 1); i += 50) paginas.Add(lines.Skip(i).Take(50).ToList());
			int nPaginas = paginas.Count;
			objetos.Add("<< /Type /Catalog /Pages 2 0 R >>");
			objetos.Add("<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, nPaginas).Select(i => (4 + 2 * i) + " 0 R")) + "] /Count " + nPaginas + " >>");
			objetos.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
			for (int i = 0; i < nPaginas; i++)
			{
				StringBuilder sb = new StringBuilder("BT /F1 10 Tf 50 800 Td 14 TL\n");
				foreach (string l in paginas[i])
					sb.Append('(').Append(l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
				sb.Append("ET");
				objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
				objetos.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(sb.ToString()) + " >>\nstream\n" + sb + "\nendstream");
			}
			Encoding enc = Encoding.GetEncoding(1252);
			MemoryStream ms = new MemoryStream();
			List<long> offsets = new List<long>();
			Action<string> w = s => { byte[] b = enc.GetBytes(s); ms.Write(b, 0, b.Length); };
			w("%PDF-1.4\n");
			for (int i = 0; i < objetos.Count; i++)
			{
				offsets.Add(ms.Length);
				w((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
			}
			long xref = ms.Length;
			w("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n");
			foreach (long o in offsets) w(o.ToString("0000000000") + " 00000 n \n");
			w("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF");
			ms.WriteTo(stream);
		}
	}
}
