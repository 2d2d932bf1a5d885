/*
 * Shows the provinces listing in a GenericReport window. The constructor appends screen id
 * "130036" to the caption and then calls F5. getDataSet fills the report from the shared
 * Provincias query.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using Infragistics.Win;
using GeneradorInformes.AccesoDatos;
using WelriTor;
using VelvoRia.SQLOrathor.Listados.Comunes;

namespace Orathor.Reports.Interfaz.Comunes
{
    public class ProvinciasReport : GenericReport, IScreenId
    {

        public ProvinciasReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
		{
            
            setScreenId();
            F5();
		}
        
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // Hands GetConexion() to Provincias and returns the DataSet it builds.
            return global::VelvoRia.SQLOrathor.Listados.Comunes.Comunes.Provincias(connection.GetConexion());
        }


        #region IScreenID Members

        public void setScreenId()
        {

            ScreenId screenId = new ScreenId("13", "130036");
            // Appends to the current caption instead of setting it, so calling this twice shows
            // the id twice.
            Text = Text + screenId;
        }

        #endregion
    }
}
