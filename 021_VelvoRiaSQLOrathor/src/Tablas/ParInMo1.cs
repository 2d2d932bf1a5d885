/*
 * Widens PIOInt in PARINMO1 to NUMBER(10), a whole number of up to ten digits; any database error
 * is logged and rethrown to the caller.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de ParInMo1.
	/// </summary>
	public class ParInMo1
	{
		static public void Construir(BBDD objBBDD)
		{
			SQL sOrt =objBBDD.SQL;
			string strSQL = @"ALTER TABLE PARINMO1 MODIFY PIOInt NUMBER(10)";
			
			try
			{
				objBBDD.ExecuteNonQuery (strSQL );
    				
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla ParInMo1");throw (ex ); 
				
			}
		}	
	}
}
