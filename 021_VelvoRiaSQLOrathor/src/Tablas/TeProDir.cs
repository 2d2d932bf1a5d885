/*
 * Widens the PRRDIDIR column of TEPRODIR to CHAR(80) through a one-statement array; any database
 * error is logged and rethrown to the caller.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class TeProDir
	{
		public TeProDir()
		{
		}

		static public void Construir1(BBDD objBBDD)
		{
			SQL sOrt =objBBDD.SQL;
			try
			{
				string[] aSQL = { @"ALTER TABLE TEPRODIR MODIFY PRRDIDIR CHAR(80)"};
				
				foreach (string strSQL in aSQL)
					objBBDD.ExecuteNonQuery(strSQL);
			}
			catch (Exception ex)
			{
				Log.LogException(ex,"Error al crear la tabla TEPRODIR");
				throw ex;
			};
		}
	}
}
