/*
 * Exports every table of a DataSet to a new Excel workbook, with one worksheet per table named
 * after that table, then saves it as an .xls file in the temp folder and asks the shell to open
 * it. Row 0 of each sheet holds the column names in a header style, and data rows follow from row
 * 1 in DataTable order. Columns 2 to 4 get right alignment and a two-decimal, thousands-separated
 * format in both header and data cells. Any failure surfaces as an exception with the fixed
 * message ARCHIVO_ABIERTO.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Excel;
using System.Drawing;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;


namespace VelvoRia.WinForms.ModuloContabilidad.GestionVsContabilidad
{
    public class WorkbookEngine
    {
        /// <summary>
        /// The method is static and keeps no state between calls; a null ds fails inside the try
        /// and so also ends as the ARCHIVO_ABIERTO exception.
        /// </summary>
        public static void CreateWorkbook(System.Data.DataSet ds)
        {
            try
            {
                Workbook book = new Workbook();

                foreach (DataTable table in ds.Tables)
                {
                    // Add a new worksheet
                    Worksheet sheet1 = book.Worksheets.Add(table.TableName);
                    ((Worksheet)sheet1).DisplayOptions.PanesAreFrozen = false;
                    // Widths are set for the first nine worksheet columns whatever the table's
                    // column count; columns 1 and 8 get the widest values.
                    sheet1.Columns[0].Width = 4000;
                    sheet1.Columns[1].Width = 12500;
                    sheet1.Columns[2].Width = 4000;
                    sheet1.Columns[3].Width = 4000;
                    sheet1.Columns[4].Width = 4000;
                    sheet1.Columns[5].Width = 2000;
                    sheet1.Columns[6].Width = 2000;
                    sheet1.Columns[7].Width = 2500;
                    sheet1.Columns[8].Width = 12000;

                    for (int i = 0; i < table.Columns.Count; i++)
                    {   //for headers
                        sheet1.Rows[0].Cells[i].CellFormat.FillPattern = FillPatternStyle.Solid;
                        sheet1.Rows[0].Cells[i].CellFormat.FillPatternForegroundColor = System.Drawing.Color.DarkBlue;
                        sheet1.Rows[0].Cells[i].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                        sheet1.Rows[0].Cells[i].CellFormat.Font.Color = Color.Yellow;
                        sheet1.Rows[0].Cells[i].CellFormat.Font.Name = "Courier New";
                        sheet1.Rows[0].Cells[i].Value = table.Columns[i].ColumnName;
                        // The range check picks exactly indices 2, 3 and 4; for a 6-column table,
                        // columns 0, 1 and 5 keep the default format.
                        if (i >= 2 && i < 5)
                        {
                            sheet1.Rows[0].Cells[i].CellFormat.Alignment = HorizontalCellAlignment.Right;
                            sheet1.Rows[0].Cells[i].CellFormat.FormatString = "#,##0.00";
                        }
                    }
                    // Populate it a bit
                    int j = 1;
                    foreach (DataRow row in table.Rows)
                    {   // for rows
                        // j starts at 1 and is post-incremented, so the first DataRow lands in
                        // worksheet row 1 under the header, the second in row 2, and so on.
                        WorksheetRow sheetRow = sheet1.Rows[j++];
                        for (int x = 0; x < row.ItemArray.Length; x++)
                        {   // for columns
                            sheetRow.Cells[x].CellFormat.ShrinkToFit = ExcelDefaultableBoolean.False;
                            sheetRow.Cells[x].CellFormat.Font.Name = "Courier New";
                            if (x >= 2 && x < 5)
                            {
                                sheetRow.Cells[x].CellFormat.Alignment = HorizontalCellAlignment.Right;
                                sheetRow.Cells[x].CellFormat.FormatString = "#,##0.00";
                            }
                            // The raw object from ItemArray is stored, so the FormatString only
                            // affects cells whose value Excel treats as a number.
                            sheetRow.Cells[x].Value = row.ItemArray[x];
                        }
                    }
                }
                // Save it
                string ruta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".xls");
                // A new Guid per call gives each export its own file name, so repeated exports
                // never overwrite one another.
                book.Save(ruta);

                // Open it in Excel
                System.Diagnostics.Process.Start(ruta);
            }
            catch
            {
                // The caught exception is dropped, so the caller sees only this message, whether
                // building, saving or launching failed.
                throw new System.Exception("ARCHIVO_ABIERTO");
            }
        }

    }
}
