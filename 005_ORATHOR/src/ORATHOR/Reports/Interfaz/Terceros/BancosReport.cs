/*
 * Builds the banks report from a fixed Terceros.Bancos query on the connection passed in, ignoring
 * the query text and parameters given to getDataSet. The constructor appends a screen id to the
 * window title, stores the same id in IdScreen and then calls F5.
 */
using System.Data;
using System.Collections;
using GeneradorInformes.AccesoDatos;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Terceros;

namespace Orathor.Reports.Interfaz.Terceros
{
    /// <summary>
    /// Resumen de la clase BancosReport.cs:
    /// - Clase que busca los cuentos bancarios de los bancos.
    /// </summary>
    public class BancosReport : GenericReport, IScreenId
    { 
        #region Constructor
        public BancosReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();
            this.IdScreen = "130069";
            // F5 runs last, so whatever it does already sees the title suffix and IdScreen set
            // above.
            this.F5();
        }
        #endregion

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // Only the result of GetConexion reaches the query.
            return VelvoRia.SQLOrathor.Listados.Terceros.Terceros.Bancos(connection.GetConexion());
        }

        public void setScreenId()
        {
            ScreenId IDFormulario = new ScreenId("13", "130069");
            this.Text = this.Text + IDFormulario;
        }
    }
}
