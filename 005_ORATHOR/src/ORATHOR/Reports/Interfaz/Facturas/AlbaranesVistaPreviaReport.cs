/*
 * Builds the data for an invoice preview over delivery notes. The constructor appends screen code
 * "130045" to the title, stores the same code in IdScreen and then calls F5. The getDataSet
 * override unpacks a data set, a string and a date from the screen's parameter list and hands
 * them, with the open connection, to FacturacionAlbaranes.dsVistaPreviaFacturas.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using GeneradorInformes.AccesoDatos;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using WelriTor;
using BrariTor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Listados.Facturacion;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz.Facturas
{
    public class AlbaranesVistaPreviaReport : GenericReport, IScreenId
    {
        public AlbaranesVistaPreviaReport(Int32 codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio) : base(codigo, dominio) 
        {
            // setScreenId runs first, so the title already carries the screen code by the time F5
            // is called.
            setScreenId();
            IdScreen = "130045";
            F5();
        }

        /// <summary>
        /// Crea el Dataset.
        /// </summary>
        /// <param name="query">Query a ejecutar.</param>
        /// <param name="parameters">Parametros de la query que vienen de la pantalla.</param>
        /// <param name="connection">Conexion a la base de datos.</param>
        protected override System.Data.DataSet getDataSet(String query, ArrayList parameters, GeneradorInformes.AccesoDatos.BDExterna connection)
        {
            // Index 0 of the list is not read. A non-DataSet entry at index 1 throws
            // InvalidCastException, and a list with fewer than four entries throws
            // ArgumentOutOfRangeException.
            DataSet arrayDs = (DataSet)parameters[1];
            String albaranFacturado = Convert.ToString(parameters[2]);
            DateTime fechaVencimiento = Convert.ToDateTime(parameters[3]);
            return FacturacionAlbaranes.dsVistaPreviaFacturas(arrayDs, albaranFacturado, fechaVencimiento, connection.GetConexion());
        }

        public void setScreenId()
        {
            ScreenId id = new ScreenId("13", "130045");
            this.Text = this.Text + id;
        } 
    }
}
