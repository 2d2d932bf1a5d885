/*
 * Report form whose data comes from dsInformeInMovilazadoTarifas in the ImputacionDeInMovilazados
 * module. It is fetched with only the connection, and the query text and parameters handed in by
 * the base class are ignored. The constructor appends screen id 130090 to the title, stores the
 * same id and calls F5.
 */
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz.Imputacion
{

    public class TarifaInmovilizadoReport : GenericReport, IScreenId
    {


        public TarifaInmovilizadoReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio)
        {
            setScreenId();
            IdScreen = "130090";
            F5();
        }

        protected override System.Data.DataSet getDataSet(string query, System.Collections.ArrayList parameters,
                                                          GeneradorInformes.AccesoDatos.BDExterna connection)
        {
            return VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ImputacionDeInMovilazados.ImputacionDeInMovilazados.dsInformeInMovilazadoTarifas(
                connection.GetConexion());
        }
        public void setScreenId()
        {
            // The += keeps the existing window title and appends the id after it, so the base's
            // title text is preserved.
            var _id = new VelvoRia.WinForms.Util.ScreenId("13", "130090");
            Text += _id;
        }     
    }
}
