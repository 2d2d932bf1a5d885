/*
 * Shows the data set returned by Pagares.dsPagaresPorDomiciliacion for screen 130062. The
 * constructor tags the title and IdScreen with that id before calling F5.
 */
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Pagares;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using System.Data;
using GeneradorInformes.AccesoDatos;
using System.Collections;

namespace Orathor.Reports.Interfaz.Pagares
{
    public class PagaresPorDomiciliacionReport : GenericReport, IScreenId
    {
        #region Constructors

        public PagaresPorDomiciliacionReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();
            this.IdScreen = "130062";
            this.F5();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The data set comes from passing connection.GetConexion() to
        /// Pagares.dsPagaresPorDomiciliacion, which is called through its full namespace path.
        /// </summary>
        protected override DataSet getDataSet(string query,
                                              ArrayList parameters,
                                              BDExterna connection)
        {
            return VelvoRia.SQLOrathor.Listados.Pagares.Pagares.dsPagaresPorDomiciliacion(connection.GetConexion());
        }

        #endregion

        #region IScreenId Members

        /// <summary>
        /// This must use the same id as IdScreen in the constructor. The ScreenId text is
        /// concatenated onto the current title.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130062");
            this.Text = this.Text + screenId;
        }

        #endregion
    }
}
