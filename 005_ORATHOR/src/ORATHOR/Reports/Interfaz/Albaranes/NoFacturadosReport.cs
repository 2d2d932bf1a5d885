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
    // No Facturados
	public class NoFacturadosReport : GenericReport, IScreenId
    {
        /// <summary>
        /// Opens and queries straight away, like the other fixed listings. There are no filter
        /// controls on this screen.
        /// </summary>
        public NoFacturadosReport (int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            // The title gets the screen code before the query is run.
            setScreenId();
            // inicializamo el ID de la ventana, para recuperar el codigo particular especial del cliente
            IdScreen = "130023";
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
            // MinValue counts as no date, and empty payment method, customer and address add no
            // filter, so every note not yet invoiced is included.
            System.DateTime dateFechaDesde = System.DateTime.MinValue;
            System.DateTime dateFechaHasta = System.DateTime.MinValue;

            // Pasamos a la funcion correspondiente todos los datos necesarios para realizar
            // la consulta.
            return VelvoRia.SQLOrathor.ServiciosDeConsulta.Albaranes.Albaranes.dsAlbaranesNoFacturados(dateFechaDesde, dateFechaHasta, "", "", "", connection.GetConexion());
        }

        /// <summary>
        /// Appends the screen code to the title, once per call.
        /// </summary>
        public void setScreenId()
        {
            // Inicializando el Id de la pantalla
            ScreenId screenId = new ScreenId("13", "130023");
            this.Text = this.Text + screenId;
        }
    }
 
}
