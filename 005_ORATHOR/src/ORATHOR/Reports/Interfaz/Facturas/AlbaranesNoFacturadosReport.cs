/*
 * A report window for albaranes that are not yet invoiced. getDataSet reads one value from the
 * parameter list and passes it, together with the connection's GetConexion result, to
 * Albaranes.DsAlbaranesNoFacturadosCompra. The constructor tags the title with the screen id, sets
 * IdScreen and then calls F5.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using VelvoRia.SQLOrathor.Listados.Albaranes;
using GeneradorInformes.LogicaNegocio;
using VelvoRia.LogicaNegocio;
using GeneradorInformes.AccesoDatos;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using BrariTor;


namespace Orathor.Reports.Interfaz.Facturas
{
    public class AlbaranesNoFacturadosReport : GenericReport, IScreenId
    {

        #region Contructor

        public AlbaranesNoFacturadosReport(int codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();

            // Same id as the one in setScreenId; change both together.
            this.IdScreen = "130047";

            this.F5();
        }

        #endregion Contructor

        #region Métodos

        #region Métodos Protegidos

        /// <summary>
        /// The query argument is unused. The parameter list needs at least two items, since index 1
        /// is read, and Convert.ToString turns a null there into an empty string.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // Obtener los datos:
            return VelvoRia.SQLOrathor.Listados.Albaranes.Albaranes.DsAlbaranesNoFacturadosCompra(Convert.ToString(parameters[1]), connection.GetConexion());
        }
        #endregion Métodos Protegidos

        #region Métodos Privados
        /// <summary>
        /// Establece el identificacor de pantalla en el título del formulario
        /// </summary>
        public void setScreenId()
        {
            // Appends to Text, so calling this again repeats the id in the title.
            ScreenId strScreenId = new ScreenId("13", "130047");
            this.Text += strScreenId.ToString();
        }
        #endregion Métodos Privados

        #endregion Métodos
    }
}
