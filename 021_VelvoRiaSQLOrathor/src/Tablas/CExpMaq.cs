/*
 * Empties the CEXPMAQ table with a single DELETE run on the caller's BBDD. The provider checks
 * choose the same statement for Access, the Oracle variants and SQL Server. A failure is logged
 * and then rethrown to the caller.
 */
using System;
using Zalvovex;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class CExpMaq
	{
		public CExpMaq()
		{}

        #region Acciones
        public static void BorrarRegistros(BBDD objTransaccion)
        {
            // Declared before the provider checks so the variable is definitely assigned even when
            // no branch runs.
            string sSQL = "";

            try
            {
                if (objTransaccion.IsAccess())
                {
                    sSQL = "DELETE FROM CEXPMAQ";
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    sSQL = "DELETE FROM CEXPMAQ";
                }
                else if (objTransaccion.IsSqlServer())
                {
                    sSQL = "DELETE FROM CEXPMAQ";
                }

                objTransaccion.ExecuteNonQuery(sSQL);
            }
            catch (Exception e) 
            {
                Log.LogException(e, "Error al vaciar la tabla CEXPMAQ");
                throw e;
            }
        }
        #endregion
    }
}
