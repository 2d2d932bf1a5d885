/*
 * A report window for a preview that repeats invoices. getDataSet takes a DataSet, a series and a
 * date from the parameter list and passes them, with the connection's GetConexion result, to
 * FacturacionAlbaranes.dsVistaPreviaRepetirFacturas. The constructor tags the title with the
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
    public class AlbaranesVistaPreviaRepetirReport : GenericReport, IScreenId
    {

        #region Contructor

        public AlbaranesVistaPreviaRepetirReport(int codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();

            // Same id as the one given to ScreenId in setScreenId; keep them equal.
            this.IdScreen = "130046";

            this.F5();
        }

        #endregion Contructor

        #region Métodos

        #region Métodos Protegidos

        /// <summary>
        /// The query is unused. The list needs at least four items, with index 1 holding a DataSet
        /// or null, since a cast from any other type throws InvalidCastException.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // Obtener los datos:
            DataSet ds = (DataSet)parameters[1];
            string serie = Convert.ToString(parameters[2]);
            // Convert.ToDateTime turns null into DateTime.MinValue and parses strings using the
            // current culture.
            DateTime fecha = Convert.ToDateTime(parameters[3]);
                     
            return FacturacionAlbaranes.dsVistaPreviaRepetirFacturas(ds, serie, fecha, connection.GetConexion());
        }
        #endregion Métodos Protegidos

        #region Métodos Privados
        /// <summary>
        /// Establece el identificacor de pantalla en el título del formulario
        /// </summary>
        public void setScreenId() 
        {
            // Appends to Text, so calling it twice shows the id twice.
            ScreenId strScreenId = new ScreenId("13", "130046");
            this.Text += strScreenId.ToString();
        }
        #endregion Métodos Privados

        #endregion Métodos
    }
}
