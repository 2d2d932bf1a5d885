using System;
using System.Data;
using DataDynamics.ActiveReports;
using Orathor.Reports.Generico;

namespace VelvoRia.WinForms.Cartera.Pagos.Pagares
{
    /// <summary>
    /// Listado de documentos de pago de Cuaderno68ConfirmingForm (Cuaderno 68 o Confirming): un grupo por la primera
    /// columna de la tabla (domiciliacion o empresa, con su denominacion en la segunda) y una linea por documento con
    /// las demas columnas.
    /// </summary>
    public class rptDocumentosDomiciliacion : ActiveReport3
    {
        private readonly PageHeader pageHeader = new PageHeader { Name = "pageHeader", Height = 0.5F };
        private readonly GroupHeader groupHeader = new GroupHeader { Name = "groupHeader", Height = 0.4375F };
        private readonly Detail detail = new Detail { Name = "detail", Height = 0.1875F };
        private readonly GroupFooter groupFooter = new GroupFooter { Name = "groupFooter", Height = 0.125F };
        private readonly PageFooter pageFooter = new PageFooter { Name = "pageFooter", Height = 0.25F };
        private readonly Label labelTitulo = new Label { Name = "labelTitulo", Left = 0.1875F, Width = 7F, Height = 0.25F, Style = "text-align: center; font-weight: bold; font-size: 12pt; " };
        private readonly Label labelPagina = new Label { Name = "labelPagina", Left = 5.5F, Width = 1.6875F, Style = "text-align: right; font-size: 8pt; " };
        private string sTitulo = string.Empty;

        public rptDocumentosDomiciliacion()
        {
            pageHeader.Controls.Add(labelTitulo);
            pageFooter.Controls.Add(labelPagina);
            // Set on each page's Format, so the title appears even if it is assigned after
            // construction.
            pageHeader.Format += delegate { labelTitulo.Text = sTitulo; };
            pageFooter.Format += delegate { labelPagina.Text = "Página: " + PageNumber; };
            PrintWidth = 7.1875F;
            // Sections are added in print order: page header, group, detail, group footer, page
            // footer.
            Sections.Add(pageHeader);
            Sections.Add(groupHeader);
            Sections.Add(detail);
            Sections.Add(groupFooter);
            Sections.Add(pageFooter);
        }

        /// <summary>Enlaza la primera tabla del DataSet: cabecera de grupo con las dos primeras columnas, detalle con el resto.</summary>
        public void setDataSet(DataSet ds, string[] aEncabezados)
        {
            DataTable dt = ds.Tables[0];
            DataSource = dt;
            DataMember = dt.TableName;
            // A new group starts each time this column's value changes between consecutive rows.
            groupHeader.DataField = dt.Columns[0].ColumnName;
            groupHeader.Controls.Add(new TextBox { DataField = dt.Columns[0].ColumnName, Left = 0.1875F, Width = 1F, Style = "font-weight: bold; font-size: 9pt; " });
            groupHeader.Controls.Add(new TextBox { DataField = dt.Columns[1].ColumnName, Left = 1.25F, Width = 5.9375F, Style = "font-weight: bold; font-size: 9pt; " });
            // The first two columns go in the group header, and the rest share 7 inches evenly.
            // For example, 8 columns leave 6, each 7/6 ≈ 1.17 wide. The table needs at least three
            // columns, and aEncabezados needs one heading per column from the third on.
            float fAncho = 7F / (dt.Columns.Count - 2);
            for (int i = 2; i < dt.Columns.Count; i++)
            {
                // Starts at the title's left edge, so the last column ends at 0.1875 + 7 = 7.1875,
                // the PrintWidth.
                float fIzquierda = 0.1875F + (i - 2) * fAncho;
                groupHeader.Controls.Add(new Label { Text = aEncabezados[i - 2], Left = fIzquierda, Top = 0.25F, Width = fAncho, Style = "font-weight: bold; font-size: 8pt; " });
                detail.Controls.Add(new TextBox { DataField = dt.Columns[i].ColumnName, Left = fIzquierda, Width = fAncho, Style = "font-size: 8pt; " });
            }
        }

        public void setTitulo(string sTitulo) { this.sTitulo = sTitulo; }
    }

    /// <summary>Documentos domiciliados en las remesas de la lista que aun no se han generado.</summary>
    public class FormDocDomiciliadosSinGenerar : ReporteGenerico
    {
        rptDocumentosDomiciliacion rpt = new rptDocumentosDomiciliacion();

        public FormDocDomiciliadosSinGenerar(DataSet ds, string sTitulo, string sTipo) : base(ds, sTitulo + " - " + sTipo)
        {
            // Six headings, so the table must have eight columns: group key, denomination and six
            // detail columns.
            rpt.setDataSet(ds, new string[] { "Proveedor", "Factura", "Fecha factura", "Recibo", "Vencimiento", "Importe" });
            rpt.setTitulo(Text);
            // Run only after the data and title are set, since the layout depends on the table's
            // columns.
            runReport();
        }

        protected override ActiveReport3 getActiveReport() { return rpt; }

        protected override void runReport() { rpt.Run(); }
    }

    /// <summary>Documentos de la empresa pendientes de domiciliar en el rango de fechas.</summary>
    public class FormDocPendientesDeDomiciliar : ReporteGenerico
    {
        rptDocumentosDomiciliacion rpt = new rptDocumentosDomiciliacion();

        public FormDocPendientesDeDomiciliar(DataSet ds, string sTitulo, string sTipo) : base(ds, sTitulo + " - " + sTipo)
        {
            // Five headings, so this table must have seven columns.
            rpt.setDataSet(ds, new string[] { "Proveedor", "Factura", "Fecha factura", "Vencimiento", "Importe" });
            rpt.setTitulo(Text);
            runReport();
        }

        protected override ActiveReport3 getActiveReport() { return rpt; }

        protected override void runReport() { rpt.Run(); }
    }
}
