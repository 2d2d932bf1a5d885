using System.Data;

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.FacturasDeCompras
{
	/// <summary>
	/// Summary description for FacturasDeCompras.
	/// </summary>
	public class FacturasDeCompras
	{
		/// <summary>
		/// Metodo que realiza la consulta necesaria para obtener el dataset correspondiente al listado de facturas de compras.
		/// </summary>
		/// <param name="objBBDD">Argumento que contiene la conexion a la BBDD</param>
		/// <returns>Retorna un dataset con todos los datos pertinentes para el listado de facturas de compras.</returns>
		public static DataSet dsFacturasDeCompras(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDataTableFacturasDeCompras=new DataTable("FacturasDeCompras");
			objBBDD.CargarDataTable(objDataTableFacturasDeCompras,"SELECT * FROM FACTURAS_COMPRA");
			DataSet objDataSetFacturasDeCompras=new DataSet();
			objDataSetFacturasDeCompras.Tables.Add(objDataTableFacturasDeCompras);
			return(objDataSetFacturasDeCompras);
		}
	}
}
