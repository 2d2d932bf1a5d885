using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Creates the PromPorN routing rows that route commissions for the portals a development's
	/// products use.
	/// </summary>
	public class PromPorN
	{
        /// <summary>
        /// Genera los registros del mantenimiento de Funciones/PromPorN, que serán tratados
        /// en el módulo de Presupuestos. Así se evitará el mantenimiento de esta lista. La
        /// tabla PromPorN envía las comisiones del vendedor a una cuenta determinada.
        /// 22/09/2008: El Objetivo es que si la PromPorV involucrada en Producto.ProdPortal y
        /// existe en la tabla PromPorN ..., quiere decir que a Xfinance hay que enviarle las comisiones 
        /// de un agente, porque no admite que se le manden las del vendedor.
        /// </summary>
        /// <param name="sPromocion">Promoción</param>
        /// <param name="objTransaccion">Obj. transacción</param>
		public static bool GenerarRegistrosPromPorN(string sPromocion,
                                                    BBDD objTransaccion)
		{
			bool bResultado = false;
            string sSqlProducto = "";
			string sSqlPromPorN = "";
			string sSqlInsert = "";
			string sProdPmC;
			string sPromPorV;
			string sPromPorN = "";
            string sPromPDir = "";
            long lPromPCp = 0;
			System.Data.DataTable objProducto = new System.Data.DataTable();
			System.Data.DataTable objPromPorN = new System.Data.DataTable();
            SQL objSQL = objTransaccion.SQL;
			
			try
			{
				//Obtener los datos de la tabla Producto de la promoción.
                sSqlProducto = "SELECT DISTINCT ProdPmC, ProdPortal FROM Producto WHERE" + objTransaccion.SQL.TratarCadena("ProdPmC", sPromocion);
				//Obtener los datos de la tabla PromPorN de la promoción.
                sSqlPromPorN = "SELECT PromCod, PromPorV FROM PromPorN WHERE" + objTransaccion.SQL.TratarCadena("PromCod", sPromocion);

				// The transaction is opened before the reads, so the rows checked and the inserts
				// come from the same transaction.
				objTransaccion.beginTransaction();

				objTransaccion.CargarDataTable(objProducto, sSqlProducto);
				objTransaccion.CargarDataTable(objPromPorN, sSqlPromPorN);

				foreach (System.Data.DataRow objDataRow in objProducto.Rows)
				{
                    sProdPmC = Convert.ToString(objDataRow["ProdPmC"]);
                    sPromPorV = Convert.ToString(objDataRow["ProdPortal"]);

					// With no existing rows, one row is added for each distinct product and portal
					// pair.
					if (objPromPorN.Rows.Count > 0)
					{
						bool bExiste = false;
						foreach (DataRow objDataRowPromPorN in objPromPorN.Rows)
						{
							// The pair is inserted only when no existing PromPorN row has both
							// its code and its portal. Padding is trimmed because the columns can
							// be CHAR.
							if (Convert.ToString(objDataRowPromPorN["PromCod"]).TrimEnd(null) == Convert.ToString(sProdPmC).TrimEnd(null) &&
								Convert.ToString(objDataRowPromPorN["PromPorV"]).TrimEnd(null) == Convert.ToString(sPromPorV).TrimEnd(null))
								bExiste = true;
						}
							if (!bExiste)
							{
                                sSqlInsert = "INSERT INTO PromPorN ";
                                sSqlInsert = sSqlInsert + "(PromCod, PromPorV, PromPorN, PromPDir, PromPCp)";
                                sSqlInsert = sSqlInsert + " VALUES ( ";
                                sSqlInsert = sSqlInsert + objSQL.TratarCadena(sProdPmC) + ", ";
                                sSqlInsert = sSqlInsert + objSQL.TratarCadena(sPromPorV) + ", ";
                                // PromPorN and PromPDir are inserted empty and PromPCp as 0; the
                                // actual routing is filled in later through maintenance.
                                sSqlInsert = sSqlInsert + objSQL.TratarCadena(sPromPorN) + ", ";
                                sSqlInsert = sSqlInsert + objSQL.TratarCadena(sPromPDir) + ", ";
                                sSqlInsert = sSqlInsert + objSQL.TratarNumeroNonQuery(lPromPCp) + " )";

	                            objTransaccion.ExecuteNonQuery(sSqlInsert);
							}
					}
					else
					{
                        sSqlInsert = "INSERT INTO PromPorN ";
                        sSqlInsert = sSqlInsert + "(PromCod, PromPorV, PromPorN, PromPDir, PromPCp)";
                        sSqlInsert = sSqlInsert + " VALUES ( ";
                        sSqlInsert = sSqlInsert + objSQL.TratarCadena(sProdPmC) + ", ";
                        sSqlInsert = sSqlInsert + objSQL.TratarCadena(sPromPorV) + ", ";
                        sSqlInsert = sSqlInsert + objSQL.TratarCadena(sPromPorN) + ", ";
                        sSqlInsert = sSqlInsert + objSQL.TratarCadena(sPromPDir) + ", ";
                        sSqlInsert = sSqlInsert + objSQL.TratarNumeroNonQuery(lPromPCp) + " )";

                          objTransaccion.ExecuteNonQuery(sSqlInsert);						
					}
				}

				objTransaccion.commitTransaction();
				bResultado = true;
			}
			catch(Exception excepcion)
			{
				// Logs the last SQL built, then rolls back and returns false instead of
				// rethrowing.
				string[] aSqlInsert = {sSqlProducto, sSqlInsert};
                Log.LogException(excepcion, aSqlInsert );

				try
				{
					if(objTransaccion != null) objTransaccion.rollbackTransaction();
				}
				catch(Exception excepcionRollback)
				{
					Log.LogException(excepcionRollback);
				}
			}

			return bResultado;
		}    
    }
}
