/*
 * Checks whether TeCliCta holds rows for a company and applies a one-time change to the table's
 * structure. Existe counts matching rows, and Construir1 runs a fixed list of statements in order
 * on the database passed in.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	//Tabla que comunica Clientes y Cuentas
	public class TeCliCta
	{
		/// <summary>
		/// Counts the rows whose CLRCIEM matches the company code and returns true when there is at
		/// least one.
		/// </summary>
		public static bool Existe(string sCodigoEmpresa, BBDD objBBDD)
		{
			string sSQL;
			sSQL = "SELECT COUNT(*) FROM TeCliCta WHERE" + objBBDD.SQL.TratarCadena("CLRCIEM",sCodigoEmpresa);
			if (objBBDD.ExecuteInt64(sSQL) > 0)
				return true;
			return false;
		}
		public static void Construir1( BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			try
			{
				// The ADD statements must run before the UPDATEs, because the UPDATEs fill the new
				// columns: blanks for the text fields, 'RCUR' for CLRCMSEC, '01/01/0001' for
				// CLRCMFEC and 0 for CLRCPCP. The last UPDATE touches only rows whose CLRCBANC is
				// null.
				string[] sQueries = new string[] {
				"ALTER TABLE TECLICTA MODIFY CLRCCTAB CHAR(20)",
				"ALTER TABLE TECLICTA ADD CLRCIBPA CHAR(2)",
				"ALTER TABLE TECLICTA ADD CLRCIBDC CHAR(2)",
				"ALTER TABLE TECLICTA ADD CLRCBIC CHAR(11)",
				"ALTER TABLE TECLICTA ADD CLRCMREF CHAR(35)",
				"ALTER TABLE TECLICTA ADD CLRCMSEC CHAR(4)",
				"ALTER TABLE TECLICTA ADD CLRCMFEC DATE",
				"ALTER TABLE TECLICTA ADD CLRCPNOM CHAR(70)",
				"ALTER TABLE TECLICTA ADD CLRCPID CHAR(35)",
				"ALTER TABLE TECLICTA ADD CLRCPDIR CHAR(70)",
				"ALTER TABLE TECLICTA ADD CLRCPCP NUMBER(10)",
				"UPDATE TECLICTA SET CLRCIBPA = ' '",
				"UPDATE TECLICTA SET CLRCIBDC = ' '",
				"UPDATE TECLICTA SET CLRCBIC = ' '",
				"UPDATE TECLICTA SET CLRCMREF = ' '",
				"UPDATE TECLICTA SET CLRCMSEC = 'RCUR'",
				"UPDATE TECLICTA SET CLRCMFEC = '01/01/0001'",
				"UPDATE TECLICTA SET CLRCPNOM = ' '",
				"UPDATE TECLICTA SET CLRCPID = ' '",
				"UPDATE TECLICTA SET CLRCPDIR = ' '",
				"UPDATE TECLICTA SET CLRCPCP = 0",
				"UPDATE TECLICTA SET CLRCBANC = ' ' WHERE CLRCBANC IS NULL"
														  };
				// The first statement that fails stops the loop. The error is logged and rethrown,
				// and statements that already ran are not undone here.
				foreach (string item in sQueries)
				{
					objBBDD.ExecuteNonQuery(item);
				}
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la Tabla TECLICTA");
				throw e;
			}
		}

	}
}
