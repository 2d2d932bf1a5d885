/*
 * Shows a grid of company records for screen 130068. The constructor tags the window title with
 * the screen id, sets IdScreen to the same value and calls F5, and getDataSet supplies the rows
 * from InformesObra.Empresas.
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
    /// Listado de empresas que tiene el módulo de Promociones Inmobiliarias
    /// </summary>
    public class ListadoEmpresasReport : GenericReport, IScreenId
    {
        #region Constructors

        public ListadoEmpresasReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();
            this.IdScreen = "130068";
            this.F5();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Obtains the data set by passing connection.GetConexion() to InformesObra.Empresas.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            return InformesObra.Empresas(connection.GetConexion());
        }

        #endregion

        #region IScreenId Members

        /// <summary>
        /// The "13" and "130068" pair must stay in step with IdScreen in the constructor.
        /// Concatenation appends the ScreenId's string form to the current title.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("13", "130068");
            this.Text = this.Text + screenId;
        }

        #endregion
    }
}
