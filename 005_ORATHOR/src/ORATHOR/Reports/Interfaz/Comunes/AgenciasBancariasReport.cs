/*
 * Provides a report screen with no filters listing bank agencies, kept under Comunes and not
 * Cartera. The constructor appends screen code 130032 to the title, stores it in IdScreen, then
 * calls F5. getDataSet ignores the query and parameters and returns what Comunes.AgenciasBancarias
 * builds from the connection.
 */
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using GeneradorInformes.AccesoDatos;
using System.Collections;
using System.Data;
using VelvoRia.SQLOrathor.Listados.Comunes;

namespace Orathor.Reports.Interfaz.Comunes
{
	/// <summary>
	/// Descripción breve de AgenciasBancariasReport.
	/// </summary>
	public class AgenciasBancariasReport : GenericReport, IScreenId
	{
		#region Constructores y destructor

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="codigo"></param>
		/// <param name="dominio"></param>
		public AgenciasBancariasReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio) 
		{
			// The title suffix and IdScreen both use "130032" and must be kept equal, and F5 runs
			// only after both are set.
			this.setScreenId();
			this.IdScreen="130032";
			F5();
		}
		#endregion

		#region Gestión de listados (list, bir)

		#region obtenerDatos
		protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
			DataSet m_dts = null;
			// The DataSet is returned exactly as the query class built it, with no tables or
			// relations added here.
			m_dts=VelvoRia.SQLOrathor.Listados.Comunes.Comunes.AgenciasBancarias(connection.GetConexion());
			return m_dts;
		}
		#endregion
		#endregion
		#region IScreenId
		public void setScreenId()
		{	
			ScreenId screenId=new ScreenId("13","130032");
			this.Text += screenId.ToString();
		}
		#endregion

	}
}
