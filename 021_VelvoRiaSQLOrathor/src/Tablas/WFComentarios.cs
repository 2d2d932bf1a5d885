/*
 * Creates the WFCOMENTARIOS table, which stores comments tied to a workflow, an instance and a
 * task number, together with the user and the date. Any failure is logged and rethrown.
 */
using System;

using Zalvovex.BasesDatos;
using VelvoRia.Config;

using BrariTor;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WFComentarios
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // WFC_ID is NUMBER(4,0), so the primary key holds at most four digits, up to 9999.
                // Each comment is capped at 4000 characters.
                string[] sSQL = { "CREATE TABLE WFCOMENTARIOS (" +
                  "WFC_ID NUMBER(4,0) NOT NULL, " +
                  "WFC_WORKFLOW VARCHAR2(50) NOT NULL, " +
                  "WFC_INSTANCIA VARCHAR2(40) NOT NULL, " +
                  "WFC_NROTAREA NUMBER(4,0) NOT NULL, " +
                  "WFC_COMENTARIO VARCHAR2(4000), " +
                  "WFC_USUARIO VARCHAR2(15), " +
                  "WFC_FECHA DATE, " +
                  "CONSTRAINT PK_WFCOMENTARIOS PRIMARY KEY (WFC_ID)" +
                  " )"
                };
                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla ParDesc4");
                throw ex;
            }
        }
    }
}
