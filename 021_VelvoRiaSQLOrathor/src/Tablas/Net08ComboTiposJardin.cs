/*
 * Manages a lookup table of garden types keyed by a small integer code. Construir chooses integer
 * column types per engine, creates the table and inserts three rows numbered 1 to 3. dtTiposJardin
 * returns them sorted by code, and Destruir drops the table. Construir has to come before any
 * read, and it can only succeed while the table does not exist.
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
	//				CLASE:  Net08ComboTiposJardin									
	// 			Proyecto: Orathor 2008										
	// 			Fecha Desarrollo: 18/09/2008							
	//																		
	//==========================================================

	#endregion

	public class Net08ComboTiposJardin
	{
		public static void Construir( BBDD objBBDD )
		{
			string sQuery = "";

			try
			{
				// The code column is INTEGER on Access, NUMBER(5) on the Oracle providers (at most
				// five digits) and INT on SQL Server.
				if ( objBBDD.IsAccess() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposJardin(" +
						"Codigo\t\t\tINTEGER\t\tCONSTRAINT PKComboTipoJardinCodigo PRIMARY KEY, " +
						"Descripcion\tVARCHAR(100) CONSTRAINT NNComboTipoJardinDescripcion NOT NULL " +
						")";
				}
				else if ( objBBDD.IsOracle() || 
					objBBDD.IsOracleMS() ||
					objBBDD.IsOracleOleDB() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposJardin (" +
						"Codigo\t\t\tNUMBER(5)\tCONSTRAINT PKComboTipoJardinCodigo PRIMARY KEY, " +
						"Descripcion\tCHAR(100)\tCONSTRAINT NNComboTipoJardinDescripcion NOT NULL " +
						")";
				}
				else if ( objBBDD.IsSqlServer() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposJardin (" +
						"Codigo\t\t\tINT\t\t\tCONSTRAINT PKComboTipoJardinCodigo PRIMARY KEY, " +
						"Descripcion\tCHAR(100)\tCONSTRAINT NNComboTipoJardinDescripcion NOT NULL " +
						")";
				}
				objBBDD.ExecuteNonQuery ( sQuery );

				// The numeric codes go through TratarNumeroNonQuery and the descriptions through
				// TratarCadena, both from the engine's SQL helper, so each literal is written in
				// the format of the current engine.
				SQL objSQL = objBBDD.SQL;

				sQuery = 
					"INSERT INTO NET08ComboTiposJardin (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarNumeroNonQuery ( 1 ) + "," + 
					objSQL.TratarCadena ( "No" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposJardin (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarNumeroNonQuery ( 2 ) + "," + 
					objSQL.TratarCadena ( "Privado" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposJardin (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarNumeroNonQuery ( 3 ) + "," + 
					objSQL.TratarCadena ( "Comunitario" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );
			}
			catch ( Exception objException )
			{
				// The logged query is the statement that was being run when the error happened,
				// and the exception is then thrown again so the caller still sees the failure.
				Log.LogException ( objException, new string[] {"Parámetros extra: Query = " + sQuery } );
				throw objException;
			}
		}

		public static void Destruir( BBDD objBBDD )
		{
			objBBDD.ExecuteNonQuery("DROP TABLE NET08ComboTiposJardin");
		}

		public static DataTable dtTiposJardin(BBDD objBBDD)
		{
			DataTable dtTiposJardin = new DataTable();

			// Rows come back as 1 No, 2 Privado, 3 Comunitario.
			string sQuery = "SELECT Codigo, Descripcion "
				+ "FROM Net08ComboTiposJardin "
				+ "ORDER BY Codigo";

			objBBDD.CargarDataTable ( dtTiposJardin, sQuery );

			return dtTiposJardin;
		}

	} // FIN Clase Net08ComboTiposJardin

} // FIN namespace VelvoRia.SQLOrathor.Tablas
