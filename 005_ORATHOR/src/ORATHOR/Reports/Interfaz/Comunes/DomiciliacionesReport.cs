/*
 * Shows the direct-debit listing in a GenericReport window. The constructor appends screen id
 * "130034" to the caption, stores the same code in IdScreen and then calls F5. getDataSet takes
 * its rows from the shared Domiciliaciones query.
 */
using System.Collections;
using System.Data;
using static VelvoRia.LogicaNegocio.Enumerados;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using GeneradorInformes.AccesoDatos;
using VelvoRia.SQLOrathor.Listados.Comunes;

namespace Orathor.Reports.Interfaz.Comunes
{
    public class DomiciliacionesReport : GenericReport, IScreenId
    {
        public DomiciliacionesReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            
            setScreenId();
			IdScreen = "130034";
            F5();
        }


        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
            // Returns the DataSet built by Domiciliaciones from the connection that GetConexion()
            // gives.
            return global::VelvoRia.SQLOrathor.Listados.Comunes.Comunes.Domiciliaciones(connection.GetConexion());
        }


        #region IScreenID Members

        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130034");
            // The caption grows by one id on every call, so this should run once per window.
            Text = Text + screenId;
        }

        #endregion
    }
}
