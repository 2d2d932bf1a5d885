// Stand-in for Aspose.Words' mail merge: fills the MERGEFIELD fields of a .docx (simple fields and
// begin/separate/end fields) from a DataTable, repeats the regions marked by TableStart:Name and
// TableEnd:Name once per row of the DataSet's table of that name (a table row region, or the
// paragraphs between the two marks), and asks the MergeImageField handler for Image:Name fields.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace Aspose.Words.Reporting
{
	public class MergeImageFieldEventArgs : EventArgs
	{
		public string FieldName { get; internal set; }
		public object FieldValue { get; internal set; }
		public Image Image { get; set; }
		public Stream ImageStream { get; set; }
	}

	public delegate void MergeImageFieldEventHandler(object sender, MergeImageFieldEventArgs e);

	public class MailMerge
	{
		/// <summary>
		/// Only the field name is taken from the instruction. Format switches such as \@ and \# are
		/// ignored, and Rellenar writes the value through Convert.ToString, whereas Aspose formats
		/// the result by those switches.
		/// </summary>
		private static readonly Regex objRegexCampo = new Regex(@"^\s*MERGEFIELD\s+(""[^""]+""|\S+)", RegexOptions.IgnoreCase);
		private readonly Document objDocumento;

		internal MailMerge(Document document)
		{
			objDocumento = document;
		}

		public event MergeImageFieldEventHandler MergeImageField;

		/// <summary>A merge field of the document: its name and the runs it is written with.</summary>
		private class Campo
		{
			public string Nombre;
			public OpenXmlElement Primero;
			public List<OpenXmlElement> Elementos = new List<OpenXmlElement>();
		}

		private static List<Campo> Campos(OpenXmlElement raiz)
		{
			List<Campo> campos = new List<Campo>();
			foreach (W.SimpleField sf in raiz.Descendants<W.SimpleField>().ToList())
			{
				Match m = objRegexCampo.Match(sf.Instruction?.Value ?? "");
				if (m.Success) campos.Add(new Campo { Nombre = m.Groups[1].Value.Trim('"'), Primero = sf, Elementos = { sf } });
			}
			Campo actual = null;
			string instruccion = null;
			int nivel = 0;
			foreach (W.Run r in raiz.Descendants<W.Run>().ToList())
			{
				W.FieldChar fc = r.GetFirstChild<W.FieldChar>();
				if (fc != null && fc.FieldCharType?.Value == W.FieldCharValues.Begin)
				{
					nivel++;
					if (nivel == 1) { actual = new Campo { Primero = r }; instruccion = ""; }
				}
				if (actual != null && nivel >= 1) actual.Elementos.Add(r);
				if (actual != null && nivel == 1) foreach (W.FieldCode fcode in r.Elements<W.FieldCode>()) instruccion += fcode.Text;
				if (fc != null && fc.FieldCharType?.Value == W.FieldCharValues.End)
				{
					nivel--;
					if (nivel == 0 && actual != null)
					{
						Match m = objRegexCampo.Match(instruccion);
						if (m.Success) { actual.Nombre = m.Groups[1].Value.Trim('"'); campos.Add(actual); }
						actual = null;
					}
				}
			}
			return campos;
		}

		/// <summary>Puts the text (or the image) in place of the field.</summary>
		private void Sustituir(Campo campo, string texto, Image imagen)
		{
			W.RunProperties formato = campo.Elementos.OfType<W.Run>().Select(r => r.RunProperties).FirstOrDefault(p => p != null)
				?? campo.Primero.Descendants<W.RunProperties>().FirstOrDefault();
			W.Run nuevo = new W.Run();
			if (formato != null) nuevo.AppendChild(formato.CloneNode(true));
			if (imagen != null) nuevo.AppendChild(Dibujo(imagen));
			else
			{
				string[] lineas = (texto ?? "").Replace("\r", "").Split('\n');
				for (int i = 0; i < lineas.Length; i++)
				{
					if (i > 0) nuevo.AppendChild(new W.Break());
					nuevo.AppendChild(new W.Text(lineas[i]) { Space = SpaceProcessingModeValues.Preserve });
				}
			}
			campo.Primero.InsertBeforeSelf(nuevo);
			foreach (OpenXmlElement e in campo.Elementos) e.Remove();
		}

		private void Quitar(Campo campo)
		{
			foreach (OpenXmlElement e in campo.Elementos) e.Remove();
		}

		/// <summary>Fills the fields found under raiz whose names are columns of the row.</summary>
		private void Rellenar(OpenXmlElement raiz, DataRow fila)
		{
			DataColumnCollection columnas = fila.Table.Columns;
			foreach (Campo campo in Campos(raiz))
			{
				string nombre = campo.Nombre;
				if (nombre.StartsWith("Image:", StringComparison.OrdinalIgnoreCase))
				{
					string columna = nombre.Substring(6);
					MergeImageFieldEventArgs e = new MergeImageFieldEventArgs { FieldName = columna, FieldValue = columnas.Contains(columna) ? fila[columna] : null };
					if (e.FieldValue is byte[]) e.ImageStream = new MemoryStream((byte[])e.FieldValue);
					MergeImageField?.Invoke(this, e);
					Image imagen = e.Image ?? (e.ImageStream != null ? Image.FromStream(e.ImageStream) : null);
					if (imagen != null || columnas.Contains(columna)) Sustituir(campo, "", imagen);
				}
				else if (columnas.Contains(nombre))
				{
					object valor = fila[nombre];
					Sustituir(campo, valor == null || valor == DBNull.Value ? "" : Convert.ToString(valor), null);
				}
			}
		}

		/// <summary>Fills the document's fields from the table; with several rows the body repeats once per row.</summary>
		public void Execute(DataTable table)
		{
			if (table.Rows.Count == 0) return;
			W.Body body = objDocumento.Body;
			List<OpenXmlElement> original = body.ChildElements.Where(e => !(e is W.SectionProperties)).Select(e => e.CloneNode(true)).ToList();
			W.SectionProperties propiedades = body.Elements<W.SectionProperties>().LastOrDefault();
			foreach (OpenXmlPartRootElement raiz in objDocumento.Roots) Rellenar(raiz, table.Rows[0]);
			for (int i = 1; i < table.Rows.Count; i++)
			{
				W.Paragraph salto = new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page }));
				List<OpenXmlElement> copia = new List<OpenXmlElement> { salto };
				copia.AddRange(original.Select(e => e.CloneNode(true)));
				foreach (OpenXmlElement e in copia)
				{
					if (propiedades != null) body.InsertBefore(e, propiedades); else body.AppendChild(e);
					Rellenar(e, table.Rows[i]);
				}
			}
		}

		public void Execute(string[] fieldNames, object[] values)
		{
			DataTable table = new DataTable();
			foreach (string n in fieldNames) table.Columns.Add(n, typeof(object));
			table.Rows.Add(values);
			Execute(table);
		}

		public void ExecuteWithRegions(DataSet dataSet)
		{
			foreach (DataTable table in dataSet.Tables) ExecuteWithRegions(table);
		}

		/// <summary>Repeats every region named after the table once per row, filled from that row.</summary>
		public void ExecuteWithRegions(DataTable table)
		{
			foreach (OpenXmlPartRootElement raiz in objDocumento.Roots)
			{
				while (true)
				{
					List<Campo> campos = Campos(raiz);
					Campo inicio = campos.FirstOrDefault(c => string.Equals(c.Nombre, "TableStart:" + table.TableName, StringComparison.OrdinalIgnoreCase));
					if (inicio == null) break;
					Campo fin = campos.Skip(campos.IndexOf(inicio)).FirstOrDefault(c => string.Equals(c.Nombre, "TableEnd:" + table.TableName, StringComparison.OrdinalIgnoreCase));
					List<OpenXmlElement> region = Region(inicio, fin);
					// A TableStart with no matching TableEnd, or a pair not held in one table or
					// one run of sibling blocks, is removed silently and the search moves to the
					// next one. Aspose instead throws for a badly formed region.
					if (region == null) { Quitar(inicio); if (fin != null) Quitar(fin); continue; }
					OpenXmlElement ultimo = region[region.Count - 1];
					foreach (DataRow fila in table.Rows)
					{
						foreach (OpenXmlElement e in region)
						{
							OpenXmlElement copia = e.CloneNode(true);
							foreach (Campo marca in Campos(copia).Where(c => c.Nombre.StartsWith("TableStart:", StringComparison.OrdinalIgnoreCase) || c.Nombre.StartsWith("TableEnd:", StringComparison.OrdinalIgnoreCase)).ToList())
								if (marca.Nombre.EndsWith(":" + table.TableName, StringComparison.OrdinalIgnoreCase)) Quitar(marca);
							Rellenar(copia, fila);
							region[0].InsertBeforeSelf(copia);
						}
					}
					foreach (OpenXmlElement e in region) e.Remove();
				}
			}
		}

		/// <summary>The elements repeated for each row: the table rows from start to end, or the blocks from start to end.</summary>
		private static List<OpenXmlElement> Region(Campo inicio, Campo fin)
		{
			if (fin == null) return null;
			W.TableRow filaInicio = inicio.Primero.Ancestors<W.TableRow>().FirstOrDefault();
			W.TableRow filaFin = fin.Primero.Ancestors<W.TableRow>().FirstOrDefault();
			OpenXmlElement a, b;
			if (filaInicio != null && filaFin != null && filaInicio.Parent == filaFin.Parent) { a = filaInicio; b = filaFin; }
			else
			{
				a = inicio.Primero.Ancestors<W.Paragraph>().FirstOrDefault();
				b = fin.Primero.Ancestors<W.Paragraph>().FirstOrDefault();
				if (a == null || b == null) return null;
				while (a.Parent != null && b.Parent != null && a.Parent != b.Parent)
				{
					if (a.Ancestors().Contains(b.Parent)) a = a.Parent; else b = b.Parent;
				}
				if (a.Parent == null || a.Parent != b.Parent) return null;
			}
			List<OpenXmlElement> region = new List<OpenXmlElement>();
			for (OpenXmlElement e = a; e != null; e = e.NextSibling())
			{
				region.Add(e);
				if (e == b) return region;
			}
			return null;
		}

		/// <summary>Removes the merge fields left unfilled.</summary>
		public void DeleteFields()
		{
			foreach (OpenXmlPartRootElement raiz in objDocumento.Roots)
				foreach (Campo campo in Campos(raiz)) Quitar(campo);
		}

		/// <summary>An inline picture of the image, at its size at 96 dpi.</summary>
		private OpenXmlElement Dibujo(Image imagen)
		{
			ImagePart parte = objDocumento.MainPart.AddImagePart(ImagePartType.Png);
			using (MemoryStream ms = new MemoryStream())
			{
				imagen.Save(ms, ImageFormat.Png);
				ms.Position = 0;
				parte.FeedData(ms);
			}
			string id = objDocumento.MainPart.GetIdOfPart(parte);
			long cx = imagen.Width * 9525L, cy = imagen.Height * 9525L;
			uint n = (uint)objDocumento.MainPart.ImageParts.Count();
			return new W.Drawing(new DW.Inline(
				new DW.Extent { Cx = cx, Cy = cy },
				new DW.DocProperties { Id = n, Name = "Image" + n },
				new A.Graphic(new A.GraphicData(
					new PIC.Picture(
						new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = n, Name = "Image" + n }, new PIC.NonVisualPictureDrawingProperties()),
						new PIC.BlipFill(new A.Blip { Embed = id }, new A.Stretch(new A.FillRectangle())),
						new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = cx, Cy = cy }), new A.PresetGeometry { Preset = A.ShapeTypeValues.Rectangle })))
				{ Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
			{ DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U });
		}
	}
}
