/*
 * Report form whose data is the per-cost-centre article stock dataset from MovimientosArticulos.
 * It is fetched with only the connection, and the base class's query text and parameters are
 * ignored. The constructor appends screen id 130089 to the title, stores the same id and calls F5.
 */
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz.Imputacion
{
    public class StockArticulosCCReport : GenericReport, IScreenId
    {
        public StockArticulosCCReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio)
        {
            setScreenId();
            IdScreen = "130089";
            F5();
        }

        protected override System.Data.DataSet getDataSet(string query, System.Collections.ArrayList parameters,
                                                          GeneradorInformes.AccesoDatos.BDExterna connection)
        {
            return VelvoRia.SQLOrathor.Listados.ImputacionCostos.Articulos.MovimientosArticulos.dsStockArticulosPorCentroCosto (
                connection.GetConexion());
        }
        public void setScreenId()
        {
            // The += keeps the existing title and appends the id after it.
            var _id = new VelvoRia.WinForms.Util.ScreenId("13", "130089");
            Text += _id;
        }

           
    }
}
