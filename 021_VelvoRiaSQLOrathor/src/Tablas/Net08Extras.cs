/*
 * Defines the table of extras for each promotion and reads single fields from it. Construir
 * creates NET08EXTRAS, keyed by promotion code plus extra code, with a foreign key to PROMOCIO, so
 * PROMOCIO has to exist first. Descripcion, Unidad, Precio and Existe each build the same WHERE
 * clause on both key columns and run it through the matching scalar Execute method on the given
 * connection.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.TiposDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	#region Documentación

	//==========================================================
	//																		
	//				CLASE:  Net08Extras									
	// 			Proyecto: Orathor 2008										
	// 			Fecha Desarrollo: 18/05/2007							
	//																		
	//==========================================================

	#endregion

	#region Funciones

	public class Net08Extras
	{
		public static void Construir( BBDD objTransaccion )
		{
			SQL objSQL = objTransaccion.SQL;

			try
			{
				// The DDL uses NUMBER types and is sent unchanged to whatever engine
				// objTransaccion is; it does not branch by engine the way the combo tables do.
				string[] sQueries = {
			   "CREATE TABLE NET08EXTRAS (" +
					 "PROMCOD CHAR(4), " +
					 "CODIGOEXTRA NUMBER(5), " +
					 "DESCRIPCION CHAR(200), " +
					 "UMEDIDA CHAR(2), " +
					 "PRECIO NUMBER(17,6), " +
					 "CONSTRAINT PKNET08EXTRAS PRIMARY KEY (PROMCOD,CODIGOEXTRA), " +
					 "CONSTRAINT FKNET08EXTRAS_PROMOCIO FOREIGN KEY (PROMCOD) REFERENCES PROMOCIO (PROMCOD)" +
					 ")" 
				};

				// Statements run in array order, so any statements added later that depend on the
				// table must follow the CREATE.
				foreach (string sQuery in sQueries)
				{
					objTransaccion.ExecuteNonQuery ( sQuery );
				}
			}
			catch (Exception  objException)
			{
				Log.LogException ( objException, new string[] {"Error al modificar Net08Extras"} );
				throw objException;
			}
		}

		public static string Descripcion( string sCodigoPromocion, int iCodigoExtra, BBDD objBBDD )
		{
			// The condition covers the whole primary key (PROMCOD, CODIGOEXTRA), so it matches at
			// most one row.
			string sQuery = "SELECT DESCRIPCION FROM NET08EXTRAS WHERE " + objBBDD.SQL.TratarCadena ( "PROMCOD", sCodigoPromocion ) +
				" AND " + objBBDD.SQL.TratarNumero ( "CODIGOEXTRA", iCodigoExtra );
			return objBBDD.ExecuteString ( sQuery );
		}

		public static string Unidad( string sCodigoPromocion, int iCodigoExtra, BBDD objBBDD )
		{
			string sQuery = "SELECT UMEDIDA FROM NET08EXTRAS WHERE " + objBBDD.SQL.TratarCadena ( "PROMCOD", sCodigoPromocion ) +
				" AND " + objBBDD.SQL.TratarNumero ( "CODIGOEXTRA", iCodigoExtra );
			return objBBDD.ExecuteString ( sQuery );
		}

		public static decimal Precio( string sCodigoPromocion, int iCodigoExtra, BBDD objBBDD )
		{
			string sQuery = "SELECT PRECIO FROM NET08EXTRAS WHERE " + objBBDD.SQL.TratarCadena ( "PROMCOD", sCodigoPromocion ) +
				" AND " + objBBDD.SQL.TratarNumero ( "CODIGOEXTRA", iCodigoExtra );
			return objBBDD.ExecuteDecimal ( sQuery );
		}

		public static bool Existe( string sCodigoPromocion, int iCodigoExtra, BBDD objBBDD )
		{
			// Because the key is unique, the count is 0 or 1. For example, promotion code plus
			// extra 3 gives 1 once that extra has been inserted, and Existe returns true.
			string sQuery = "SELECT COUNT(*) FROM NET08EXTRAS WHERE " + objBBDD.SQL.TratarCadena ( "PROMCOD", sCodigoPromocion ) +
				" AND " + objBBDD.SQL.TratarNumero ( "CODIGOEXTRA", iCodigoExtra );
			if (objBBDD.ExecuteInt64 (sQuery) > 0)
				return true;
			return false;
		}

	} // FIN class Net08Extras


	#endregion

} // FIN namespace VelvoRia.SQLOrathor.Tablas
