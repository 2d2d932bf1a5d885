using System.Data;
using Orathor.Reports.Generico;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores.Reportes
{
    /// <summary>
    /// Written for the gap FormAsignacionProveedoresSubcontratas names (no file held it): preview of
    /// the subcontract suppliers' comparison, the report CuadroComparativoProveedores over the table
    /// "CuadroComparativo" that generarCuadro builds, with the generic report screen's print and exports.
    /// </summary>
    public class FormCuadroComparativoProveedores : ReporteGenerico
    {
        private CuadroComparativoProveedores rpt = new CuadroComparativoProveedores();

        public FormCuadroComparativoProveedores(DataSet ds, string sTitulo)
            : base(ds, sTitulo)
        {
            runReport();
        }

        protected override void runReport()
        {
            rpt.Run();
        }

        protected override DataDynamics.ActiveReports.ActiveReport3 getActiveReport()
        {
            rpt.DataMember = "CuadroComparativo";
            return rpt;
        }
    }
}
