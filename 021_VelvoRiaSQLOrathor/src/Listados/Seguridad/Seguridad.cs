/*
 * Exposes the security listings (programs, users, groups, logins and roles) by forwarding each
 * call unchanged to the matching method of Comunes and returning its DataSet.
 */
using Zalvovex.BasesDatos;
using System; 
using System.Data; 

namespace VelvoRia.SQLOrathor.Listados.Seguridad
{
	/// <summary>
	/// Summary description for Seguridad.
	/// </summary>
	public class Seguridad
	{
		public static DataSet Programas(BBDD objBBDD)
		{
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Programas(objBBDD);
		}

		public static DataSet Usuarios(BBDD objBBDD)
		{
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Usuarios(objBBDD);
		}

		public static DataSet Grupos(BBDD objBBDD)
		{
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Grupos(objBBDD);
		}

		/// <summary>
		/// The date bounds are passed through as given, so all range handling happens in
		/// Comunes.Logins.
		/// </summary>
		public static DataSet Logins(DateTime dDesde, DateTime dHasta, BBDD objBBDD)
		{
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Logins(dDesde, dHasta, objBBDD);
		}

		public static DataSet Roles(BBDD objBBDD)
		{
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Roles(objBBDD);
		}
	}
}
