/*
 * Four report screens with no filter controls, each filling its dataset from a method of
 * VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad using connection.GetConexion(). Each
 * constructor appends a ScreenId to the title, sets IdScreen to the same number and then calls F5.
 * getDataSet ignores its query and parameter arguments in every class. None of them overrides
 * dataOk.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using GeneradorInformes.AccesoDatos;

using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor;
using BradeRen.Utils;
using static VelvoRia.LogicaNegocio.Enumerados;
using WelriTor;
using Infragistics.Win.UltraWinEditors;

namespace Orathor.Reports.Interfaz.Seguridad
{
    /// <summary>
    /// Summary description for LoginsReport.
    /// </summary>
    public class LoginsReport : GenericReport, IScreenId
    {
        public LoginsReport(int codigo, DominioInformeBIR dominio)
            : base (codigo, dominio)
        {
            // F5 is called last, after the title and IdScreen are set.
            setScreenId();
            IdScreen = "130063";
            F5();
        }
        #region Override de funciones

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
            // MinValue to MaxValue covers every representable DateTime, so this screen applies no
            // date limit to the logins listing.
            DateTime fechaInicio = DateTime.MinValue;
            DateTime fechaFin = DateTime.MaxValue;
            return VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad.Logins(fechaInicio, fechaFin, connection.GetConexion());
		}
		#endregion

        public void setScreenId()
        {
             ScreenId tipo = new ScreenId("13","130063");
             this.Text = this.Text + tipo;
        }
    }

    /// <summary>
    /// Summary description for ProgramasReport.
    /// </summary>
    public class ProgramasReport : GenericReport, IScreenId
    {
        public ProgramasReport(int codigo, DominioInformeBIR dominio)
            : base (codigo, dominio)
        {
            setScreenId();
            IdScreen = "130065";
            F5();
        }
        #region Override de funciones

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
            // Takes no filter, so the result depends only on the connection.
            return VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad.Programas(connection.GetConexion());
		}
		#endregion

        public void setScreenId()
        {
             ScreenId tipo = new ScreenId("13","130065");
             this.Text = this.Text + tipo;
        }
    }

    /// <summary>
    /// Summary description for RolesReport.
    /// </summary>
    public class RolesReport : GenericReport, IScreenId
    {
        public RolesReport(int codigo, DominioInformeBIR dominio)
            : base (codigo, dominio)
        {
            setScreenId();
            IdScreen = "130064";
            F5();
            // Must follow F5. It indexes column 1 of band 0, so the grid needs at least one band
            // with two columns by this point, or the indexer throws.
            this.objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[1].Width = 400;
        }
        #region Override de funciones

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
            return VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad.Roles(connection.GetConexion());
		}
		#endregion

        public void setScreenId()
        {
             ScreenId tipo = new ScreenId("13","130064");
             this.Text = this.Text + tipo;
        }
    }

    /// <summary>
    /// Summary description for UsuariosReport.
    /// </summary>
    public class UsuariosReport : GenericReport, IScreenId
    {
        public UsuariosReport(int codigo, DominioInformeBIR dominio)
            : base (codigo, dominio)
        {
            setScreenId();
            IdScreen = "130066";
            F5();
        }
        #region Override de funciones

        protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
            // The listing method receives only the connection, so there is nothing for a user to
            // filter.
            return VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad.Usuarios(connection.GetConexion());
		}
		#endregion

        public void setScreenId()
        {
             ScreenId tipo = new ScreenId("13","130066");
             this.Text = this.Text + tipo;
        }
    }
}
