/*
 * Loads article stock and movement listings from database views into single-table DataSets. Each
 * method runs one SELECT through objBBDD.CargarDataTable and wraps the filled table in a new
 * DataSet. Two methods build their WHERE clause from optional arguments: IntercambioArticulos from
 * a date range and dsArticulos from company and state codes. No state is shared between calls, and
 * every method depends only on the BBDD it receives.
 */
using Zalvovex.BasesDatos;
using System; 
using System.Data; 

namespace VelvoRia.SQLOrathor.Listados.ImputacionCostos.Articulos
{
	/// <summary>
	/// Summary description for MovimientosArticulos.
	/// </summary>
	public class MovimientosArticulos
	{
		public MovimientosArticulos()
		{
		}

		/// <summary>
		/// IMPORTE is real stock times purchase price, rounded to two decimals; for example, 3
		/// units at 1.255 gives 3.765, which rounds to 3.77. Rows with zero real stock are left
		/// out.
		/// </summary>
		public static DataSet dsStockArticulos(BBDD objBBDD)
		{
			DataTable dtStockArticulos = new DataTable("StockArticulos");
			objBBDD.CargarDataTable(dtStockArticulos, "SELECT VL_STOCK_ARTICULOS.*, Round(VL_STOCK_ARTICULOS.STOCK_REAL * VL_STOCK_ARTICULOS.PRECIO_COMPRA,2) AS IMPORTE FROM VL_STOCK_ARTICULOS WHERE STOCK_REAL <> 0");
			
			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtStockArticulos); 

			return(Ds);
		
		}

		/// <summary>
		/// A date equal to objBBDD.SQL.NuloFecha() counts as unset. With both dates set the query
		/// gets a BETWEEN range, with only the start it gets FECHA &gt;=, with only the end it gets
		/// FECHA &lt;=, and with neither the view is left unfiltered.
		/// </summary>
		public static DataSet IntercambioArticulos(DateTime dFechaDesde, DateTime dFechaHasta, BBDD objBBDD)
		{
			DataTable dtStockArticulos = new DataTable("IntercambioArticulos");
			string sSQL = "SELECT * FROM VL_INTERCAMBIOS_ARTICULOS "; 

			if (objBBDD.SQL.NuloFecha() != dFechaDesde && objBBDD.SQL.NuloFecha() != dFechaHasta)
			{
				sSQL = sSQL + "WHERE FECHA BETWEEN  " + objBBDD.SQL.TratarFecha2(dFechaDesde) + 
					"AND"+ objBBDD.SQL.TratarFecha2(dFechaHasta)+"";
			}
			else
			{
				if(objBBDD.SQL.NuloFecha() != dFechaDesde)
					sSQL = sSQL+ "WHERE FECHA >=" + objBBDD.SQL.TratarFecha2(dFechaDesde); 
				else 
					if(objBBDD.SQL.NuloFecha() != dFechaHasta)
					sSQL = sSQL+ "WHERE FECHA <=" + objBBDD.SQL.TratarFecha2(dFechaHasta); 
			}

			objBBDD.CargarDataTable(dtStockArticulos, sSQL);
									
			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtStockArticulos); 

			return(Ds);
		
		}

		public static DataSet dsStockArticulosPorCentroCosto(BBDD objBBDD)
		{
			DataTable dtStockArticulos = new DataTable("StockArticulosCC");
			objBBDD.CargarDataTable(dtStockArticulos, "select * from VL_STOCK_CENTROSCOSTOS  order by N1_CODIGO, N1_CODIGO, N1_CODIGO, N1_CODIGO, ARTICULO");
			
			DataSet ds = new DataSet();
			ds.Tables.Add(dtStockArticulos); 

			return(ds);
		
		}

		public static DataSet dsMovimientoArticulosPorCentroCosto(BBDD objBBDD)
		{
			DataTable dtStockMovimientos = new DataTable("MovimArticulosCC");
			objBBDD.CargarDataTable(dtStockMovimientos, "select * from VL_MOVIM_CENTROSCOSTOS order by N1_CODIGO, N1_CODIGO, N1_CODIGO, N1_CODIGO, ARTICULO, FECHA");
			
			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtStockMovimientos); 

			return(Ds);
		
		}


		


		/// <summary>
		/// An empty string means no filter, so the WHERE keyword is added only when at least one
		/// code is given, and two codes are joined by AND. Neither argument may be null, because a
		/// null passes the first test and then fails on Equals.
		/// </summary>
		public static DataSet dsArticulos(string sEmpresa, string sEstado, BBDD objBBDD)
		{
			DataTable dtArticulos = new DataTable("Articulos");
			string sSQL = "SELECT * FROM VL_ARTICULOS "; 

			if(sEmpresa != String.Empty || sEstado != String.Empty)
			{
				sSQL = sSQL + "WHERE ";
				if(!sEmpresa.Equals(String.Empty) && sEstado.Equals(String.Empty))
				{
					sSQL = sSQL + objBBDD.SQL.TratarCadena("EMPRESA", sEmpresa);
				}														  
				else
					if (sEmpresa.Equals(String.Empty) && !sEstado.Equals(String.Empty))
				{
					sSQL = sSQL + objBBDD.SQL.TratarCadena("ESTADO", sEstado);
				}
				else
					if (!sEmpresa.Equals(String.Empty) && !sEstado.Equals(String.Empty))
				{
					sSQL = sSQL + objBBDD.SQL.TratarCadena("EMPRESA", sEmpresa) + " AND " + objBBDD.SQL.TratarCadena("ESTADO", sEstado);
				}
			}

			objBBDD.CargarDataTable(dtArticulos, sSQL);

			DataSet Ds = new DataSet();
			Ds.Tables.Add(dtArticulos); 

			return(Ds);
		}
	}
}
