/*
 * Shows a fixed five-row weekly table in a grid and offers two actions on it: a chart wizard and a
 * printable report. On load the grid is bound to a table from Datos(). The first button passes a
 * copy of the grid and a fresh Datos() table to the wizard, and if the step named frmPaso5 reports
 * "OK" it shows the chart control from the step named frmPaso4. The second button exports the grid
 * into a report section, adds a header and footer, and hands the report to Preview. Preview stores
 * the generated pages and a page counter in fields that the PrintPage handler reads to draw one
 * page per call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WelriTor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Report;
using Infragistics.Documents.Report.Section;
using Infragistics.Documents.Report.Text;
using System.Drawing.Printing;
using Infragistics.Documents.Graphics;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid.DocumentExport;
using Infragistics.Win.UltraWinToolbars;

namespace QuameTia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the grid that the next lines
        /// configure.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // Hacemos que las bandas de las UltraGrid sean horizontales
            this.zalvovexWinGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            this.zalvovexWinGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;


        }

        /// <summary>
        /// The wizard gets a new table from Datos(), not the table bound to the grid, so edits made
        /// in the grid do not reach the wizard.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            DataSet data = new DataSet();
            data.Tables.Add(this.Datos());
            frmAsistente frmA = new frmAsistente(zalvovexWinGrid1.CopiaSinDataSet());
            frmA.pDataSet = data;
            frmA.ShowDialog();
            // ShowDialog blocks until the wizard closes, so the steps are looked up by name only
            // after the user has finished.
            frmPaso5 paso5 = frmA.GetStep("frmPaso5") as frmPaso5;

            // Only the exact string "OK" shows the chart; any other value goes to the else branch.
            if (paso5.Finalizar == "OK")
            {
                frmPaso4 paso4 = frmA.GetStep("frmPaso4") as frmPaso4;
                Form frm = new Form();
                // Adding the control to the new form moves it out of its current parent, because a
                // WinForms control has only one parent.
                frm.Controls.Add(paso4.objZalvovexChartTitulo);
                frm.ShowDialog();
            }
            else
            {
                frmA.Close();
            }

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.zalvovexWinGrid1.DataSource = this.Datos();
            this.zalvovexWinGrid1.DataBind();

        }

        /// <summary>
        /// Builds a new, independent table on each call: a string Week column and three Int32
        /// columns, filled with five fixed rows; for example, "Week 3" holds 57, 12 and 83.
        /// </summary>
        private DataTable Datos()
        {
            DataTable dataTable = new System.Data.DataTable();
            dataTable.Columns.Add("Week", typeof(System.String));
            dataTable.Columns.Add("ActiveX", typeof(System.Int32));
            dataTable.Columns.Add("Java", typeof(System.Int32));
            dataTable.Columns.Add("NET", typeof(System.Int32));
            dataTable.Rows.Add(new object[] { "Week 1", 50, 15, 79 });
            dataTable.Rows.Add(new object[] { "Week 2", 45, 17, 72 });
            dataTable.Rows.Add(new object[] { "Week 3", 57, 12, 83 });
            dataTable.Rows.Add(new object[] { "Week 4", 55, 14, 85 });
            dataTable.Rows.Add(new object[] { "Week 5", 31, 19, 70 });       
            return dataTable;
        }

        /// <summary>
        /// Marks every row in the grid's current selection as selected again.
        /// </summary>
        private void zalvovexWinGrid1_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            foreach (UltraGridRow ugr in this.zalvovexWinGrid1.Selected.Rows)
            {
                ugr.Selected = true;
            }
        }

        private void zalvovexWinGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            // Ponemos los Rows Seleccionados 
            foreach (UltraGridRow ugr in this.zalvovexWinGrid1.Selected.Rows)
            {
                ugr.Selected = true;
            }
        }

        /// <summary>
        /// The exporter returns a section that already belongs to a report, and that owning report
        /// is the one previewed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Creamos el Informe
            Report report = new Report();
            // Añadimos las secciones de datos, caebeceras y pies de la pagina
            ISection section = ultraGridDocumentExporter3.Export(this.zalvovexWinGrid1);
            // Añadimos la seccion de cabecera 
            ISectionHeader header = section.AddHeader();
            // A height of 150 leaves room for the title and the four blue lines written below it.
            header.Height = 150;
            IText text = header.AddText(0, 0);
            Style style1 = new Style(new Infragistics.Documents.Graphics.Font("Tahoma", 16), Infragistics.Documents.Graphics.Brushes.Crimson);
            text.AddContent("Desarrollo de Informes", style1);
            text.AddLineBreak();
            Style style3 = new Style(new Infragistics.Documents.Graphics.Font("Tahoma", 10), Infragistics.Documents.Graphics.Brushes.Blue);
            text.AddLineBreak();
            Style style2 = new Style(new Infragistics.Documents.Graphics.Font("Tahoma", 10), Infragistics.Documents.Graphics.Brushes.Blue);
            text.AddContent("Estado :", style2);
            text.AddLineBreak();
            text.AddContent("Usuario : ", style2);
            text.AddLineBreak();
            // The timestamp is fixed when the report is built, not when a page is printed.
            text.AddContent("Fecha de impresion: " + DateTime.Now.ToString(), style2);
            text.AddLineBreak();
            // Añadimos la seccion de pies
            ISectionFooter footer = section.AddFooter();
            // Repeat puts the footer on every generated page.
            footer.Repeat = true;
            footer.Height = 50;
            IText text2 = footer.AddText(0, 0);
            text2.Paddings.All = 10;
            text2.Alignment = new TextAlignment(Alignment.Center, Alignment.Middle);
            // Relative height 100 makes the text box fill the 50-unit footer, so the centered
            // alignment places the text in the middle of the band.
            text2.Height = new RelativeHeight(100);
            text2.Background = new Infragistics.Documents.Report.Background(Infragistics.Documents.Graphics.Brushes.Blue);
            text2.AddContent("Copyright © 1996 - 2008 Contoso Labs All rights reserved.");
            // Obtenemos el Parent report de Informes
            Infragistics.Documents.Report.Report reporte;
            reporte = section.Parent;
            this.Preview(reporte);
        }

        /// <summary>
        /// Wires the page handler, projects the report into pages, and shows the preview modally.
        /// After the dialog closes it detaches both handlers so a later preview does not attach
        /// them twice.
        /// </summary>
        public void Preview(Report Report)
        {
            UltraPrintDocument doc = new UltraPrintDocument();
            doc.PrintPage +=
            new PrintPageEventHandler(ultraPrintDocument1_PrintPage);
            this.uPrvDlg.Document = doc;
            this.uPrvDlg.Printing += new Infragistics.Win.Printing.PrintingEventHandler(this.uPrvDlg_Printing);
            // The pages must exist before the dialog opens, because the preview renders by calling
            // the PrintPage handler, which indexes this collection.
            pages = Report.Generate();
            // Resetting the counter makes the preview start drawing at the first page.
            currentPrintPageNumber = 0;
            this.uPrvDlg.FindForm().WindowState = FormWindowState.Maximized;
            this.uPrvDlg.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.VisualStudio2005;
            this.uPrvDlg.ShowDialog();
            doc.PrintPage -=
            new PrintPageEventHandler(ultraPrintDocument1_PrintPage);
            this.uPrvDlg.Printing -=
            new Infragistics.Win.Printing.PrintingEventHandler(this.uPrvDlg_Printing);
            doc.Dispose();
            doc = null;

        }
        Infragistics.Documents.Report.Projection.IProjectionPageCollection pages;
        /// <summary>
        /// Index of the next page to draw; PrintPage advances it, and Preview and the Printing
        /// handler reset it.
        /// </summary>
        int currentPrintPageNumber;

        /// <summary>
        /// Resets the counter and sets Cancel, so printing requested from the preview dialog is
        /// cancelled.
        /// </summary>
        private void uPrvDlg_Printing(object sender, Infragistics.Win.Printing.PrintingEventArgs e)
        {
            currentPrintPageNumber = 0;
            e.Cancel = true;
        }

        private void ultraPrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Infragistics.Documents.Graphics.Graphics graphics =
                        new Infragistics.Documents.Graphics.Graphics(e.Graphics);
            graphics.SaveState();
            // MarginBounds is in hundredths of an inch, and dividing by 100 and multiplying by 72
            // gives points; for example, a left margin of 100 becomes 72.
            float left = (float)(e.MarginBounds.Left) / 100 * 72;
            float top = (float)(e.MarginBounds.Top) / 100 * 72;
            float width = (float)e.MarginBounds.Width / 100 * 72;
            float height = (float)e.MarginBounds.Height / 100 * 72;
            Infragistics.Documents.Report.Projection.IProjectionPage currentPage =
                                            pages[currentPrintPageNumber];
            // Each axis is scaled separately to fill the margin box, so the aspect ratio is not
            // kept; for example, a 650-hundredths width is 468 points, and for a 612-point page
            // scaleX is about 0.765.
            float scaleX = width / currentPage.Width;
            float scaleY = height / currentPage.Height;
            // The translation is applied before scaling so the offset stays in unscaled points.
            graphics.Translate(left, top);
            graphics.Scale(scaleX, scaleY);
            currentPage.Draw(graphics);
            // Restoring the state keeps each page's transform from adding to the transform of the
            // next page.
            graphics.RestoreState();
            currentPrintPageNumber++;
            // For a report of three pages, the calls draw pages 0, 1 and 2, and then HasMorePages
            // is false and printing ends.
            e.HasMorePages = currentPrintPageNumber < pages.Count;
        }

    }
}
