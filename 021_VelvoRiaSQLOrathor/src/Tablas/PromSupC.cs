/*
 * Creates and fills the PromSupC table, which holds one row of four numeric figures (PSotano,
 * PBaja, PElevada, PBCubierta) per promotion and product type. The table must exist before rows
 * are generated. GenerarRegistrosTipoProducto then adds a zero row for each product type of the
 * promotion that has no row yet. dtTotalColumnas and dtTotalGeneral read those rows back as
 * per-column sums or a single grand total for one promotion.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de PromSupC.
	/// </summary>
	public class PromSupC
	{
		public PromSupC()
		{
		}



		#region Construir PromSupC
		/// <summary>
		/// ON DELETE CASCADE removes a promotion's rows here when its Promocio row is deleted. The
		/// primary key allows only one row per PromCod and TipoProducto. Failures are logged with
		/// the query text and rethrown.
		/// </summary>
		public static void Construir1(BBDD objTransaccion)
		{
			string s = "";
			try
			{
				s= "CREATE TABLE PromSupC (PromCod CHAR(4) CONSTRAINT FKPromSC REFERENCES Promocio (PromCod) ON DELETE CASCADE, TipoProducto CHAR(2), PSotano NUMBER(9,2), PBaja NUMBER(9,2), PElevada NUMBER(9,2), PBCubierta NUMBER(9,2), PRIMARY KEY (PromCod,TipoProducto))";
				objTransaccion.ExecuteNonQuery(s);
			}
			catch(Exception oEx)
			{
				Log.LogException (oEx, "Parámetros extra: Query = " + s);
				throw oEx;
			}
		}
		#endregion

		#region Método GenerarRegistrosTipoProducto
		public static bool GenerarRegistrosTipoProducto(string sPromocion, BBDD objTransaccion)
		{
			bool bRetorno = false;
			string sQuery = "";
			string sInsert = "";
			string TipoProducto;
			DataTable dt = new DataTable();
			SQL sql = objTransaccion.SQL;

			try
			{
				// Takes the distinct ProdTip values of the promotion's products and drops those
				// already present for the promotion. For example, products of types A1, A1 and B2
				// with an existing B2 row yield one insert, for A1. A second call inserts nothing
				// and leaves edited rows untouched.
				sQuery= "SELECT DISTINCT ProdTip FROM Producto WHERE " +
								sql.TratarCadena("ProdPmc",sPromocion) + 
                                "AND ProdTip NOT IN ( SELECT TipoProducto  FROM PromSupC " +
                                                        "WHERE " + sql.TratarCadena("PromCod", sPromocion) + ")" ;
				// The select and every insert run inside one transaction. Commit happens only
				// after the loop, so on any exception the catch rolls back and either all missing
				// types get rows or none do.
				objTransaccion.beginTransaction();
	
				objTransaccion.CargarDataTable(dt, sQuery);
	
				foreach(DataRow oRow in dt.Rows)
				{
					
					TipoProducto = Convert.ToString(oRow["ProdTip"]);
	
					sInsert=	 "INSERT INTO PromSupC (PromCod, "   +
                                            		"TipoProducto, " +
                                            		"PSotano, PBaja, PElevada, PBCubierta) VALUES ( " +
                                            		     sql.TratarCadena(sPromocion) + ", " +
                                            		     sql.TratarCadena(TipoProducto) + ", " +
                                            		     sql.TratarNumeroNonQuery(0) + ", " +
                                            		     sql.TratarNumeroNonQuery(0) + ", " +
											 			 sql.TratarNumeroNonQuery(0) + ", " +
                                            		     sql.TratarNumeroNonQuery(0) + " )";
	
					objTransaccion.ExecuteNonQuery(sInsert);
				}
	
				objTransaccion.commitTransaction();
			}
			catch (Exception ex)
			{
				Log.LogException(ex, sQuery , sInsert);
				// The rollback is wrapped in its own try so that a rollback failure is only
				// logged. The original exception is logged above and not rethrown.
				try
				{
					if (objTransaccion != null)
						objTransaccion.rollbackTransaction();
				}
				catch (Exception ex_rollback)
				{
					Log.LogException(ex_rollback);
				}
			}
	
			bRetorno = true;
	
			return bRetorno;
		}
		#endregion
		/// <summary>
		/// Returns one row with the four column sums for the promotion. SUM over no rows gives
		/// NULL, so a promotion without rows yields NULLs rather than zeros.
		/// </summary>
		public static DataTable dtTotalColumnas(string sCodigoPromocion, BBDD objBBDD)
		{
			DataTable dt = new DataTable();
			string sQuery = "SELECT SUM(PSotano) AS TSotano, "+
							       "SUM(PBaja) AS TBaja, "+
							       "SUM(PElevada) AS TElevada, "+
							       "SUM(PBCubierta) AS TCubierta "+
							       "FROM PromSupC WHERE"  + 
								   objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
			objBBDD.CargarDataTable(dt, sQuery);
			return dt;
		}


		public static DataTable dtTotalGeneral(string sCodigoPromocion, BBDD objBBDD)
		{
			DataTable dt = new DataTable();
			// Adds the four column sums into one value. For example, sums of 10, 20, 0 and 5 give
			// a Total of 35; with no rows the NULL sums make Total NULL.
			string sQuery = "SELECT (SUM(PSotano)+SUM(PBaja)+SUM(PElevada)+SUM(PBCubierta)) AS Total "+
							       "FROM PromSupC WHERE"  + 
								   objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
			objBBDD.CargarDataTable(dt, sQuery);
			return dt;
		}

	}
}
