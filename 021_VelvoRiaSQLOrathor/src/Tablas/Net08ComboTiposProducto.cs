/*
 * Manages the product-type lookup table, whose codes are up to two characters long. Construir
 * creates the table with per-engine types and inserts six rows: V Vivienda, G Garage, T Trastero,
 * L Local, O Oficina and Ch Chalet. dtTiposProducto lists them by code, and Destruir drops the
 * table. The inserts depend on the CREATE that comes first, and a second call to Construir fails
 * on that CREATE.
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
	//				CLASE:  Net08ComboTiposProducto									
	// 			Proyecto: Orathor 2008										
	// 			Fecha Desarrollo: 18/09/2008							
	//																		
	//==========================================================

	#endregion

	public class Net08ComboTiposProducto
	{
		public static void Construir( BBDD objBBDD )
		{
			string sQuery = "";

			try
			{
				// The code column is two characters wide because Ch needs both positions. On the
				// Oracle providers and SQL Server it is CHAR(2), so single-letter codes such as V
				// are stored padded with a trailing space.
				if ( objBBDD.IsAccess() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposProducto(" +
						"Codigo\t\t\tVARCHAR(2)\t\tCONSTRAINT PKComboTipoProductoCodigo PRIMARY KEY, " +
						"Descripcion\tVARCHAR(100)\tCONSTRAINT NNComboTipoProductoDescripcion NOT NULL " +
						")";
				}
				else if ( objBBDD.IsOracle() || 
					objBBDD.IsOracleMS() ||
					objBBDD.IsOracleOleDB() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposProducto (" +
						"Codigo\t\t\tCHAR(2)\t\tCONSTRAINT PKComboTipoProductoCodigo PRIMARY KEY, " +
						"Descripcion\tCHAR(100)\tCONSTRAINT NNComboTipoProductoDescripcion NOT NULL " +
						")";
				}
				else if ( objBBDD.IsSqlServer() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposProducto (" +
						"Codigo\t\t\tCHAR(2)\t\tCONSTRAINT PKComboTipoProductoCodigo PRIMARY KEY, " +
						"Descripcion\tCHAR(100)\tCONSTRAINT NNComboTipoProductoDescripcion NOT NULL " +
						")";
				}
				objBBDD.ExecuteNonQuery ( sQuery );

				// Each code and description is formatted by the engine's SQL helper before it is
				// concatenated into the INSERT text.
				SQL objSQL = objBBDD.SQL;

				sQuery = 
					"INSERT INTO NET08ComboTiposProducto (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarCadena ( "V" ) + "," + 
					objSQL.TratarCadena ( "Vivienda" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposProducto (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarCadena ( "G" ) + "," + 
					objSQL.TratarCadena ( "Garage" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposProducto (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarCadena ( "T" ) + "," + 
					objSQL.TratarCadena ( "Trastero" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposProducto (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarCadena ( "L" ) + "," + 
					objSQL.TratarCadena ( "Local" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposProducto (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarCadena ( "O" ) + "," + 
					objSQL.TratarCadena ( "Oficina" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				// Ch is the only two-character code. Any new code must fit in two characters, or
				// the insert fails against the column width.
				sQuery = 
					"INSERT INTO NET08ComboTiposProducto (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarCadena ( "Ch" ) + "," + 
					objSQL.TratarCadena ( "Chalet" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );
			}
			catch ( Exception objException )
			{
				// The log carries the text of the INSERT or CREATE that failed, and then the
				// exception is rethrown to the caller.
				Log.LogException ( objException, new string[] {"Parámetros extra: Query = " + sQuery } );
				throw objException;
			}
		}

		public static void Destruir( BBDD objBBDD )
		{
			objBBDD.ExecuteNonQuery("DROP TABLE NET08ComboTiposProducto");
		}

		public static DataTable dtTiposProducto(BBDD objBBDD)
		{
			DataTable dtTiposProducto = new DataTable();

			// Ordering by code returns Ch, G, L, O, T, V, because C sorts before G. Chalet
			// therefore comes first, not last as it was inserted.
			string sQuery = "SELECT Codigo, Descripcion "
				+ "FROM Net08ComboTiposProducto "
				+ "ORDER BY Codigo";

			objBBDD.CargarDataTable ( dtTiposProducto, sQuery );

			return dtTiposProducto;
		}

	} // FIN Clase Net08ComboTiposProducto

} // FIN namespace VelvoRia.SQLOrathor.Tablas
