/*
 * Builds and reads a lookup table of pool types with the same layout and the same three rows as
 * the garden table: integer codes 1 to 3 with the descriptions No, Privado and Comunitario.
 * Construir must run first and only once, because it issues CREATE TABLE and then the inserts.
 * dtTiposPiscina serves the rows sorted by code, and Destruir drops the table.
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
	//				CLASE:  Net08ComboTiposPiscina									
	// 			Proyecto: Orathor 2008										
	// 			Fecha Desarrollo: 18/09/2008							
	//																		
	//==========================================================

	#endregion

	public class Net08ComboTiposPiscina
	{
		public static void Construir( BBDD objBBDD )
		{
			string sQuery = "";

			try
			{
				// Only the column types change between engines. The Oracle providers share one
				// definition, and any other engine leaves sQuery as it was first set.
				if ( objBBDD.IsAccess() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposPiscina(" +
						"Codigo\t\t\t\tINTEGER\t\tCONSTRAINT PKComboTipoPiscinaCodigo PRIMARY KEY, " +
						"Descripcion\t\tVARCHAR(100) CONSTRAINT NNComboTipoPiscinaDescripcion NOT NULL " +
						")";
				}
				else if ( objBBDD.IsOracle() || 
					objBBDD.IsOracleMS() ||
					objBBDD.IsOracleOleDB() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposPiscina (" +
						"Codigo\t\t\t\tNUMBER(5)\tCONSTRAINT PKComboTipoPiscinaCodigo PRIMARY KEY, " +
						"Descripcion\t\tCHAR(100)\tCONSTRAINT NNComboTipoPiscinaDescripcion NOT NULL " +
						")";
				}
				else if ( objBBDD.IsSqlServer() )
				{
					sQuery =	
						"CREATE TABLE NET08ComboTiposPiscina (" +
						"Codigo\t\t\t\tINT\t\t\tCONSTRAINT PKComboTipoPiscinaCodigo PRIMARY KEY, " +
						"Descripcion\t\tCHAR(100)\tCONSTRAINT NNComboTipoPiscinaDescripcion NOT NULL " +
						")";
				}
				objBBDD.ExecuteNonQuery ( sQuery );

				// The SQL helper is taken from the same connection that will run the inserts, so
				// the literals it formats match the engine whose DDL was chosen above.
				SQL objSQL = objBBDD.SQL;

				sQuery = 
					"INSERT INTO NET08ComboTiposPiscina (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarNumeroNonQuery ( 1 ) + "," + 
					objSQL.TratarCadena ( "No" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposPiscina (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarNumeroNonQuery ( 2 ) + "," + 
					objSQL.TratarCadena ( "Privado" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );

				sQuery = 
					"INSERT INTO NET08ComboTiposPiscina (Codigo,Descripcion) VALUES (" + 
					objSQL.TratarNumeroNonQuery ( 3 ) + "," + 
					objSQL.TratarCadena ( "Comunitario" ) + 
					")";
				objBBDD.ExecuteNonQuery ( sQuery );
			}
			catch ( Exception objException )
			{
				// Whichever statement failed is attached to the log entry before the exception is
				// rethrown.
				Log.LogException ( objException, new string[] {"Parámetros extra: SQL = " + sQuery } );
				throw objException;
			}
		}

		public static void Destruir( BBDD objBBDD )
		{
			objBBDD.ExecuteNonQuery("DROP TABLE NET08ComboTiposPiscina");
		}

		public static DataTable dtTiposPiscina(BBDD objBBDD)
		{
			DataTable dtTiposPiscina = new DataTable();

			// The sort makes the rows come back in the order 1, 2, 3, whatever order the database
			// stores them in.
			string sQuery = "SELECT Codigo, Descripcion "
				+ "FROM Net08ComboTiposPiscina "
				+ "ORDER BY Codigo";

			objBBDD.CargarDataTable ( dtTiposPiscina, sQuery );

			return dtTiposPiscina;
		}

	} // FIN Clase Net08ComboTiposPiscina

} // FIN namespace VelvoRia.SQLOrathor.Tablas
