/*
 * Widens RECOCTA to 20 characters and adds three character columns to RECOCON, then sets each new
 * column to a single space on every existing row.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class ReCoCon
	{
		static public void Construir1(BBDD objBBDD)
		{
			SQL sOrt =objBBDD.SQL;
			try
			{
				// The ALTER statements must come before the UPDATEs, which use the new columns.
				// The first failing statement stops the rest, and the error is logged and
				// rethrown.
				string[] aSQL = { @"ALTER TABLE RECOCON MODIFY RECOCTA CHAR(20)",
									@"ALTER TABLE RECOCON ADD RECOIBPA CHAR(2)",
									@"ALTER TABLE RECOCON ADD RECOIBDC CHAR(2)",
									@"ALTER TABLE RECOCON ADD RECOBIC CHAR(11)",
									@"UPDATE RECOCON SET RECOIBPA = ' '",
									@"UPDATE RECOCON SET RECOIBDC = ' '",
									@"UPDATE RECOCON SET RECOBIC = ' '"};
				
				foreach (string strSQL in aSQL)
					objBBDD.ExecuteNonQuery(strSQL);
			}
			catch (Exception ex)
			{
				Log.LogException(ex,"Error al modificar la Tabla RECOCON");
				throw ex;
			};
		}
	}
}
