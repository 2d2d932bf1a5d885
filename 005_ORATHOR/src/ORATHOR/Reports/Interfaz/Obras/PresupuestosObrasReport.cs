/*
 * Shows a grid of works for screen 130067. The constructor tags the title with the screen id, sets
 * IdScreen to the same value and calls F5, and getDataSet supplies the rows from
 * InformesObra.Obras.
 */
using VelvoRia.SQLOrathor.Listados.PresupuestosObra.InformesObra;
using GeneradorInformes.AccesoDatos;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using WelriTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz.Obras
{
    /// <summary>
    /// Listado de obras
    /// </summary>
    public class PresupuestosObrasReport : GenericReport, IScreenId
    {
        #region Constructors

        public PresupuestosObrasReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();
            this.IdScreen = "130067";
            this.F5();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Obtains the data set by passing connection.GetConexion() to InformesObra.Obras.
        /// </summary>
        protected override DataSet getDataSet(string query,
                                              ArrayList parameters,
                                              BDExterna connection)
        {
            return InformesObra.Obras(connection.GetConexion());
        }

        #endregion

        #region IScreenId Members

        /// <summary>
        /// The "130067" id here must match the IdScreen set in the constructor. The ScreenId's
        /// string form is concatenated onto the existing title.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130067");
            this.Text = this.Text + screenId;
        }

        #endregion
    }
}
