using System.Data;
using DataDynamics.ActiveReports;
using Orathor.Reports.Generico;

// Written for the gaps the works reports name (FormReporteAcopioNecesidades, FormReporteDesviacionesCostoObra,
// FormReporteEvolucionCertificaciones; no file held them): the preview of the report data set each screen builds,
// a table report (one line per row of the first table, one column per field, titled) with the generic report
// screen's print and exports.
namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra
{
    /// <summary>Lists the first table of its data set: the title and the column names on each page, one line per row.</summary>
    public class rptTablaObra : ActiveReport3
    {
        private readonly PageHeader pageHeader = new PageHeader { Name = "pageHeader", Height = 0.5F };
        private readonly Detail detail = new Detail { Name = "detail", Height = 0.1875F };
        private readonly PageFooter pageFooter = new PageFooter { Name = "pageFooter", Height = 0.25F };
        private readonly Label labelTitulo = new Label { Name = "labelTitulo", Left = 0.1875F, Width = 7F, Height = 0.25F, Style = "text-align: center; font-weight: bold; font-size: 12pt; " };
        private readonly Label labelPagina = new Label { Name = "labelPagina", Left = 5.5F, Width = 1.6875F, Style = "text-align: right; font-size: 8pt; " };

        public rptTablaObra(DataSet ds, string sTitulo)
        {
            pageHeader.Controls.Add(labelTitulo);
            pageFooter.Controls.Add(labelPagina);
            labelTitulo.Text = sTitulo;
            pageFooter.Format += delegate { labelPagina.Text = "Página: " + PageNumber; };
            PrintWidth = 7.1875F;
            DataTable dt = ds.Tables[0];
            DataMember = dt.TableName;
            float fAncho = 7F / System.Math.Max(1, dt.Columns.Count);
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                float fIzquierda = 0.1875F + i * fAncho;
                pageHeader.Controls.Add(new Label { Text = dt.Columns[i].ColumnName, Left = fIzquierda, Top = 0.25F, Width = fAncho, Style = "font-weight: bold; font-size: 8pt; " });
                bool bNumero = dt.Columns[i].DataType == typeof(decimal) || dt.Columns[i].DataType == typeof(double) || dt.Columns[i].DataType == typeof(float);
                detail.Controls.Add(new TextBox { DataField = dt.Columns[i].ColumnName, Left = fIzquierda, Width = fAncho, OutputFormat = bNumero ? "#,##0.00" : null, Style = "font-size: 8pt; " });
            }
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(pageFooter);
        }
    }

    /// <summary>The preview of a works report's data set (see the file comment).</summary>
    public abstract class FormReporteObra : ReporteGenerico
    {
        private static rptTablaObra rptPendiente;
        private readonly rptTablaObra rpt;

        protected FormReporteObra(DataSet ds, string sTitulo)
            : base(Preparar(ds, sTitulo), sTitulo)
        {
            rpt = rptPendiente;
            runReport();
        }

        // The report is built before the base constructor asks for it.
        private static DataSet Preparar(DataSet ds, string sTitulo) { rptPendiente = new rptTablaObra(ds, sTitulo); return ds; }

        protected override void runReport() { rpt.Run(); }

        protected override ActiveReport3 getActiveReport() { return rpt ?? rptPendiente; }
    }

    /// <summary>Acopio de necesidades (FormAcopioNecesidades).</summary>
    public class FormReporteAcopioNecesidades : FormReporteObra
    {
        public FormReporteAcopioNecesidades(DataSet ds, string sTitulo) : base(ds, sTitulo) { }
    }
}

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra
{
    /// <summary>Desviaciones de costos de obra (DesviacionesCostosObraBoundForm).</summary>
    public class FormReporteDesviacionesCostoObra : ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.FormReporteObra
    {
        public FormReporteDesviacionesCostoObra(DataSet ds, string sTitulo) : base(ds, sTitulo) { }
    }
}

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.EvolucionCertificacion
{
    /// <summary>Evolución de las certificaciones (EvolucionCertificacionesBoundForm).</summary>
    public class FormReporteEvolucionCertificaciones : ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.FormReporteObra
    {
        public FormReporteEvolucionCertificaciones(DataSet ds, string sTitulo) : base(ds, sTitulo) { }
    }
}
