/*
 * Runs the SQL text it receives against the given connection and returns the resulting DataSet, or
 * null when the text is null or empty. Both constructors append the same screen id to the title.
 * The parameterless one does not call the (codigo, dominio) base constructor.
 */
using System;
using System.Collections;
using System.Data;
using VelvoRia.WinForms.Util;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.Listados.Terceros;
using WelriTor;
using GeneradorInformes.AccesoDatos;
using Zalvovex.WinForms.Util;

namespace Orathor.Reports.Interfaz
{
	/// <summary>
	/// Resumen de la clase UserReport.cs:
	/// - Clase generica que permite buscar por query dada
	/// </summary>
	public class UserReport : GenericReport, IScreenId
	{
        #region Constructores
        public UserReport()
        {
            this.setScreenId();
        }
        public UserReport(int codigo, DominioInformeBIR dominio)
            : base(codigo, dominio)
        {
            this.setScreenId();
        }
        #endregion

        #region Métodos de la clase

        protected override DataSet getDataSet(string query, System.Collections.ArrayList parameters, BDExterna connection)
        {
            // Null or "" returns null without touching the connection. Whitespace-only text still
            // goes to CargarDataSet, and the parameters list is never passed on.
            if (query != null && !query.Equals(""))
            {
                return (connection.CargarDataSet(query));
            }
            else
            {
                return null;
            }
        }


        public void setScreenId()
        {
            ScreenId IDFormulario = new ScreenId("13", "130018");
            this.Text = this.Text + IDFormulario;
        }
        #endregion
    }
}
