/*
 * Creates the APIOBJECTSPARAMETERS table, holding named values per object, by running its CREATE
 * statement through the BBDD object. Errors are logged and rethrown, so an existing table stops
 * the caller with the database error.
 */
using System;
using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ApiObjectsParameters
    {
        public static void Construir(BBDD objBBDD) 
		{
            SQL strSQL=objBBDD.SQL;

            string[] strSQLCreate = {
                "CREATE TABLE APIOBJECTSPARAMETERS" +
                "(" +
                    "OBJECTNAME  VARCHAR2(250) NOT NULL, " +
                    "NAME        VARCHAR2(250) NOT NULL, " +
                    "VALUE       VARCHAR2(1000), " +
                    "CONSTRAINT PK_APIOBJECTSPARAMETERS PRIMARY KEY (OBJECTNAME, NAME)" +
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
                Log.LogException(e, "Error al crear la tabla ApiObjectsParameters");
                throw e;
            }
		}

    }
}
