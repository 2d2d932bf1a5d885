/*
 * Creates the Oracle-only NET14ACTIVIDADES lookup table of activity codes and descriptions and
 * supplies the SELECT that fills its grid. This table must exist before NET14CLIENTES is created,
 * because that table's CODACTIVIDAD foreign key points here.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14Actividades
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL odPAdo = objBBDD.SQL;
            try
            {
                // Statements run in array order. A failure stops the loop and is logged with a
                // fixed message rather than the query text.
                string[] sQuerys =
                {
                    "CREATE TABLE NET14ACTIVIDADES "+
                    "( "+
                    "CODACTIVIDAD NUMBER(4,0), "+
                    "DESCRIPCION VARCHAR2(50 BYTE), "+
                    "PRIMARY KEY (CODACTIVIDAD) ENABLE"+
                    " )"
                };

                foreach (string sQuery in sQuerys)
                    objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                string[] sParam = new string[]{"Error al crear la tabla NET14ACTIVIDADES"};
                Log.LogException(ex, sParam);
                throw ex;
            }
        }
        #region Métodos de construcción de QUERYS DATAGRIDS
        /// <summary>
        /// Has no ORDER BY, so rows come back in whatever order the database returns them.
        /// </summary>
        public static string GetSQLGrid()
        {
            string sQuery;
            sQuery = "SELECT CodActividad, Descripcion " +
                     "FROM Net14Actividades";

            return sQuery;
        }
        #endregion
    }
}
