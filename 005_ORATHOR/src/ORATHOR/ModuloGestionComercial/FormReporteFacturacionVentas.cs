using System.Data;
using Orathor.Reports.Generico;

namespace ORATHOR.ModuloGestionComercial
{
    /// <summary>
    /// Preview of the sales invoices made from delivery notes (InformeFacturaAlbaran): the report
    /// FacturaAlbaranes over the invoice lines ("FacturaLin") of the data set, as
    /// mostrarFacturaAlbaran shows it, with the generic report screen's print and exports.
    /// </summary>
    public class FormReporteFacturacionVentas : ReporteGenerico
    {
        private FacturaAlbaranes rpt = new FacturaAlbaranes();

        public FormReporteFacturacionVentas(DataSet ds, string sTitulo)
            : base(ds, sTitulo)
        {
            // The report reads the invoice header, VAT breakdown and due dates from the whole data set.
            rpt.setDataSet(ds);
            runReport();
        }

        protected override void runReport()
        {
            rpt.Run();
        }

        protected override DataDynamics.ActiveReports.ActiveReport3 getActiveReport()
        {
            rpt.DataMember = "FacturaLin";
            return rpt;
        }
    }
}
