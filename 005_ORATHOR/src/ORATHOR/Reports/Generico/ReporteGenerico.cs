/*
 * Shows a report from the ActiveReports library in a viewer window and lets the user export it to
 * a file. A subclass supplies the report through getActiveReport. Each constructor builds the
 * controls first, then binds the optional DataSet and hands the report's Document to the viewer,
 * then translates the control texts. Exporting writes that same Document to a folder under
 * C:/temp, named after the report's DataMember plus the extension of the chosen format. The file
 * is then either opened with its associated program or passed to a mail form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Microsoft.Win32;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Viewer;
using DataDynamics.ActiveReports.Export;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Export.Xls;
using DataDynamics.ActiveReports.Export.Rtf;
using DataDynamics.ActiveReports.Export.Text;
using DataDynamics.ActiveReports.Export.Tiff;
using DataDynamics.ActiveReports.Export.Html;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;

namespace Orathor.Reports.Generico
{
    /// <summary>
    /// Subclasses must implement getActiveReport, which runs inside this class's constructor, so it
    /// executes before the subclass constructor body and cannot rely on fields that body sets.
    /// </summary>
    public abstract class ReporteGenerico : FormKey
    {
        /// <summary>
        /// Stays null when the text-only constructor is used; the report then keeps whatever data
        /// source it was built with.
        /// </summary>
        private DataSet dataSet;
        private ActiveReport3 activeReport;
        private System.ComponentModel.IContainer components;
        private DataDynamics.ActiveReports.Viewer.Viewer viewer;
        private System.Windows.Forms.Button buttonClose;
        private PdfExport pdfExport;
        private XlsExport xlsExport;
        private RtfExport rtfExport;
        private TextExport textExport;
        private TiffExport tiffExport;
        private HtmlExport htmlExport;
        private GroupBox groupBoxExport;
        private RadioButton radioButtonExportXls;
        private RadioButton radioButtonExportPdf;
        private Button buttonExportar;
        private RadioButton radioButtonExportRtf;
        private RadioButton radioButtonExportHtml;
        private RadioButton radioButtonExportTiff;
        private RadioButton radioButtonExportText;
        private CheckBox checkBoxMail;

        // Constructor
        public ReporteGenerico(DataSet dataSet)
        {
            // Must run before construirReporte, because the viewer it dereferences is created
            // here.
            InitializeComponent();
            this.dataSet = dataSet;
            construirReporte();
            Regionalizar.recorrerControles(this, "", DatosUser.Idioma);
        }

        public ReporteGenerico(DataSet dataSet, String text)
        {
            InitializeComponent();
            // Set after InitializeComponent, otherwise the designer's default title "Reporte"
            // would overwrite it.
            Text = text;
            this.dataSet = dataSet;
            construirReporte();
            Regionalizar.recorrerControles(this, "", DatosUser.Idioma);
        }

        public ReporteGenerico(String text)
        {
            InitializeComponent();
            Text = text;
            construirReporte();
            Regionalizar.recorrerControles(this);
        }

        // Datasets y generación del reporte
        private void construirReporte()
        {
            //Inicializo el activeReport
            activeReport = getActiveReport();
            //Se le asigna la licencia
            activeReport.SetLicense("[clave de licencia]");
            // With a null DataSet the data source is left untouched rather than cleared.
            if (dataSet != null) activeReport.DataSource = dataSet;
            //Lo cargo al viewer
            viewer.Document = activeReport.Document;
        }

        void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool Escape()
        {
            Close();
            return true;
        }

        private void buttonExportar_Click(object sender, EventArgs e)
        {
            //directorio donde va a guardar los exportados
            String file = String.Empty; //nombre del archivo de exportacion
            // Written with a forward slash, which Windows takes too: Mono creates the backslash form as one folder named
            // "C:\temp", while it opens the files below it (MONO_IOMAP) as C:/temp/...
            String TempPath = @"C:/temp";
            if (!System.IO.Directory.Exists(TempPath))
                System.IO.Directory.CreateDirectory(TempPath);
            // The folder prefix is 8 characters, so the Substring calls below cannot run out of
            // range. Example: DataMember "Ventas" gives "C:/temp\Ventas", whose last four
            // characters "ntas" are not ".pdf", so the result is "C:/temp\Ventas.pdf".
            file = TempPath + @"\" + this.activeReport.DataMember;
            // The radio buttons share one group box, so only one of these blocks runs; Pdf is
            // checked by default. Whatever extension is added stays in file for the mail and open
            // steps.
            if (this.radioButtonExportPdf.Checked)
            {
                String lastCar = file.Substring(file.Length - 4, 4);
                // Equals is case-sensitive, so "Ventas.PDF" becomes "Ventas.PDF.pdf".
                if (file.Length <= 4 || !lastCar.Equals(".pdf"))
                    file = file + ".pdf";
                this.pdfExport.Export(this.activeReport.Document, file);
            }

            if (this.radioButtonExportXls.Checked)
            {
                String lastCar = file.Substring(file.Length - 4, 4);
                if (file.Length <= 4 || !lastCar.Equals(".xls"))
                    file = file + ".xls";
                this.xlsExport.Export(this.activeReport.Document, file);
            }

            if (this.radioButtonExportRtf.Checked)
            {
                String lastCar = file.Substring(file.Length - 4, 4);
                if (file.Length <= 4 || !lastCar.Equals(".rtf"))
                    file = file + ".rtf";
                this.rtfExport.Export(this.activeReport.Document, file);
            }

            if (this.radioButtonExportText.Checked)
            {
                String lastCar = file.Substring(file.Length - 4, 4);
                if (file.Length <= 4 || !lastCar.Equals(".txt"))
                    file = file + ".txt";
                this.textExport.Export(this.activeReport.Document, file);
            }

            if (this.radioButtonExportTiff.Checked)
            {
                // Tiff and Html extensions have five characters, so five are compared here.
                String lastCar = file.Substring(file.Length - 5, 5);
                if (file.Length <= 5 || !lastCar.Equals(".tiff"))
                    file = file + ".tiff";
                this.tiffExport.Export(this.activeReport.Document, file);
            }

            if (this.radioButtonExportHtml.Checked)
            {
                String lastCar = file.Substring(file.Length - 5, 5);
                if (file.Length <= 5 || !lastCar.Equals(".html"))
                    file = file + ".html";
                this.htmlExport.Export(this.activeReport.Document, file);
            }

            //Envio por email el reporte que se haya seleccionado
            if (checkBoxMail.Checked)
            {
                String cuenta = "[cuenta@dominio]";
                String password = "[password]";
                String smtp = "[servidor smtp]";
                // The form gets the exported file's path and is shown without blocking. In this
                // branch the file is not opened and no confirmation appears.
                SendEMailForm sendEmail = new SendEMailForm(file, smtp, cuenta, password);
                sendEmail.Show();
            }
            // Se abre el archivo para presentarlo
            try
            {
                if (!checkBoxMail.Checked)
                {
                    // The file is opened with the program registered for its extension. Only this
                    // step and its message are inside the try, so an exporter that throws is not
                    // reported by the catch below.
                    System.Diagnostics.Process.Start(file);

                    ZalvovexMessageBox.Show("Archivo exportado al formato indicado: " + file);
                }
            }
            catch (Exception)
            {
                ZalvovexMessageBox.Show("Error en la exportacion del archivo: " + file);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                 components.Dispose();
            }
            // The exporters are created directly in InitializeComponent and never added to
            // components, so they are disposed one by one here.
            if (disposing)
            {
                this.pdfExport.Dispose();
                this.xlsExport.Dispose();
                this.rtfExport.Dispose();
                this.textExport.Dispose();
                this.tiffExport.Dispose();
                this.htmlExport.Dispose();
            }
            base.Dispose(disposing);
        }

        //metodo que genera el proceso del runReport en la clase hija
        protected abstract void runReport();
        //metodo que instancia el report
        protected abstract ActiveReport3 getActiveReport();
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Creates the viewer, the six exporters with their format settings and the export group
        /// box. The text exporter's encoding comes from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporteGenerico));
            this.viewer = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.buttonClose = new System.Windows.Forms.Button();
            this.pdfExport = new DataDynamics.ActiveReports.Export.Pdf.PdfExport();
            this.xlsExport = new DataDynamics.ActiveReports.Export.Xls.XlsExport();
            this.rtfExport = new DataDynamics.ActiveReports.Export.Rtf.RtfExport();
            this.textExport = new DataDynamics.ActiveReports.Export.Text.TextExport();
            this.tiffExport = new DataDynamics.ActiveReports.Export.Tiff.TiffExport();
            this.htmlExport = new DataDynamics.ActiveReports.Export.Html.HtmlExport();
            this.groupBoxExport = new System.Windows.Forms.GroupBox();
            this.checkBoxMail = new System.Windows.Forms.CheckBox();
            this.radioButtonExportHtml = new System.Windows.Forms.RadioButton();
            this.radioButtonExportTiff = new System.Windows.Forms.RadioButton();
            this.radioButtonExportText = new System.Windows.Forms.RadioButton();
            this.radioButtonExportRtf = new System.Windows.Forms.RadioButton();
            this.radioButtonExportXls = new System.Windows.Forms.RadioButton();
            this.radioButtonExportPdf = new System.Windows.Forms.RadioButton();
            this.buttonExportar = new System.Windows.Forms.Button();
            this.groupBoxExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewer
            // 
            this.viewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewer.BackColor = System.Drawing.SystemColors.Control;
            this.viewer.Document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
            this.viewer.Location = new System.Drawing.Point(13, 12);
            this.viewer.Name = "viewer";
            this.viewer.ReportViewer.CurrentPage = 0;
            this.viewer.ReportViewer.MultiplePageCols = 3;
            this.viewer.ReportViewer.MultiplePageRows = 2;
            this.viewer.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.Normal;
            this.viewer.Size = new System.Drawing.Size(888, 527);
            this.viewer.TabIndex = 0;
            this.viewer.TableOfContents.Text = "Table Of Contents";
            this.viewer.TableOfContents.Width = 200;
            this.viewer.TabTitleLength = 35;
            this.viewer.Toolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(799, 560);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(102, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Cerrar [Escape]";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // pdfExport
            // 
            this.pdfExport.Security.Permissions = ((DataDynamics.ActiveReports.Export.Pdf.PdfPermissions)((((((DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowPrint | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowModify) 
            | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowCopy) 
            | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowModifyAnnotations) 
            | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowFillIn) 
            | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowAccessibleReaders) 
            | DataDynamics.ActiveReports.Export.Pdf.PdfPermissions.AllowAssembly));
            // 
            // xlsExport
            // 
            this.xlsExport.AutoRowHeight = true;
            this.xlsExport.MultiSheet = true;
            this.xlsExport.RemoveVerticalSpace = true;
            this.xlsExport.Tweak = 0;
            this.xlsExport.UseCellMerging = true;
            // 
            // rtfExport
            // 
            this.rtfExport.EnableShapes = false;
            // 
            // textExport
            // 
            this.textExport.Encoding = ((System.Text.Encoding)(resources.GetObject("textExport.Encoding")));
            // 
            // tiffExport
            // 
            this.tiffExport.Dither = false;
            // 
            // groupBoxExport
            // 
            this.groupBoxExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxExport.Controls.Add(this.checkBoxMail);
            this.groupBoxExport.Controls.Add(this.radioButtonExportHtml);
            this.groupBoxExport.Controls.Add(this.radioButtonExportTiff);
            this.groupBoxExport.Controls.Add(this.radioButtonExportText);
            this.groupBoxExport.Controls.Add(this.radioButtonExportRtf);
            this.groupBoxExport.Controls.Add(this.radioButtonExportXls);
            this.groupBoxExport.Controls.Add(this.radioButtonExportPdf);
            this.groupBoxExport.Controls.Add(this.buttonExportar);
            this.groupBoxExport.Location = new System.Drawing.Point(40, 545);
            this.groupBoxExport.Name = "groupBoxExport";
            this.groupBoxExport.Size = new System.Drawing.Size(737, 45);
            this.groupBoxExport.TabIndex = 2;
            this.groupBoxExport.TabStop = false;
            this.groupBoxExport.Text = "Formato";
            // 
            // checkBoxMail
            // 
            this.checkBoxMail.AutoSize = true;
            this.checkBoxMail.Location = new System.Drawing.Point(413, 18);
            this.checkBoxMail.Name = "checkBoxMail";
            this.checkBoxMail.Size = new System.Drawing.Size(83, 17);
            this.checkBoxMail.TabIndex = 7;
            this.checkBoxMail.Text = "Enviar email";
            this.checkBoxMail.UseVisualStyleBackColor = true;
            // 
            // radioButtonExportHtml
            // 
            this.radioButtonExportHtml.AutoSize = true;
            this.radioButtonExportHtml.Location = new System.Drawing.Point(323, 18);
            this.radioButtonExportHtml.Name = "radioButtonExportHtml";
            this.radioButtonExportHtml.Size = new System.Drawing.Size(46, 17);
            this.radioButtonExportHtml.TabIndex = 6;
            this.radioButtonExportHtml.Text = "Html";
            this.radioButtonExportHtml.UseVisualStyleBackColor = true;
            // 
            // radioButtonExportTiff
            // 
            this.radioButtonExportTiff.AutoSize = true;
            this.radioButtonExportTiff.Location = new System.Drawing.Point(268, 18);
            this.radioButtonExportTiff.Name = "radioButtonExportTiff";
            this.radioButtonExportTiff.Size = new System.Drawing.Size(40, 17);
            this.radioButtonExportTiff.TabIndex = 5;
            this.radioButtonExportTiff.Text = "Tiff";
            this.radioButtonExportTiff.UseVisualStyleBackColor = true;
            // 
            // radioButtonExportText
            // 
            this.radioButtonExportText.AutoSize = true;
            this.radioButtonExportText.Location = new System.Drawing.Point(205, 18);
            this.radioButtonExportText.Name = "radioButtonExportText";
            this.radioButtonExportText.Size = new System.Drawing.Size(46, 17);
            this.radioButtonExportText.TabIndex = 4;
            this.radioButtonExportText.Text = "Text";
            this.radioButtonExportText.UseVisualStyleBackColor = true;
            // 
            // radioButtonExportRtf
            // 
            this.radioButtonExportRtf.AutoSize = true;
            this.radioButtonExportRtf.Location = new System.Drawing.Point(148, 18);
            this.radioButtonExportRtf.Name = "radioButtonExportRtf";
            this.radioButtonExportRtf.Size = new System.Drawing.Size(39, 17);
            this.radioButtonExportRtf.TabIndex = 3;
            this.radioButtonExportRtf.Text = "Rtf";
            this.radioButtonExportRtf.UseVisualStyleBackColor = true;
            // 
            // radioButtonExportXls
            // 
            this.radioButtonExportXls.AutoSize = true;
            this.radioButtonExportXls.Location = new System.Drawing.Point(88, 18);
            this.radioButtonExportXls.Name = "radioButtonExportXls";
            this.radioButtonExportXls.Size = new System.Drawing.Size(39, 17);
            this.radioButtonExportXls.TabIndex = 2;
            this.radioButtonExportXls.Text = "Xls";
            this.radioButtonExportXls.UseVisualStyleBackColor = true;
            // 
            // radioButtonExportPdf
            // 
            this.radioButtonExportPdf.AutoSize = true;
            this.radioButtonExportPdf.Checked = true;
            this.radioButtonExportPdf.Location = new System.Drawing.Point(26, 18);
            this.radioButtonExportPdf.Name = "radioButtonExportPdf";
            this.radioButtonExportPdf.Size = new System.Drawing.Size(41, 17);
            this.radioButtonExportPdf.TabIndex = 1;
            this.radioButtonExportPdf.TabStop = true;
            this.radioButtonExportPdf.Text = "Pdf";
            this.radioButtonExportPdf.UseVisualStyleBackColor = true;
            // 
            // buttonExportar
            // 
            this.buttonExportar.Location = new System.Drawing.Point(573, 13);
            this.buttonExportar.Name = "buttonExportar";
            this.buttonExportar.Size = new System.Drawing.Size(75, 23);
            this.buttonExportar.TabIndex = 0;
            this.buttonExportar.Text = "Exportar";
            this.buttonExportar.UseVisualStyleBackColor = true;
            this.buttonExportar.Click += new System.EventHandler(this.buttonExportar_Click);
            // 
            // ReporteGenerico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 595);
            this.Controls.Add(this.groupBoxExport);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.viewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReporteGenerico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reporte";
            this.groupBoxExport.ResumeLayout(false);
            this.groupBoxExport.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
