/*
 * Two report forms that each get their whole data set from one CRM listing call on the connection
 * the GenericReport base provides. Neither reads the query text or the parameter list it is given.
 * Each constructor adds a screen id to the window title, stores the same id in IdScreen and then
 * calls F5, so the title and id are in place before that call.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.CRM;

using GeneradorInformes.AccesoDatos;

namespace Orathor.Reports.Interfaz.CRM
{
    public class ClientesCRMReport : GenericReport, Zalvovex.WinForms.Util.IScreenId
    {

        #region Constructor

        public ClientesCRMReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            // setScreenId adds to the current Text, so the title set by the base is kept; calling
            // it again would add the id a second time.
            setScreenId();
            IdScreen = "130076";

            F5();
        }
        #endregion


        #region Implementacion Metodos Abstractos Clase Base
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            return VelvoRia.SQLOrathor.Listados.CRM.CRM.dsClientesCRM(connection.GetConexion());
        }
        #endregion


        #region Metodos IScreenId
        public void setScreenId()
        {
            ScreenId mScreenId = new ScreenId("13", "130076");

            this.Text = this.Text + mScreenId;
        }
        #endregion
    }
    #region Gestiones
    public class GestionesCRM: GenericReport, Zalvovex.WinForms.Util.IScreenId
    {

        #region Constructor

        public GestionesCRM(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();
            IdScreen = "130076";

            F5();
        }
        #endregion


        #region Implementacion Metodos Abstractos Clase Base
        /// <summary>
        /// Takes no filters: the query and parameters arguments are not read, so every call returns
        /// the full gestiones listing.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            return VelvoRia.SQLOrathor.Listados.CRM.CRM.dsGestionesCRM(connection.GetConexion());
        }
        #endregion


        #region Metodos IScreenId
        public void setScreenId()
        {
            ScreenId mScreenId = new ScreenId("13", "130076");

            this.Text = this.Text + mScreenId;
        }
        #endregion
    }
    #endregion

}
