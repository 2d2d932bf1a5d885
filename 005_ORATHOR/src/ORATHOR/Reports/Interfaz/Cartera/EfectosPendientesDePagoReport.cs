/*
 * Provides a report screen with no filters for effects that are pending payment. The constructor
 * appends screen code 130027 to the title, stores it in IdScreen, and then calls F5. getDataSet
 * ignores the query and parameters and returns what CarteraPagos.EfectosPendientesDePago builds
 * from the connection.
 */
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using GeneradorInformes.AccesoDatos;
using System.Collections;
using System.Data;
using VelvoRia.SQLOrathor.Listados.Cartera.CarteraPagos;

namespace Orathor.Reports.Interfaz.Cartera
{
	/// <summary>
	/// Descripción breve de EfectosPedientesDePagoReport.
	/// </summary>
	public class EfectosPendientesDePagoReport : GenericReport, IScreenId
	{
		#region Constructores y destructor

		/// <summary>
		/// Constructor de la clase
		/// </summary>
		/// <param name="codigo"></param>
		/// <param name="dominio"></param>
		public EfectosPendientesDePagoReport(int codigo, DominioInformeBIR dominio) : base(codigo, dominio) 
		{
			// setScreenId runs before IdScreen is set, and both must use the same "130027" code
			// before F5 is called.
			this.setScreenId();
			this.IdScreen="130027";
			F5();
		}
		#endregion

		#region Gestión de listados (list, bir)

		#region obtenerDatos
		protected override DataSet getDataSet(string query, ArrayList parameters, BDExterna connection)
		{
			DataSet m_dts = null;
			// The result is returned exactly as produced, so what the report shows depends only on
			// this query method.
			m_dts=VelvoRia.SQLOrathor.Listados.Cartera.CarteraPagos.CarteraPagos.EfectosPendientesDePago(connection.GetConexion());
			return m_dts;
		}
		#endregion
		#endregion
		#region IScreenId
		public void setScreenId()
		{	
			ScreenId screenId=new ScreenId("13","130027");
			this.Text += screenId.ToString();
		}
		#endregion

	}
}
