// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport, written from the callers: the exporter writes the
// grid's visible columns (headers, then each row followed by its child rows one column further right) to a
// real spreadsheet through DocumentFormat.OpenXml, raising CellExporting for every value first.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class CellExportingEventArgs : CancelEventArgs
    {
        internal CellExportingEventArgs(UltraGridRow row, UltraGridColumn column, object value, int rowIndex, int columnIndex)
        { GridRow = row; GridColumn = column; Value = value; CurrentRowIndex = rowIndex; CurrentColumnIndex = columnIndex; }
        public UltraGridRow GridRow { get; }
        public UltraGridColumn GridColumn { get; }
        public object Value { get; set; }
        public int CurrentRowIndex { get; }
        public int CurrentColumnIndex { get; }
    }
    public delegate void CellExportingEventHandler(object sender, CellExportingEventArgs e);

    /// <summary>Writes a grid to an .xlsx workbook (whatever the file name's extension).</summary>
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) { container?.Add(this); }
        public event CellExportingEventHandler CellExporting;

        /// <summary>Writes the grid's rows (and their child bands, indented) into a worksheet of an Infragistics.Excel workbook: a line of captions per band, then a line per row.</summary>
        public void Export(UltraGrid grid, Infragistics.Excel.Worksheet worksheet)
        {
            int rowNumber = 0;
            void Band(RowsCollection rows, int level)
            {
                if (rows.Count == 0) return;
                List<UltraGridColumn> columns = Visible(rows.Band);
                for (int c = 0; c < columns.Count; c++) worksheet.Rows[rowNumber].Cells[level + c].Value = columns[c].Header.Caption;
                rowNumber++;
                foreach (var row in rows)
                {
                    for (int c = 0; c < columns.Count; c++)
                    {
                        var e = new CellExportingEventArgs(row, columns[c], row.Cells[columns[c]].Value, rowNumber, level + c);
                        CellExporting?.Invoke(this, e);
                        if (!e.Cancel) worksheet.Rows[rowNumber].Cells[level + c].Value = e.Value is DBNull ? null : e.Value;
                    }
                    rowNumber++;
                    foreach (var child in row.ChildBands) if (!child.Band.Hidden) Band(child.Rows, level + 1);
                }
            }
            Band(grid.Rows, 0);
        }

        public void Export(UltraGrid grid, string fileName)
        {
            using (var document = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart book = document.AddWorkbookPart(); book.Workbook = new Workbook();
                var styles = book.AddNewPart<WorkbookStylesPart>();
                styles.Stylesheet = new Stylesheet(new Fonts(new Font(), new Font(new Bold())), new Fills(new Fill()), new Borders(new Border()),
                    new CellFormats(new CellFormat(), new CellFormat { NumberFormatId = 14, ApplyNumberFormat = true }, new CellFormat { FontId = 1, ApplyFont = true }));
                var sheetPart = book.AddNewPart<WorksheetPart>(); var data = new SheetData(); sheetPart.Worksheet = new Worksheet(data);
                int rowNumber = 0;
                void Line(int offset, IEnumerable<Cell> cells) { var line = new Row { RowIndex = (uint)++rowNumber }; int column = offset; foreach (var cell in cells) { cell.CellReference = Reference(column++, rowNumber); line.Append(cell); } data.Append(line); }
                void Band(RowsCollection rows, int level)
                {
                    if (rows.Count == 0) return;
                    List<UltraGridColumn> columns = Visible(rows.Band);
                    Line(level, columns.ConvertAll(c => Text(c.Header.Caption, 2)));
                    foreach (var row in rows)
                    {
                        var cells = new List<Cell>();
                        foreach (var column in columns)
                        {
                            var e = new CellExportingEventArgs(row, column, row.Cells[column].Value, rowNumber, cells.Count + level);
                            CellExporting?.Invoke(this, e);
                            cells.Add(e.Cancel ? new Cell() : Value(e.Value, column));
                        }
                        Line(level, cells);
                        foreach (var child in row.ChildBands) if (!child.Band.Hidden) Band(child.Rows, level + 1);
                    }
                }
                Band(grid.Rows, 0);
                book.Workbook.AppendChild(new Sheets(new Sheet { Id = book.GetIdOfPart(sheetPart), SheetId = 1, Name = "Hoja1" }));
            }
        }
        static List<UltraGridColumn> Visible(UltraGridBand band)
        {
            var columns = new List<UltraGridColumn>(band.Columns).FindAll(c => !c.Hidden);
            columns.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            return columns;
        }
        static string Reference(int column, int row) { string letters = ""; for (int n = column + 1; n > 0; n = (n - 1) / 26) letters = (char)('A' + (n - 1) % 26) + letters; return letters + row; }
        static Cell Text(string text, uint style) => new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(text ?? "")), StyleIndex = style };
        static Cell Value(object value, UltraGridColumn column)
        {
            switch (value)
            {
                case null: case DBNull _: return new Cell();
                case DateTime date: return new Cell { CellValue = new CellValue(date.ToOADate().ToString(System.Globalization.CultureInfo.InvariantCulture)), StyleIndex = 1 };
                case bool flag: return new Cell { CellValue = new CellValue(flag ? "1" : "0"), DataType = CellValues.Boolean };
                case byte _: case short _: case int _: case long _: case float _: case double _: case decimal _:
                    return column.ValueList == null ? new Cell { CellValue = new CellValue(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)) } : Text(column.Display(value), 0);
                default: return Text(column.Display(value), 0);
            }
        }
    }
}

namespace Infragistics.Win.Printing
{
    /// <summary>Print preview dialog.</summary>
    public partial class UltraPrintPreviewDialog : System.Windows.Forms.PrintPreviewDialog
    {
        public UltraPrintPreviewDialog() { }
        public UltraPrintPreviewDialog(IContainer container) { container?.Add(this); }
    }
}
