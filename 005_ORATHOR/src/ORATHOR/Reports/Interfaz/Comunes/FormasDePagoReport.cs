/*
 * Shows the payment-methods listing in a GenericReport window. The constructor tags the caption
 * with screen id "130035", copies that code into IdScreen and calls F5 last. getDataSet returns
 * the rows from the FormasDePago query.
 */
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using WelriTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using System.Data;
using Infragistics.Win;
using GeneradorInformes.AccesoDatos;
using VelvoRia.SQLOrathor.Listados.Comunes;

namespace Orathor.Reports.Interfaz.Comunes
{
    public class FormasDePagoReport : GenericReport, IScreenId
    {

        public FormasDePagoReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
		{
            
            setScreenId();
			IdScreen = "130035";
            F5();
        }

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // The DataSet comes straight from FormasDePago over the connection returned by
            // GetConexion().
            return global::VelvoRia.SQLOrathor.Listados.Comunes.Comunes.FormasDePago(connection.GetConexion());
        }


        #region IScreenID Members

        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130035");
            // Concatenates onto the existing caption, so repeated calls repeat the id.
            Text = Text + screenId;
        }

        #endregion
    }
}
