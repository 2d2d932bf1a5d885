/*
 * Schema step that adds the CHAR(15) column EmCPAlb to EMPCART1 through the caller's transaction
 * connection.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class EmpCart1
    {
        public static void Construir1 ( BBDD objTransaccion )
        {
            SQL sql = objTransaccion.SQL;
            try
            {
                string[] sSQL = 	{					
                    "ALTER TABLE EMPCART1 ADD EmCPAlb CHAR(15)"
                                };
                foreach ( string s in sSQL )
                {
                    objTransaccion.ExecuteNonQuery ( s );
                }
            }
            catch ( Exception objException )
            {
                // The failure is logged with a table-specific message and rethrown, so the
                // caller's transaction still sees the error.
                Log.LogException ( objException, "Error al modificar la Tabla EmpCart1" );
                throw ( objException );
            }
        }
    }
}
