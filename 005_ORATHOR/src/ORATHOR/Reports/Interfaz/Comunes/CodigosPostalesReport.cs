/*
 * Shows the postal-code listing in a GenericReport window. The constructor appends screen id
 * "130033" to the caption, sets IdScreen to the same code and calls F5 last. getDataSet fills the
 * report from the shared listing query.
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
    public class CodigosPostalesReport : GenericReport, IScreenId
    {

        public CodigosPostalesReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
		{
            
            setScreenId();
			IdScreen = "130033";
            F5();
		}

		protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
            // Passes the GetConexion() connection to the listing method and returns its DataSet as
            // it comes back.
            return global::VelvoRia.SQLOrathor.Listados.Comunes.Comunes.CodigosPostales(connection.GetConexion());
		}

        #region IScreenID Members

        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130033");
            // Appends rather than replaces, so each extra call adds the id to the caption again.
            Text = Text + screenId;
        }

        #endregion
    }
}
