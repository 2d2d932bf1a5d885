// Stand-in for Infragistics.Excel: a workbook of worksheets of rows of cells held in memory,
// loaded from and saved to the .xlsx format through DocumentFormat.OpenXml (either format is
// written as .xlsx). Cell formats are kept on the cells; the saved file carries the values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Infragistics.Excel
{
    public enum WorkbookFormat { Excel97To2003, Excel2007 }
    public enum WorkbookPaletteMode { CustomPalette, StandardPalette }
    public enum FillPatternStyle { Default, None, Solid }
    public enum ExcelDefaultableBoolean { Default, True, False }
    public enum HorizontalCellAlignment { Default, General, Left, Center, Right, Fill, Justify, Distributed, CenterAcrossSelection }

    public class Workbook
    {
        private readonly WorksheetCollection worksheets = new WorksheetCollection();

        public Workbook() : this(WorkbookFormat.Excel2007, WorkbookPaletteMode.StandardPalette) { }
        /// <summary>
        /// The palette mode is ignored, unlike the library, which keeps it with the workbook; the
        /// format is only recorded, and a loaded workbook always reports Excel2007.
        /// </summary>
        public Workbook(WorkbookFormat format, WorkbookPaletteMode paletteMode) { CurrentFormat = format; }

        public WorkbookFormat CurrentFormat { get; private set; }
        public WorksheetCollection Worksheets { get { return worksheets; } }

        /// <summary>
        /// verifyExcel2007Xml is ignored and only Open XML packages can be read, since
        /// SpreadsheetDocument.Open fails on anything else, whereas the library also loads the
        /// binary .xls format.
        /// </summary>
        public static Workbook Load(string fileName, bool verifyExcel2007Xml)
        {
            using (FileStream stream = File.OpenRead(fileName)) { return Load(stream); }
        }

        public static Workbook Load(Stream stream)
        {
            Workbook book = new Workbook();
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(stream, false))
            {
                WorkbookPart part = document.WorkbookPart;
                X.SharedStringTable strings = part.SharedStringTablePart == null ? null : part.SharedStringTablePart.SharedStringTable;
                foreach (X.Sheet sheet in part.Workbook.Sheets.Elements<X.Sheet>())
                {
                    Worksheet ws = book.Worksheets.Add(sheet.Name);
                    WorksheetPart sheetPart = (WorksheetPart)part.GetPartById(sheet.Id);
                    foreach (X.Cell cell in sheetPart.Worksheet.Descendants<X.Cell>())
                    {
                        int row, column;
                        Referencia(cell.CellReference, out row, out column);
                        // Only cell values are read back; fonts, fills, number formats and column
                        // widths in the file are dropped, unlike the library's Load.
                        ws.Rows[row].Cells[column].Value = Valor(cell, strings);
                    }
                }
            }
            return book;
        }

        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName)) { Save(stream); }
        }

        public void Save(Stream stream)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(stream, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart part = document.AddWorkbookPart();
                part.Workbook = new X.Workbook();
                X.Sheets sheets = part.Workbook.AppendChild(new X.Sheets());
                uint id = 1;
                foreach (Worksheet ws in worksheets)
                {
                    WorksheetPart sheetPart = part.AddNewPart<WorksheetPart>();
                    X.SheetData data = new X.SheetData();
                    foreach (WorksheetRow row in ws.Rows)
                    {
                        X.Row xRow = new X.Row { RowIndex = (uint)row.Index + 1 };
                        foreach (WorksheetCell cell in row.Cells)
                        {
                            if (cell.Value == null) continue;
                            X.Cell xCell = new X.Cell { CellReference = Columna(cell.ColumnIndex) + (row.Index + 1) };
                            // Dates and booleans become inline text here, so Excel shows them as
                            // strings; the library writes a date as a serial number and a boolean
                            // as a boolean cell.
                            if (cell.Value is string || cell.Value is DateTime || cell.Value is bool)
                            {
                                xCell.DataType = X.CellValues.InlineString;
                                xCell.InlineString = new X.InlineString(new X.Text(Convert.ToString(cell.Value, CultureInfo.InvariantCulture)));
                            }
                            else
                            {
                                xCell.CellValue = new X.CellValue(Convert.ToString(cell.Value, CultureInfo.InvariantCulture));
                            }
                            xRow.AppendChild(xCell);
                        }
                        data.AppendChild(xRow);
                    }
                    sheetPart.Worksheet = new X.Worksheet(data);
                    sheets.AppendChild(new X.Sheet { Id = part.GetIdOfPart(sheetPart), SheetId = id++, Name = ws.Name });
                }
            }
        }

        private static object Valor(X.Cell cell, X.SharedStringTable strings)
        {
            string text = cell.CellValue != null ? cell.CellValue.Text : (cell.InlineString != null ? cell.InlineString.InnerText : null);
            if (text == null) return null;
            if (cell.DataType == null) return double.Parse(text, CultureInfo.InvariantCulture);
            if (cell.DataType.Value == X.CellValues.SharedString) return strings.ElementAt(int.Parse(text)).InnerText;
            if (cell.DataType.Value == X.CellValues.Boolean) return text == "1";
            if (cell.DataType.Value == X.CellValues.Number) return double.Parse(text, CultureInfo.InvariantCulture);
            return text;
        }

        private static void Referencia(string reference, out int row, out int column)
        {
            column = 0;
            int i = 0;
            for (; i < reference.Length && char.IsLetter(reference[i]); i++) column = column * 26 + (char.ToUpperInvariant(reference[i]) - 'A' + 1);
            column -= 1;
            row = int.Parse(reference.Substring(i)) - 1;
        }

        private static string Columna(int index)
        {
            string name = string.Empty;
            for (index++; index > 0; index = (index - 1) / 26) name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> items = new List<Worksheet>();

        public Worksheet Add(string name) { Worksheet ws = new Worksheet(name); items.Add(ws); return ws; }
        public Worksheet this[int index] { get { return items[index]; } }
        public Worksheet this[string name] { get { return items.First(w => w.Name == name); } }
        public int Count { get { return items.Count; } }
        public IEnumerator<Worksheet> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
            Rows = new WorksheetRowCollection();
            Columns = new WorksheetColumnCollection();
            DisplayOptions = new WorksheetDisplayOptions();
        }

        public string Name { get; set; }
        public WorksheetRowCollection Rows { get; private set; }
        public WorksheetColumnCollection Columns { get; private set; }
        public WorksheetDisplayOptions DisplayOptions { get; private set; }
    }

    /// <summary>The columns given a width so far; reading a column by index creates it.</summary>
    public class WorksheetColumnCollection
    {
        private readonly SortedDictionary<int, WorksheetColumn> columns = new SortedDictionary<int, WorksheetColumn>();

        public WorksheetColumn this[int index]
        {
            get
            {
                WorksheetColumn column;
                if (!columns.TryGetValue(index, out column)) { column = new WorksheetColumn(index); columns.Add(index, column); }
                return column;
            }
        }
    }

    /// <summary>
    /// Width here, like PanesAreFrozen on the display options, is kept in memory only: Save writes
    /// neither, while the library saves both into the sheet.
    /// </summary>
    public class WorksheetColumn
    {
        internal WorksheetColumn(int index) { Index = index; }

        public int Index { get; private set; }
        /// <summary>In 1/256ths of a character, as Excel counts column widths.</summary>
        public int Width { get; set; }
    }

    public class WorksheetDisplayOptions
    {
        public bool PanesAreFrozen { get; set; }
    }

    /// <summary>The rows used so far, in order; reading a row by index creates it.</summary>
    public class WorksheetRowCollection : IEnumerable<WorksheetRow>
    {
        private readonly SortedDictionary<int, WorksheetRow> rows = new SortedDictionary<int, WorksheetRow>();

        public WorksheetRow this[int index]
        {
            get
            {
                WorksheetRow row;
                if (!rows.TryGetValue(index, out row)) { row = new WorksheetRow(index); rows.Add(index, row); }
                return row;
            }
        }

        public IEnumerator<WorksheetRow> GetEnumerator() { return rows.Values.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class WorksheetRow
    {
        internal WorksheetRow(int index) { Index = index; Cells = new WorksheetCellCollection(index); }

        public int Index { get; private set; }
        public WorksheetCellCollection Cells { get; private set; }
    }

    /// <summary>The cells of a row used so far, in order; reading a cell by index creates it.</summary>
    public class WorksheetCellCollection : IEnumerable<WorksheetCell>
    {
        private readonly int rowIndex;
        private readonly SortedDictionary<int, WorksheetCell> cells = new SortedDictionary<int, WorksheetCell>();

        internal WorksheetCellCollection(int rowIndex) { this.rowIndex = rowIndex; }

        public WorksheetCell this[int index]
        {
            get
            {
                WorksheetCell cell;
                if (!cells.TryGetValue(index, out cell)) { cell = new WorksheetCell(rowIndex, index); cells.Add(index, cell); }
                return cell;
            }
        }

        public IEnumerator<WorksheetCell> GetEnumerator() { return cells.Values.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class WorksheetCell
    {
        internal WorksheetCell(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
            CellFormat = new WorksheetCellFormat();
        }

        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
        public object Value { get; set; }
        public WorksheetCellFormat CellFormat { get; private set; }
    }

    public class WorksheetCellFormat
    {
        public WorksheetCellFormat() { Font = new WorkbookFont(); }

        public FillPatternStyle FillPattern { get; set; }
        public Color FillPatternForegroundColor { get; set; }
        public ExcelDefaultableBoolean ShrinkToFit { get; set; }
        public HorizontalCellAlignment Alignment { get; set; }
        public string FormatString { get; set; }
        public WorkbookFont Font { get; private set; }
    }

    public class WorkbookFont
    {
        public ExcelDefaultableBoolean Bold { get; set; }
        public Color Color { get; set; }
        public string Name { get; set; }
    }
}
