using Zalvovex.BasesDatos;
using System.Data; 

namespace VelvoRia.SQLOrathor.Listados.Terceros
{
	/// <summary>
	/// This file defines a common interface to call to the general code defined 
	/// and implemented in the VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes assembly.
	/// It has been created as a common place to collect these calls and to avoid 
	/// other applications the need to reference the VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes DLL.
	/// </summary>
	public class Terceros
	{
		public Terceros()
		{
		}
		/// <summary>
		/// empresa is forwarded as given; how an empty or null value filters is decided by
		/// Comunes.Clientes.
		/// </summary>
		public static DataSet Clientes(BBDD objBBDD, string empresa)
		{
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Clientes(objBBDD, empresa);
		}

		public static DataSet Proveedores(BBDD objBBDD, string empresa)
		{
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Proveedores(objBBDD, empresa);
		}

		/// <summary>
		/// Unlike clients and suppliers, banks take no company parameter.
		/// </summary>
		public static DataSet Bancos(BBDD objBBDD)
		{
			 return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Bancos(objBBDD);
		}
	}
}
