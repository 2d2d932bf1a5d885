/*
 * Creates the WFDESIGNER table, keyed by WFD_CODE, with a description, user, date, two BLOB
 * columns and a WFD_REVERSIBLE flag that defaults to 'S' and is checked to be 'S' or 'N'.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WFDesigner
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WFDESIGNER (WFD_CODE VARCHAR2(50) NOT NULL, WFD_DESCRIPTION VARCHAR2(300), WFD_USER VARCHAR2(10), WFD_DATETIME DATE, WFD_XOML BLOB, WFD_RULES BLOB, WFD_REVERSIBLE VARCHAR2(1) DEFAULT 'S', CONSTRAINT PK_WFDESIGNER_PK PRIMARY KEY (WFD_CODE), CONSTRAINT CK_WFDESIGNER CHECK (WFD_REVERSIBLE in ('S','N')) )", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                // A failure of the CREATE statement is logged with the table name and then
                // rethrown, so the caller still sees the error.
                Log.LogException(ex, "Error al crear la tabla WFDesigner");
                throw ex;
            }
        }
    }
}
