using System.Windows.Forms;
using System.Data;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using System.Collections;
using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using GeneradorInformes.AccesoDatos;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace Orathor.Reports.Interfaz.Cartera
{
    /// <summary>
    /// Pending collections listing. It takes no filters and is queried as soon as it opens.
    /// </summary>
    public class CobrosPendientesReport : GenericReport, IScreenId
    {
        public CobrosPendientesReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();
            // inicializamo el ID de la ventana, para recuperar el codigo particular especial del cliente
            IdScreen = "130030";
            //ejecutamos el consultar
            F5();
        }

        /// <summary>
        /// Ignores the query and parameters it is given. Only the connection is used.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
 
            return VelvoRia.SQLOrathor.Listados.Cartera.CarteraCobros.CarteraCobros.dsCobrosPendientes( connection.GetConexion());
        }

        public void setScreenId()
        {
            // Inicializando el Id de la pantalla
            ScreenId screenId = new ScreenId("13", "130030");
            this.Text = this.Text + screenId;
        }
    }
 
}
