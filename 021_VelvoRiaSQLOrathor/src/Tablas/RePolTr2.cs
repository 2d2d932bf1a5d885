/*
 * Widens PoSICod in REPOLTR2 to NUMBER(10), up to ten whole digits; any database error is logged
 * and then rethrown to the caller.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class RePolTr2
	{
		static public void Construir(BBDD objBBDD)
		{
			SQL sOrt =objBBDD.SQL;
			string strSQL = @"ALTER TABLE REPOLTR2 MODIFY PoSICod NUMBER(10)";
			
			try
			{
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla RePolTr2");throw (ex ); 
				
			}
		}	
	}
}
