using System;
using System.Data;//DataTable
using BrariTor;//Log
using GarlaVan;//NoHayRegistrosSeleccionadosMsg
using VelvoRia.SQLOrathor;
using Zalvovex.BasesDatos;//SP
namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Resumen de la clase Ibis
	/// </summary>
	public class Ibis
	{
		/// <summary>
		/// Creates the Ibis1 cost rows for the products of one promotion and product type, all
		/// inside one transaction.
		/// </summary>
		static public bool GenerarRegistrosIbis1(string sPromocion, string sTipoGasto, string sTipoProducto, BBDD objTransaccion) 
		{
			bool blnReturn=false;
			string sQuerySelProd="", sQuerySelIbis="", sInsertQuery = "";

			// Parámetros de "INSERT INTO - IBIS1"
			string  iCIbisPromocion, IbisTipoProducto, IbisProducto;
			// Both dates are fixed at the lowest DateTime value and never change, so every insert
			// writes that date.
			DateTime dtIbisFechaCambio = Convert.ToDateTime("01/01/0001");
			Int64 iIbisPrecioAnterior = 0, iIbisPrecioActualizar = 0;
			string sIbisPrecioporPercentajes = "", sIbisparticipar = "", sIbisSubprecio = "", sIbisFechaPrecio = "";
			DateTime dtIbisFechaPrecio = Convert.ToDateTime("01/01/0001");
			DataTable dtProductos = new DataTable();
			DataTable dtRegistroIbis = new DataTable();

            // Every value in a statement goes through TratarCadena, TratarNumeroNonQuery or
            // TratarFecha on this object.
            Zalvovex.BasesDatos.SQL conn = objTransaccion.SQL;

			try 
			{
				// Tabla PRODUCTOS
				// Carga del datatable "ProdTipoPromoción". Pertenece a PROMOCIÓN = Sel. en combo "TIPO DE PROMOCIÓN"
				sQuerySelProd = "SELECT ProdPmC, ProdTip, ProdCod FROM Producto WHERE" + conn.TratarCadena("ProdPmC", sPromocion) + "AND" + conn.TratarCadena("ProdTip" , sTipoProducto);
				// Tabla IBIS1
				sQuerySelIbis = "SELECT IBIPROM, IBICOM, IBITIPPROD, IBIPROD FROM Ibis1 WHERE" + conn.TratarCadena("IBIPROM", sPromocion) + 
					"AND" + conn.TratarCadena("IBICOM", sTipoGasto) + "AND" + conn.TratarCadena("IBITIPPROD", sTipoProducto);

				//Carga los datos en el datatable de Productos.
				objTransaccion.beginTransaction();			

				// The products and the existing Ibis1 rows are read after the transaction is
				// opened, so all the reads and inserts use that one transaction.
				objTransaccion.CargarDataTable(dtProductos, sQuerySelProd);
          
				// carga el contenido de la tabla IBIS1 en un datatable
				objTransaccion.CargarDataTable(dtRegistroIbis, sQuerySelIbis);
				foreach (DataRow drProductos in dtProductos.Rows) 
				{
					iCIbisPromocion = Convert.ToString(drProductos["ProdPmC"]); // corresponde a IBIPROM (campo 1 de la tabla)
					IbisTipoProducto = Convert.ToString(drProductos["ProdTip"]); // es el TIPO de PRODUCTO única valor posible
					IbisProducto = Convert.ToString(drProductos["ProdCod"]); // nº del producto que tiene un valor C o P en PRODTIP
				
					// Tarifa. TIPO DE GASTO. Si COM.
					if (sTipoGasto.Trim().ToUpper().Equals("COM")) 
					{
						// These are set only when the expense type is COM once trimmed and
						// uppercased; for any other type they keep their starting values.
						sIbisPrecioporPercentajes = "M";
	
						iIbisPrecioActualizar = 0;
					}
							
					// Cont. SELECT IBIS1 (Por cada promoción)
					if (dtRegistroIbis.Rows.Count > 0) 
					{
						// Por cada registro del datatable de IBIS1
						bool blnExiste = false;
						foreach (DataRow drRegistroIbis in dtRegistroIbis.Rows) 
						{
							if (Convert.ToString(drRegistroIbis["IBIPROM"]).TrimEnd(null) == Convert.ToString(iCIbisPromocion).TrimEnd(null) 
								&& Convert.ToString(drRegistroIbis["IBICOM"]).TrimEnd(null) == Convert.ToString(sTipoGasto).TrimEnd(null)
								&& Convert.ToString(drRegistroIbis["IBITIPPROD"]).TrimEnd(null) == Convert.ToString(IbisTipoProducto).TrimEnd(null) 
								&& Convert.ToString(drRegistroIbis["IBIPROD"]).TrimEnd(null) == Convert.ToString(IbisProducto).TrimEnd(null)) 
								blnExiste = true;
						}
							// Condición para que no modifique los registros existentes con anterioridad
							if (!blnExiste) 
							{
								sInsertQuery = "INSERT INTO IBIS1 (IBIPROM, IBICOM, IBITIPPROD, IBIPROD, IBIFECCAM, IBIPREANT, IBIPREACT, " +
									"IBIPERCOB, IBIPRE, IBIPAR, IBISUBP, IBIFECIP) VALUES ( " + conn.TratarCadena(iCIbisPromocion) +
									", " + conn.TratarCadena(sTipoGasto) + ", " + conn.TratarCadena(IbisTipoProducto) + ", " + 
									conn.TratarCadena(IbisProducto) + ", " + conn.TratarFecha(dtIbisFechaCambio) + ", " + 
									conn.TratarNumeroNonQuery(iIbisPrecioAnterior) + ", " + conn.TratarNumeroNonQuery(iIbisPrecioActualizar) + 
									", " + conn.TratarCadena(sIbisPrecioporPercentajes) + ", " + conn.TratarCadena(sIbisparticipar) + ", " + 
									conn.TratarCadena(sIbisSubprecio) + ", " + conn.TratarCadena(sIbisFechaPrecio) + 
									", " + conn.TratarFecha(dtIbisFechaPrecio) + " )";								
									objTransaccion.ExecuteNonQuery(sInsertQuery);
							}
					}
					else 
					{
						// With no Ibis1 rows for this promotion, expense type and product type,
						// every product gets exactly one row.
						sInsertQuery = "INSERT INTO IBIS1 (IBIPROM, IBICOM, IBITIPPROD, IBIPROD, IBIFECCAM, IBIPREANT, IBIPREACT, " +
							"IBIPERCOB, IBIPRE, IBIPAR, IBISUBP, IBIFECIP) VALUES ( " + conn.TratarCadena(iCIbisPromocion) +
							", " + conn.TratarCadena(sTipoGasto) + ", " + conn.TratarCadena(IbisTipoProducto) + ", " +
							conn.TratarCadena(IbisProducto) + ", " + conn.TratarFecha(dtIbisFechaCambio) + ", " + 
							conn.TratarNumeroNonQuery(iIbisPrecioAnterior) + ", " + conn.TratarNumeroNonQuery(iIbisPrecioActualizar) + 
							", " + conn.TratarCadena(sIbisPrecioporPercentajes) + ", " + conn.TratarCadena(sIbisparticipar) + ", " + 
							conn.TratarCadena(sIbisSubprecio) + ", " + conn.TratarCadena(sIbisFechaPrecio) + 
							", " + conn.TratarFecha(dtIbisFechaPrecio) + " )";
														
						objTransaccion.ExecuteNonQuery(sInsertQuery);
					}
				}
				objTransaccion.commitTransaction();
			} 
			catch (Exception ex) 
			{
				//Insert fallido		
				Log.LogException(ex, sQuerySelProd, sInsertQuery);
				// A failed rollback is only logged, so the first exception still ends here.
				try
				{
					if (objTransaccion != null)
						objTransaccion.rollbackTransaction();
				}
				catch(Exception ex2){Log.LogException(ex2);}
				return false;
			}
			// Only a committed transaction reaches this point and returns true.
			blnReturn = true;
			return blnReturn;
		}
	}
}
