using System;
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
    //Facturados Y No Facturados
    public class FacturadosYNoFacturadosReport : GenericReport, IScreenId
    {
        /// <summary>
        /// Same start-up order as the other listings: title, screen id, then F5 to run the query at
        /// once.
        /// </summary>
        public FacturadosYNoFacturadosReport (int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            // Runs before IdScreen is set. It only touches the title, so the order does not matter
            // here.
            setScreenId();
            // inicializamo el ID de la ventana, para recuperar el codigo particular especial del cliente
            IdScreen = "130022";
            //ejecutamos el consultar
            F5();
        }

        /// <summary>
        /// Funcion que pasado la ventana sea la consulta recupera la lista
        /// </summary>
        /// <returns></returns>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            
            // MinValue and MaxValue leave the date range open, so no date filter is applied.
            DateTime dateFechaDesde = DateTime.MinValue;
            DateTime dateFechaHasta = DateTime.MaxValue;

            // Recuperamos los criterios de la ventana de filtro
            string Proveedor = "*";

            // Fixed bounds of 0 and 999999999999999 fit easily in a long and take every code.
            long lCodigoDesde = 0;
            long lCodigoHasta = 999999999999999;

            // Pasamos a la funcion correspondiente todos los datos necesarios para realizar
            // la consulta.
            return VelvoRia.SQLOrathor.Listados.Albaranes.Albaranes.dsAlbaranesFacturadosYnoFacturados(dateFechaDesde, dateFechaHasta, Proveedor, lCodigoDesde, lCodigoHasta, connection.GetConexion());
        }

        /// <summary>
        /// Appends the screen code to the title, once per call.
        /// </summary>
        public void setScreenId()
        {
            // Inicializando el Id de la pantalla
            ScreenId screenId = new ScreenId("13", "130022");
            this.Text = this.Text + screenId;
        }
    }
 
}
