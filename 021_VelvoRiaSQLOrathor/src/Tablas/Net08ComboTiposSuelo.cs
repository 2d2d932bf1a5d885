/*
 * Manages the floor-type lookup table, keyed by an integer code. Construir creates the table with
 * per-engine types and inserts two rows, 1 Gres and 2 Parquet. dtTiposSuelo loads them into a
 * DataTable, and Destruir drops the table. Construir must run before the read, and only while the
 * table is absent.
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
	//				CLASE:  Net08ComboTiposSuelo									
	// 			Proyecto: Orathor 2008										
	// 			Fecha Desarrollo: 18/09/2008							
	//																		
	//==========================================================

	#endregion

	
	public class Net08ComboTiposSuelo
	{
		public static void Construir( BBDD objBBDD )
		{
			string sQuery = "";

			try
			{
				// Unlike the other combo tables, each CREATE here is written as two concatenated
				// pieces. The column definitions match the garden and pool tables.
				if ( objBBDD.IsAccess() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposSuelo (Codigo\tINTEGER\t\t\tCONSTRAINT PKComboTiposSueloCodigo PRIMARY KEY, " +
						"Descripcion\t\t\tVARCHAR(100)\tCONSTRAINT NNComboTipoSueloDescripcion NOT NULL )";
				}
				else if ( objBBDD.IsOracle() || 
					objBBDD.IsOracleMS() ||
					objBBDD.IsOracleOleDB() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposSuelo (Codigo\tNUMBER(5)\tCONSTRAINT PKComboTiposSueloCodigo PRIMARY KEY, " +
						"Descripcion\t\t\tCHAR(100)\tCONSTRAINT NNComboTipoSueloDescripcion NOT NULL )";
				}
				else if ( objBBDD.IsSqlServer() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposSuelo (Codigo\tINT\t\t\tCONSTRAINT PKComboTiposSueloCodigo PRIMARY KEY, " +
						"Descripcion\t\t\tCHAR(100)\tCONSTRAINT NNComboTipoSueloDescripcion NOT NULL )";
				}
				objBBDD.ExecuteNonQuery ( sQuery );

				// Both codes go through TratarNumeroNonQuery so that the numeric literal follows
				// the current engine's format.
				SQL objSQL = objBBDD.SQL;

				sQuery = 
					"INSERT INTO NET08ComboTiposSuelo (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarNumeroNonQuery ( 1 ) + "," + 
					objSQL.TratarCadena ( "Gres" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposSuelo (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarNumeroNonQuery ( 2 ) + "," + 
					objSQL.TratarCadena ( "Parquet" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );
			}
			catch ( Exception objException )
			{
				// The failing statement is logged and the exception is rethrown so that the
				// caller's setup stops.
				Log.LogException ( objException, new string[] {"Parámetros extra: SQL = " + sQuery } );
				throw objException;
			}
		}

		public static void Destruir( BBDD objBBDD )
		{
			objBBDD.ExecuteNonQuery("DROP TABLE NET08ComboTiposSuelo");
		}

		public static DataTable dtTiposSuelo(BBDD objBBDD)
		{
			DataTable dtTiposSuelo = new DataTable();

			// No ORDER BY is given, so the row order is whatever the database returns rather than
			// being guaranteed as 1, 2.
			string sQuery = "SELECT Codigo, Descripcion "
				+ "FROM Net08ComboTiposSuelo";

			objBBDD.CargarDataTable ( dtTiposSuelo, sQuery );

			return dtTiposSuelo;
		}

	} // FIN Clase Net08ComboTiposSuelo

} // FIN namespace VelvoRia.SQLOrathor.Tablas
