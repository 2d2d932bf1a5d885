/*
 * Runs a plain SELECT over vl_Pedidos_Albaranes with no filters and returns the filled table,
 * named PedidosAlbaranes, as the only table of a new DataSet.
 */
using Zalvovex.BasesDatos;
using System.Data; 

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.ModuloImputacionCostos.ImputacionCostos.PedidosAlbaranes
{
	/// <summary>
	/// Summary description for PedidosAlbaranes.
	/// </summary>
	public class PedidosAlbaranes
	{
		public PedidosAlbaranes()
		{
		}

		public static DataSet dsPedidosAlbaranes(BBDD objBBDD)
		{
			DataTable dtPedidosAlbaranes = new DataTable("PedidosAlbaranes");
			objBBDD.CargarDataTable(dtPedidosAlbaranes, "SELECT * FROM vl_Pedidos_Albaranes");
			
			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtPedidosAlbaranes); 

			return(Ds);
		
		}

	}
}
