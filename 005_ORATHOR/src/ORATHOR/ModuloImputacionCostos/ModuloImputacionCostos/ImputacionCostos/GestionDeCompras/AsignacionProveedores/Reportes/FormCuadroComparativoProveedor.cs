using System.Data;
using Orathor.Reports.Generico;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores.Reportes
{
    /// <summary>
    /// Vista previa del cuadro comparativo de proveedores (FormAsignacionProveedores): el informe
    /// CuadroComparativoProveedor sobre la tabla "CuadroComparativo" que genera generarCuadro.
    /// </summary>
    public class FormCuadroComparativoProveedor : ReporteGenerico
    {
        private CuadroComparativoProveedor rpt = new CuadroComparativoProveedor();

        public FormCuadroComparativoProveedor(DataSet ds, string sTitulo)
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
