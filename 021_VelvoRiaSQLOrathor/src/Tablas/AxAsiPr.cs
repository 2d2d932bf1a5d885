/*
 * Adds the NUMERIC(17,2) column AxFRRet to AXASIPR on the passed BBDD. Any failure is logged with
 * a fixed message and rethrown to the caller.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    class AxAsiPr
    {
        public static void Construir1(BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;

            try
            {
                string[] aSql = {
                            "ALTER TABLE AXASIPR ADD AxFRRet NUMERIC(17,2)"
                             };

                // Statements run in array order, and the first exception stops the loop.
                foreach (string cSql in aSql)
                {
                    objTransaccion.ExecuteNonQuery(cSql);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla AxAsiPr"); 
                throw ex;
            }
        }
    }
}
