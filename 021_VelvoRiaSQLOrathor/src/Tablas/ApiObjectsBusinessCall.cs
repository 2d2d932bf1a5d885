/*
 * Creates the APIOBJECTSBUSINESSCALL table by running its one CREATE statement through the BBDD
 * object. Any error is logged with a table-specific message and rethrown, so a caller building the
 * schema stops at the first table that fails, including one that already exists.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ApiObjectsBusinessCall
    {
        public static void Construir(BBDD objBBDD) 
		{
            SQL strSQL=objBBDD.SQL;

            string[] strSQLCreate = {
                "CREATE TABLE APIOBJECTSBUSINESSCALL" +
                "(" +
                    "OBJECTNAME  VARCHAR2(250) NOT NULL, " +
                    "ACTIONNAME  VARCHAR2(250) NOT NULL, " +
                    "CONSTRAINT  PK_APIOBJECTSBUSINESSCALL PRIMARY KEY (OBJECTNAME, ACTIONNAME)" +
                ")"
            };

            try
            {
                foreach (string strConsulta in strSQLCreate)
                {
                    objBBDD.ExecuteNonQuery(strConsulta);
                }
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al crear la tabla ApiObjectsBusinessCall");
                throw e;
            }
		}

    }
}
