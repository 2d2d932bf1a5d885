/*
 * Creates, fills, reads and drops a lookup table of chalet types in which each row pairs a
 * one-character code with a description. Construir builds the CREATE TABLE for the current engine
 * and then inserts three fixed rows, so it has to run once, on a database that does not have the
 * table yet. dtTiposChalet reads the rows back and Destruir drops the table.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using System.Data;
using Zalvovex.TiposDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	#region Documentación

	//==========================================================
	//																		
	//				CLASE:  Net08ComboTiposChalet									
	// 			Proyecto: Orathor 2008										
	// 			Fecha Desarrollo: 18/09/2008							
	//																		
	//==========================================================

	#endregion

	public class Net08ComboTiposChalet
	{
		public static void Construir( BBDD objBBDD )
		{
			string sQuery = "";

			try
			{
				// Access gets VARCHAR columns, while the three Oracle providers and SQL Server
				// share the same CHAR definition, so on those engines descriptions come back
				// padded with spaces to 100 characters.
				if ( objBBDD.IsAccess() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposChalet(" +
						"Codigo\t\t\tVARCHAR(1)\t\tCONSTRAINT PKComboTipoChaletCodigo PRIMARY KEY, " +
						"Descripcion\tVARCHAR(100)\tCONSTRAINT NNComboTipoChaletDescripcion NOT NULL " +
						")";
				}
				else if ( objBBDD.IsOracle() || 
					objBBDD.IsOracleMS() ||
					objBBDD.IsOracleOleDB() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposChalet (" +
						"Codigo\t\t\tCHAR(1)\t\tCONSTRAINT PKComboTipoChaletCodigo PRIMARY KEY, " +
						"Descripcion\tCHAR(100)\tCONSTRAINT NNComboTipoChaletDescripcion NOT NULL " +
						")";
				}
				else if ( objBBDD.IsSqlServer() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposChalet (" +
						"Codigo\t\t\tCHAR(1)\t\tCONSTRAINT PKComboTipoChaletCodigo PRIMARY KEY, " +
						"Descripcion\tCHAR(100)\tCONSTRAINT NNComboTipoChaletDescripcion NOT NULL " +
						")";
				}
				// The table must exist before the inserts below can run. A second call to
				// Construir fails at this point, because the table already exists.
				objBBDD.ExecuteNonQuery ( sQuery );

				SQL objSQL = objBBDD.SQL;

				sQuery = 
					"INSERT INTO NET08ComboTiposChalet (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarCadena ( "A" ) + "," + 
					objSQL.TratarCadena ( "Adosado" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposChalet (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarCadena ( "P" ) + "," + 
					objSQL.TratarCadena ( "Pareado" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposChalet (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarCadena ( "I" ) + "," + 
					objSQL.TratarCadena ( "Individual" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );
			}
			catch ( Exception objException )
			{
				// sQuery holds the last statement assigned to it, so when ExecuteNonQuery fails,
				// the log shows the CREATE or the INSERT that broke before the exception goes back
				// to the caller.
				Log.LogException ( objException, new string[] {"Parámetros extra: Query = " + sQuery } );
				throw objException;
			}
		}

		public static void Destruir( BBDD objBBDD )
		{
			objBBDD.ExecuteNonQuery("DROP TABLE NET08ComboTiposChalet");
		}

		public static DataTable dtTiposChalet(BBDD objBBDD)
		{
			DataTable dtTiposChalet = new DataTable();

			// Ordering by code returns A Adosado, I Individual, P Pareado, not the order of
			// insertion (A, P, I).
			string sQuery = "SELECT Codigo, Descripcion "
				+ "FROM Net08ComboTiposChalet "
				+ "ORDER BY Codigo";

			objBBDD.CargarDataTable ( dtTiposChalet, sQuery );

			return dtTiposChalet;
		}

	} // FIN Clase Net08ComboTiposChalet

} // FIN namespace VelvoRia.SQLOrathor.Tablas
