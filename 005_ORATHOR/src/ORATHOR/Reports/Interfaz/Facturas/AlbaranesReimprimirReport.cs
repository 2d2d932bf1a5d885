/*
 * A report window for reprinting a range of albaranes. getDataSet reads a group id and a first and
 * last albaran number from the parameter list and passes them, with the connection's GetConexion
 * result, to FacturacionAlbaranes.dsReimprimirFacturas. The constructor tags the title with the
 * screen id, sets IdScreen and then calls F5.
 */
using System;
using System.Collections;
using System.Data;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Listados.Facturacion;
using GeneradorInformes.LogicaNegocio;
using Zalvovex.WinForms.Util;
using GeneradorInformes.AccesoDatos;

namespace Orathor.Reports.Interfaz.Facturas
{
    public class AlbaranesReimprimirReport : GenericReport, IScreenId
    {

        #region Contructor

        public AlbaranesReimprimirReport(int codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();

            // Must match the id passed to ScreenId in setScreenId.
            this.IdScreen = "130044";

            this.F5();
        }

        #endregion Contructor

        #region Métodos

        #region Métodos Protegidos

        /// <summary>
        /// The query is unused and index 0 of parameters is not read, so the list needs at least
        /// four items.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // Obtener los datos:
            string idGrupo = Convert.ToString(parameters[1]);
            // Convert.ToInt64 turns null into 0 and throws FormatException on non-numeric text,
            // so, for example, "12" and "40" become the range 12 to 40.
            long nAlbaranDel = Convert.ToInt64(parameters[2]);
            long nAlbaranAl = Convert.ToInt64(parameters[3]);

            return FacturacionAlbaranes.dsReimprimirFacturas(idGrupo, nAlbaranDel, nAlbaranAl, connection.GetConexion());
        }
        #endregion Métodos Protegidos

        #region Métodos Privados
        /// <summary>
        /// Establece el identificacor de pantalla en el título del formulario
        /// </summary>
        public void setScreenId() 
        {
            // Text is appended to, so each call adds the id again.
            ScreenId strScreenId = new ScreenId("13", "130044");
            this.Text += strScreenId.ToString();
        }
        #endregion Métodos Privados

        #endregion Métodos
    }
}
