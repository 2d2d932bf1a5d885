/*
 * Report form that fills its grid from the AlbaranesDeVenta query, using only the connection and
 * ignoring the query text and parameters the base class passes. The constructor appends screen id
 * 130091 to the window title, stores the same id and then calls F5.
 */
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz.GestionComercial
{
    public class AlbaranesVentaReport : GenericReport, IScreenId
    {
        public AlbaranesVentaReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio)
        {
            setScreenId();
            IdScreen = "130091";
            F5();
        }

        protected override System.Data.DataSet getDataSet(string query, System.Collections.ArrayList parameters,
                                                          GeneradorInformes.AccesoDatos.BDExterna connection)
        {
            return VelvoRia.SQLOrathor.Listados.GestionComercial.GestionComercial.AlbaranesDeVenta(connection.GetConexion());
        }

        public void setScreenId()
        {
            var _id = new VelvoRia.WinForms.Util.ScreenId("13", "130091");
            // The += keeps the existing title and appends the id after it.
            Text += _id;
        }     
    }
}
