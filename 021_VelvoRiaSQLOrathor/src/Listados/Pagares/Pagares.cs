using Zalvovex.BasesDatos;
using System.Data; 

namespace VelvoRia.SQLOrathor.Listados.Pagares
{
	/// <summary>
	/// Este objeto funciona de interfaz entre el genérico de listados para facilitarle la llamada de esas funciones al no
	/// tener que estar definiendo dependencias de proyectos.
	/// </summary>
	public class Pagares
	{
		/// <summary>
		/// Forwards the call unchanged so that callers of Listados need no reference to
		/// ServiciosDeConsulta.
		/// </summary>
		public static DataSet dsPagaresPorDomiciliacion(BBDD objBBDD)
		{
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Pagares.Pagares.dsPagaresPorDomiciliacion(objBBDD);
		}
	}
}
