using System;
using System.Data;
using System.Windows.Forms;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
	/// <summary>
	/// Summary description for AnalisisCostosGen.
	/// </summary>
	public class AnalisisCostosGen
	{
		/// <summary>
		/// Metodo que realiza el analisis de desviacion de obras por periodo.
		/// </summary>
		/// <param name="iPeriodoOEjercicio">Argumento que indica el periodo o el ejercicio por el que se quiere agrupar el listado</param>
		/// <param name="sEjercicio">Argumento que indica el ejercicio por el que se quieren filtrar los datos</param>
		/// <param name="FDesde">Fecha desde</param>
		/// <param name="FHasta">Fecha Hasta</param>
		/// <param name="objDataTableObrasIN">Datatable con las obras que se quieren listar</param>
		/// <param name="objBBDD">BBDD Actual</param>
		/// <returns>Retorna un dataset con el resultado de la consulta</returns>
		public static DataSet dsDesviacionObras(long iPeriodoOEjercicio, string sEjercicio, DateTime FDesde, DateTime FHasta, DataTable objDataTableObrasIN, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Forwards to the class of the same name in the ServiciosDeConsulta namespace. The
			// fully qualified name is needed because both classes are called AnalisisCostosGen, so
			// a short name would resolve to this class.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.AnalisisCostosGen.dsDesviacionObras(iPeriodoOEjercicio, sEjercicio, FDesde, FHasta, objDataTableObrasIN, objBBDD));
		}


		/// <summary>
		/// Metodo que obtiene un dataset con los capitulos de una o varias obras.
		/// </summary>
		/// <param name="iPeriodoOEjercicio">Argumento que indica el periodo o el ejercicio por el que se quiere agrupar el listado</param>
		/// <param name="sEjercicio">Argumento que indica el ejercicio por el que se quieren filtrar los datos</param>
		/// <param name="FDesde">Fecha desde</param>
		/// <param name="FHasta">Fecha Hasta</param>
		/// <param name="objBBDD">BBDD Actual</param>
		/// <returns>Retorna un dataset con el resultado de la consulta</returns>
		public static DataSet dsDesviacionCapitulos(string obra, long iPeriodoOEjercicio, string sEjercicio, DateTime FDesde, DateTime FHasta,bool bSoloCap, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Forwards unchanged to the query service. bSoloCap is passed through as given; its
			// filtering effect is decided there, not here.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.AnalisisCostosGen.dsDesviacionCapitulos(obra, iPeriodoOEjercicio, sEjercicio, FDesde, FHasta, bSoloCap, objBBDD));
		}

		/// <summary>
		/// Metodo que obtiene un dataset con los descompuestos de un capitulo de una obra.
		/// </summary>
		/// <param name="iPeriodoOEjercicio">Argumento que indica el periodo o el ejercicio por el que se quiere agrupar el listado</param>
		/// <param name="sEjercicio">Argumento que indica el ejercicio por el que se quieren filtrar los datos</param>
		/// <param name="FDesde">Fecha desde</param>
		/// <param name="FHasta">Fecha Hasta</param>
		/// <param name="objBBDD">BBDD Actual</param>
		/// <returns>Retorna un dataset con el resultado de la consulta</returns>
		public static DataSet dsDesviacionDescompuestos(string obra, string capitulo, long iPeriodoOEjercicio, string sEjercicio, DateTime FDesde, DateTime FHasta, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Forwards unchanged to the query service for the items of one chapter of one project.
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.AnalisisCostosGen.dsDesviacionDescompuestos(obra, capitulo, iPeriodoOEjercicio, sEjercicio, FDesde, FHasta, objBBDD));
		}


	}
}
