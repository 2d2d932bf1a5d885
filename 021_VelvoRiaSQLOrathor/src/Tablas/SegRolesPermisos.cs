/*
 * Creates the SEGROLESPERMISOS table, which pairs a role code of up to ten bytes with a window
 * code of up to sixty bytes. The composite primary key lets each role and window pair appear at
 * most once, and no rows are inserted.
 */
using System;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class SegRolesPermisos
    {

        public static void Construir(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSqlOrathor = objBBDD.SQL;

            try
            {                
                string[] cmd = {"CREATE TABLE SEGROLESPERMISOS "
                +"( "
                +"SGP_ROL VARCHAR2(10 BYTE) NOT NULL, "
                +"SGP_CODVENTANA VARCHAR2(60 BYTE) NOT NULL, "
                +"CONSTRAINT PK_SEGGRUPOSPERMISOS PRIMARY KEY (SGP_ROL,SGP_CODVENTANA))"
                };

                foreach (string cmdAEjecutar in cmd)
                {
                    objBBDD.ExecuteNonQuery(cmdAEjecutar);
                }
            }
            catch (System.Exception ex)
            {
                // The failure is logged, then passed on to the caller.
                BrariTor.Log.LogException(ex, "Error al crear la tabla SegRolesPermisos");
                throw ex;
            }
        }
    }
}
