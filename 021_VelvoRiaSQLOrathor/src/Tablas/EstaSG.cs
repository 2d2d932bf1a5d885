/*
 * Ensures EstaSG holds one default station row for the current database kind, inserting it only
 * when a count query finds no identical row. Access rows are marked with EstaBD 'AC' and the three
 * Oracle providers with 'OR'. SQL Server and any other kind raise an exception.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class EstaSG
	{
		//Métodos estáticos
		public static void RellenarPorDefecto(BBDD db)
		{
			// Each query overwrites this as it is built, so the error log shows the last statement
			// attempted. It stays empty if the failure came before the first one.
			string sQuery = "";
			try
			{
				if(db.IsAccess())
				{
					sQuery = "SELECT COUNT(*) FROM EstaSG WHERE EstaCod = " + db.SQL.TratarCadena("dishm") + " AND UserIdCod = " + db.SQL.TratarCadena("dishm") + " AND UserCod = ' ' AND EstaAct = " + db.SQL.TratarNumero(0) + " AND EstaBD = " + db.SQL.TratarCadena("AC");
					
					// Checking before inserting lets this run repeatedly without adding
					// duplicates. An existing row is only logged.
					if (db.ExecuteInt(sQuery) == 0)
					{
						sQuery = "INSERT INTO EstaSG (EstaCod,UserIdCod,UserCod,EstaAct,EstaBD) VALUES (" + db.SQL.TratarCadena("dishm") + "," + db.SQL.TratarCadena("dishm") + ",' ',"  + db.SQL.TratarNumeroNonQuery(0) + "," + db.SQL.TratarCadena("AC") + ")";
						
						db.ExecuteNonQuery(sQuery);					
					}
					else
						Log.LogFormateado("No se insertó el registro EstaSG porque ya existía. Versión: Access");
				}
				else if (db.IsOracleMS() || db.IsOracle() || db.IsOracleOleDB())
				{
					sQuery = "SELECT COUNT(*) FROM EstaSG WHERE EstaCod = " + db.SQL.TratarCadena("dishm") + " AND UserIdCod = " + db.SQL.TratarCadena("dishm") + " AND UserCod = ' ' AND EstaAct = " + db.SQL.TratarNumero(0) + " AND EstaBD = " + db.SQL.TratarCadena("OR");
					
					if (db.ExecuteInt(sQuery) == 0)
					{
						sQuery = "INSERT INTO EstaSG (EstaCod,UserIdCod,UserCod,EstaAct,EstaBD) VALUES (" + db.SQL.TratarCadena("dishm") + "," + db.SQL.TratarCadena("dishm") + ",' ',"  + db.SQL.TratarNumeroNonQuery(0) + "," + db.SQL.TratarCadena("OR") + ")";				
						db.ExecuteNonQuery(sQuery);					
					}
					else
						Log.LogFormateado("No se insertó el registro EstaSG porque ya existía. Versión: Oracle");
				}
				else if (db.IsSqlServer())
				{
					throw new Exception("Versión SQLServer no soportada");
				}
				else
				{
					throw new Exception("Versión de BDD no esperada");
				}

			}
			catch (Exception objExcepcion)
			{
				//Manejo de excepcion
				string[] asParametros = {"Parámetros extra: Query = " + sQuery};
				Log.LogException(objExcepcion, asParametros);
				throw objExcepcion;					
			}

		}

	}
}
