// Stand-in for DataDynamics ActiveReports (not served): the exports of a report Document. Each writes
// the pages' texts in the simplest valid form of its format: plain text, HTML, RTF, a one-font PDF,
// an Excel BIFF sheet of labels and numbers (one row per text line), and a TIFF image of the pages.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports.Export
{
	/// <summary>
	/// Each export turns a Document into one format: the path overload creates the file and hands
	/// its stream to the format's override, the text, HTML, RTF and XLS exports work from
	/// Page.TextLines, PDF places each text item itself, and TIFF rasterizes pages with Page.Draw;
	/// PDF and TIFF build the whole file in a MemoryStream so object offsets can be recorded or
	/// patched before it is copied out.
	/// </summary>
	public abstract class DocumentExport : Component
	{
		public void Export(DataDynamics.ActiveReports.Document.Document document, string filePath)
		{
			using (Stream stream = File.Create(filePath)) Export(document, stream);
		}

		public abstract void Export(DataDynamics.ActiveReports.Document.Document document, Stream stream);

		/// <summary>Windows-1252 where the runtime has it (the € sign), else Latin-1.</summary>
		internal static Encoding Ansi
		{
			get
			{
				try { return Encoding.GetEncoding(1252); }
				catch (Exception) { return Encoding.GetEncoding(28591); }
			}
		}
	}
}

namespace DataDynamics.ActiveReports.Export.Text
{
	public class TextExport : DocumentExport
	{
		public Encoding Encoding { get; set; } = Encoding.UTF8;

		public override void Export(DataDynamics.ActiveReports.Document.Document document, Stream stream)
		{
			StreamWriter writer = new StreamWriter(stream, Encoding);
			for (int i = 0; i < document.Pages.Count; i++)
			{
				if (i > 0) writer.Write("\f");
				foreach (string line in document.Pages[i].TextLines()) writer.WriteLine(line);
			}
			writer.Flush();
		}
	}
}

namespace DataDynamics.ActiveReports.Export.Html
{
	public class HtmlExport : DocumentExport
	{
		public override void Export(DataDynamics.ActiveReports.Document.Document document, Stream stream)
		{
			StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
			writer.WriteLine("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(document.Name) + "</title></head><body>");
			foreach (Page page in document.Pages)
			{
				writer.WriteLine("<div class=\"page\">");
				foreach (string line in page.TextLines())
					writer.WriteLine("<p>" + string.Join(" ", Array.ConvertAll(line.Split('\t'), cell => "<span>" + WebUtility.HtmlEncode(cell) + "</span>")) + "</p>");
				writer.WriteLine("</div><hr>");
			}
			writer.WriteLine("</body></html>");
			writer.Flush();
		}
	}
}

namespace DataDynamics.ActiveReports.Export.Rtf
{
	public class RtfExport : DocumentExport
	{
		/// <summary>
		/// EnableShapes is never read in this stub, and no lines or boxes are written whatever its
		/// value, unlike ActiveReports, whose RTF export can include shapes.
		/// </summary>
		public bool EnableShapes { get; set; }

		public override void Export(DataDynamics.ActiveReports.Document.Document document, Stream stream)
		{
			StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18 ");
			for (int i = 0; i < document.Pages.Count; i++)
			{
				if (i > 0) rtf.Append(@"\page ");
				foreach (string line in document.Pages[i].TextLines())
				{
					foreach (char c in line)
						rtf.Append(c == '\\' || c == '{' || c == '}' ? "\\" + c : c == '\t' ? @"\tab " : c > 127 ? @"\u" + (short)c + "?" : c.ToString());
					rtf.Append(@"\par ");
				}
			}
			rtf.Append("}");
			byte[] bytes = Encoding.ASCII.GetBytes(rtf.ToString());
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}

namespace DataDynamics.ActiveReports.Export.Pdf
{
	[Flags]
	public enum PdfPermissions { None = 0, AllowPrint = 4, AllowModify = 8, AllowCopy = 16, AllowModifyAnnotations = 32, AllowFillIn = 256, AllowAccessibleReaders = 512, AllowAssembly = 1024 }

	public class PdfSecurity
	{
		public PdfPermissions Permissions { get; set; }
	}

	public class PdfExport : DocumentExport
	{
		public PdfSecurity Security { get; } = new PdfSecurity();

		/// <summary>Writes one PDF page per report page, each text at its place in Helvetica.</summary>
		public override void Export(DataDynamics.ActiveReports.Document.Document document, Stream stream)
		{
			MemoryStream pdf = new MemoryStream();
			var offsets = new System.Collections.Generic.List<long>();
			int pages = document.Pages.Count;
			Action<string> write = text => { byte[] bytes = Ansi.GetBytes(text); pdf.Write(bytes, 0, bytes.Length); };
			Action<int, string> obj = (number, body) => { offsets.Add(pdf.Position); write(number + " 0 obj\n" + body + "\nendobj\n"); };
			write("%PDF-1.4\n");
			StringBuilder kids = new StringBuilder();
			for (int i = 0; i < pages; i++) kids.Append((4 + 2 * i) + " 0 R ");
			obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
			obj(2, "<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>");
			obj(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
			for (int i = 0; i < pages; i++)
			{
				Page page = document.Pages[i];
				StringBuilder content = new StringBuilder();
				foreach (PageItem item in page.Items)
				{
					if (item.Kind != PageItemKind.Text || string.IsNullOrEmpty(item.Text)) continue;
					string text = item.Text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", "").Replace("\n", " ");
					content.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 {0:0.##} Tf {1:0.##} {2:0.##} Td ({3}) Tj ET\n",
						item.FontSize, item.Left * 72, (page.Height - item.Top) * 72 - item.FontSize, text);
				}
				obj(4 + 2 * i, string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>",
					page.Width * 72, page.Height * 72, 5 + 2 * i));
				obj(5 + 2 * i, "<< /Length " + Ansi.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "endstream");
			}
			long xref = pdf.Position;
			StringBuilder table = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
			foreach (long offset in offsets) table.Append(offset.ToString("0000000000") + " 00000 n \n");
			write(table + "trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			pdf.WriteTo(stream);
		}
	}
}

namespace DataDynamics.ActiveReports.Export.Xls
{
	public class XlsExport : DocumentExport
	{
		/// <summary>
		/// None of these options is read by this stub: it always writes a single sheet with one row
		/// per text line, whereas ActiveReports uses them to split pages into sheets, merge cells
		/// and size rows.
		/// </summary>
		public bool AutoRowHeight { get; set; }
		public bool MultiSheet { get; set; }
		public bool RemoveVerticalSpace { get; set; }
		public int Tweak { get; set; }
		public bool UseCellMerging { get; set; }

		/// <summary>Writes a BIFF sheet: one row per text line of the pages, one cell per text,
		/// numbers as NUMBER records and the rest as LABEL records.</summary>
		public override void Export(DataDynamics.ActiveReports.Document.Document document, Stream stream)
		{
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(new ushort[] { 0x0809, 8, 0, 0x10, 0, 0 }.SelectMany());
			ushort row = 0;
			foreach (Page page in document.Pages)
				foreach (string line in page.TextLines())
				{
					string[] cells = line.Split('\t');
					for (ushort column = 0; column < cells.Length; column++)
					{
						double number;
						if (double.TryParse(cells[column], NumberStyles.Number, CultureInfo.CurrentCulture, out number))
						{
							writer.Write(new ushort[] { 0x0203, 14, row, column, 0 }.SelectMany());
							writer.Write(number);
						}
						else
						{
							byte[] text = Ansi.GetBytes(cells[column].Length > 255 ? cells[column].Substring(0, 255) : cells[column]);
							writer.Write(new ushort[] { 0x0204, (ushort)(8 + text.Length), row, column, 0, (ushort)text.Length }.SelectMany());
							writer.Write(text);
						}
					}
					row++;
				}
			writer.Write(new ushort[] { 0x000A, 0 }.SelectMany());
			writer.Flush();
		}
	}

	internal static class UShortArray
	{
		internal static byte[] SelectMany(this ushort[] values)
		{
			byte[] bytes = new byte[values.Length * 2];
			Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
			return bytes;
		}
	}
}

namespace DataDynamics.ActiveReports.Export.Tiff
{
	public class TiffExport : DocumentExport
	{
		/// <summary>
		/// Dither is ignored here: each pixel is thresholded at half brightness, whereas
		/// ActiveReports can dither the image when it is set.
		/// </summary>
		public bool Dither { get; set; }

		/// <summary>Writes a black and white TIFF (uncompressed, 100 dpi), one image per page.</summary>
		public override void Export(DataDynamics.ActiveReports.Document.Document document, Stream stream)
		{
			const int dpi = 100;
			BinaryWriter writer = new BinaryWriter(new MemoryStream());
			writer.Write(new byte[] { 0x49, 0x49, 42, 0 });
			long nextOffset = writer.BaseStream.Position;
			writer.Write(0);
			foreach (Page page in document.Pages)
			{
				int width = (int)(page.Width * dpi), height = (int)(page.Height * dpi), stride = (width + 7) / 8;
				byte[] bits = new byte[stride * height];
				using (Bitmap bitmap = new Bitmap(width, height))
				{
					using (Graphics graphics = Graphics.FromImage(bitmap)) page.Draw(graphics, dpi);
					for (int y = 0; y < height; y++)
						for (int x = 0; x < width; x++)
							if (bitmap.GetPixel(x, y).GetBrightness() < 0.5F) bits[y * stride + x / 8] |= (byte)(0x80 >> (x % 8));
				}
				long strip = writer.BaseStream.Position;
				writer.Write(bits);
				long resolution = writer.BaseStream.Position;
				writer.Write(new int[] { dpi, 1 }.SelectMany());
				long directory = writer.BaseStream.Position;
				writer.BaseStream.Position = nextOffset;
				writer.Write((int)directory);
				writer.BaseStream.Position = directory;
				// Tag, type (3 short, 4 long, 5 rational), count, value: 0 is white (WhiteIsZero).
				int[][] tags = {
					new[] { 256, 4, 1, width }, new[] { 257, 4, 1, height }, new[] { 258, 3, 1, 1 }, new[] { 259, 3, 1, 1 },
					new[] { 262, 3, 1, 0 }, new[] { 273, 4, 1, (int)strip }, new[] { 277, 3, 1, 1 }, new[] { 278, 4, 1, height },
					new[] { 279, 4, 1, bits.Length }, new[] { 282, 5, 1, (int)resolution }, new[] { 283, 5, 1, (int)resolution }, new[] { 296, 3, 1, 2 } };
				writer.Write((short)tags.Length);
				foreach (int[] tag in tags)
				{
					writer.Write((short)tag[0]);
					writer.Write((short)tag[1]);
					writer.Write(tag[2]);
					writer.Write(tag[3]);
				}
				nextOffset = writer.BaseStream.Position;
				writer.Write(0);
			}
			((MemoryStream)writer.BaseStream).WriteTo(stream);
		}
	}

	internal static class IntArray
	{
		internal static byte[] SelectMany(this int[] values)
		{
			byte[] bytes = new byte[values.Length * 4];
			Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
			return bytes;
		}
	}
}
