/*
 * Adds the AxFSRet column to AXASIPS and sets it to 0 on every existing row. The column's SQL type
 * is chosen by asking the BBDD which engine it targets. Errors are logged and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class AxAsiPs
    {
        public static void Construir1(BBDD objTransaccion)
        {
            String cSql = "";
            String cSql2 = "";
            SQL sql = objTransaccion.SQL;

            try
            {
                // Access gets a DOUBLE column. The Oracle branch and the SQL Server branch both
                // use NUMBER(17,2).
                if (objTransaccion.IsAccess())
                {
                    cSql = "ALTER TABLE AXASIPS ADD AxFSRet DOUBLE";
                    cSql2 = "UPDATE AXASIPS SET AxFSRet = 0";
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    cSql = "ALTER TABLE AXASIPS ADD AxFSRet NUMBER (17,2)";
                    cSql2 = "UPDATE AXASIPS SET AxFSRet = 0"; 
                }
                else if (objTransaccion.IsSqlServer())
                {
                    cSql = "ALTER TABLE AXASIPS ADD AxFSRet NUMBER (17,2)";
                    cSql2 = "UPDATE AXASIPS SET AxFSRet = 0";
                }
                // The ALTER must run before the UPDATE, because the UPDATE writes to the column it
                // creates.
                objTransaccion.ExecuteNonQuery(cSql);
                objTransaccion.ExecuteNonQuery(cSql2);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla AXASIPS");
                throw ex;
            }
        }
    }
}
