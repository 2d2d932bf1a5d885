/*
 * Adds three nullable columns to RECFACG2: an amount with two decimals, a document type identifier
 * and a payment date.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de RecFacG2.
	/// </summary>
	public class RecFacG2
	{
		static public void Construir(BBDD objBBDD)
		{
			
			try
			{
				string[] aSQL = {@"ALTER TABLE RECFACG2 
                                    	ADD FCGIMPVO NUMBER(17,2)",
                                @"ALTER TABLE RECFACG2 
                                    	ADD IDTIPODOCUMENTO NUMBER(10)",
                                @"ALTER TABLE RECFACG2 
                                    	ADD FCGFECPAG DATE"};
				
				// Statements run in order; the first failure, such as a column that already
				// exists, skips the rest and is logged and rethrown.
				foreach (string strSQL in aSQL)
				objBBDD.ExecuteNonQuery(strSQL);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla RECFACG2");throw (ex ); 
				
			}
		}
		
	}
}
