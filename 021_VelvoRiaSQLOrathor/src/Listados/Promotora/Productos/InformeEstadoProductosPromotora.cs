/*
 * Returns every row of vl_Estado_Productos_Promotora through Comunes.GenerarListado, taking no
 * parameter but the database handle.
 */
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Listados.Promotora.Productos
{
	public class InformeEstadoProductosPromotora
	{
		public static DataSet dsListadoEstadoProductosPromotora(BBDD objBBDD)
		{
			string sSQL = "SELECT * FROM vl_Estado_Productos_Promotora";
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sSQL, objBBDD);
		}
	}
}
