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
namespace Orathor.Reports.Interfaz.Albaranes
{
    //Facturados
	public class FacturadosReport : GenericReport, IScreenId
    {
        /// <summary>
        /// The screen is built, given its code and queried at once, so the report opens already
        /// filled.
        /// </summary>
        public FacturadosReport (int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            // The title is extended before the query runs, so the screen code shows even while
            // data loads.
            setScreenId();
            // inicializamo el ID de la ventana, para recuperar el codigo particular especial del cliente
            IdScreen = "130021";
            //ejecutamos el consultar
            F5();
        }

        /// <summary>
        /// Funcion que pasado la ventana sea la consulta recupera la lista
        /// </summary>
        /// <returns></returns>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // Recuperamos los criterios de la ventana de filtro
            string Proveedor = "*";
            // These lower and upper bounds cover every code, so no range filter is applied.
            // Together with supplier "*" the listing takes all rows.
            long lCodigoDesde = 0;
            long lCodigoHasta = 999999999999999;

            // Pasamos a la funcion correspondiente todos los datos necesarios para realizar
            // la consulta.
            return VelvoRia.SQLOrathor.Listados.Albaranes.Albaranes.dsAlbaranesFacturados(Proveedor, lCodigoDesde, lCodigoHasta, connection.GetConexion());
        }

        /// <summary>
        /// Appends the screen code to the current title. Calling it twice would append the code
        /// twice.
        /// </summary>
        public void setScreenId()
        {
            // Inicializando el Id de la pantalla
            ScreenId screenId = new ScreenId("13", "130021");
            // Relies on ScreenId's string form for the suffix added to the title.
            this.Text = this.Text + screenId;
        }
    }
 
}
