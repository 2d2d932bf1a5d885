/*
 * A report window whose data comes from FacturacionAlbaranes.dsEstructuraReport instead of from
 * the query, parameters or connection it is given. The constructor tags the window title with the
 * screen id, sets IdScreen and then calls F5 from the GenericReport base.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data;
using BrariTor;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Listados.Facturacion;
using GeneradorInformes.LogicaNegocio;
using GeneradorInformes.AccesoDatos;

namespace Orathor.Reports.Interfaz.Facturas
{
    public class AlbaranesEstructuraReport : GenericReport, IScreenId
    {

        #region Contructor

        public AlbaranesEstructuraReport(int codigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            setScreenId();

            // Same id as the one passed to ScreenId in setScreenId; keep the two in step when
            // changing either.
            this.IdScreen = "130043";

            this.F5();
        }

        #endregion Contructor

        #region Métodos

        #region Métodos Protegidos

        /// <summary>
        /// All three arguments are ignored, so the same call is made whatever the base passes in.
        /// </summary>
        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
        {
            // Obtener los datos:
            return FacturacionAlbaranes.dsEstructuraReport();
        }
        #endregion Métodos Protegidos

        #region Métodos Privados
        /// <summary>
        /// Establece el identificacor de pantalla en el título del formulario
        /// </summary>
        public void setScreenId()
        {
            // Text is appended to, not replaced, so each call adds the id again.
            ScreenId strScreenId = new ScreenId("13", "130043");
            this.Text += strScreenId.ToString();
        }
        #endregion Métodos Privados

        #endregion Métodos
    }
}
