/*
 * Loads every row of vl_Pedidos_Compra into a table named PedidosDeCompra and returns it as the
 * only table in a new DataSet.
 */
using Zalvovex.BasesDatos;
using System.Data; 

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.PedidosDeCompra
{
	/// <summary>
	/// Summary description for PedidosDeCompra.
	/// </summary>
	public class PedidosDeCompra
	{
		public static DataSet dsPedidosDeCompra(BBDD objBBDD)
		{
			DataTable dtPedidosDeCompra = new DataTable("PedidosDeCompra");
			objBBDD.CargarDataTable(dtPedidosDeCompra, "SELECT * FROM vl_Pedidos_Compra");
			
			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtPedidosDeCompra); 

			return(Ds);
		}

	}
}
