using System.Data;

namespace VelvoRia.SQLOrathor.Listados.Cartera.CarteraCobros
{
	/// <summary>
	/// Clase que define los metodos de obtencion de datos para el listado de Cobros Pendientes
	/// </summary>
	public class CarteraCobros
	{
		/// <summary>
		/// Metodo que genera un dataset con los datos para el listado que muestra los cobros pendientes
		/// </summary>
		/// <param name="objBBDD">Conexion a la Base de Datos</param>
		/// <returns>Retorna un dataset con los datos a mostrar en el listado de Cobros Pendientes</returns>
		public static DataSet dsCobrosPendientes(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDataTableCobrosPendientes=new DataTable("CobrosPendientes");
			// The report layout depends on the columns of vl_CC_Cobros_Pendientes, because SELECT
			// * passes them through as they are.
			objBBDD.CargarDataTable(objDataTableCobrosPendientes,"SELECT * FROM vl_CC_Cobros_Pendientes");
			DataSet objDataSetCobrosPendientes=new DataSet();
			// The table is named "CobrosPendientes" and is the only table in the set, so the
			// report can bind by that name or as Tables[0].
			objDataSetCobrosPendientes.Tables.Add(objDataTableCobrosPendientes);
			return(objDataSetCobrosPendientes);
		}

		/// <summary>
		/// Metodo que genera un dataset con los datos para el listado que muestra las facturas pendientes de cobrar
		/// </summary>
		/// <param name="objBBDD">Conexion a la Base de Datos</param>
		/// <returns>Retorna un dataset con los datos a mostrar en el listado de Facturas Pendientes</returns>
		public static DataSet dsFacturasPendientes(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDataTableFacturasPendientes=new DataTable("FacturasPendientes");
			// Columns come straight from vl_CC_Facturas_Pendientes; renaming a view column changes
			// the report field name.
			objBBDD.CargarDataTable(objDataTableFacturasPendientes,"SELECT * FROM vl_CC_Facturas_Pendientes");
			DataSet objDataSetFacturasPendientes=new DataSet();
			objDataSetFacturasPendientes.Tables.Add(objDataTableFacturasPendientes);
			return(objDataSetFacturasPendientes);
		}
	}
}
