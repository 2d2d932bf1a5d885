/*
 * Creates AEXPPROC, a two-date table keyed by aIFecAct, plus an index on aIFecAnt. The table is
 * created before its indexes. On Access a unique index on aIFecAct replaces the inline PRIMARY KEY
 * used by the Oracle variants and SQL Server, so on every engine no two rows share an aIFecAct
 * value.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Summary description for AExpProc.
    /// </summary>
    public class AExpProc
    {
        public static void Construir(BBDD objTransaccion)
        {
			string sSQL ="";
			string sIndice0 ="";
			string sIndice1 ="";

			try
			{
				if(objTransaccion.IsAccess())
				{                                      
					sSQL="CREATE TABLE AEXPPROC " +
					"(aIFecAct DATE, " +
					"aIFecAnt DATE" +
					")";

					sIndice1 ="CREATE UNIQUE INDEX IAExpProc ON AEXPPROC (aIFecAct)";

					sIndice0 = "CREATE INDEX uAExpProc ON AEXPPROC (aIFecAnt)";
				}
				else
				{
					if(objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
					{
						sSQL="CREATE TABLE AEXPPROC " +
							"(aIFecAct DATE NOT NULL PRIMARY KEY, " +
							"aIFecAnt DATE" +
							")";
						sIndice0="CREATE INDEX uAExpProc ON AEXPPROC (aIFecAnt)";
					}
					else
					{
						if(objTransaccion.IsSqlServer())
						{
							sSQL="CREATE TABLE AEXPPROC " +
								"(aIFecAct DATE NOT NULL PRIMARY KEY, " +
								"aIFecAnt DATE" +
								")";
							sIndice0="CREATE INDEX uAExpProc ON AEXPPROC (aIFecAnt)";
						}
					}
				
				}

				objTransaccion.ExecuteNonQuery(sSQL);
				// Skipped outside Access, where sIndice1 stays empty and the key comes from the
				// CREATE TABLE.
				if(objTransaccion.IsAccess())
				{
					objTransaccion.ExecuteNonQuery(sIndice1);
				}
				objTransaccion.ExecuteNonQuery(sIndice0);
			}
			catch(Exception e)
			{
				Log.LogException(e, "Error al crear la tabla AEXPPROC");
				throw e;
			}
		}
    }
}
