/*
 * Creates WORKFLOWINSTANCESLOG with the same descriptive columns as WORKFLOWINSTANCES under a
 * WFIL_ prefix, then widens its id in a separate step that needs the table to exist already.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WorkFlowInstancesLog
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // Unlike WORKFLOWINSTANCES, GUID and context id here may be null. Only WFIL_ID is
                // unique, so many log rows can carry the same GUID.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WORKFLOWINSTANCESLOG (WFIL_ID NUMBER(4,0) NOT NULL, WFIL_GUID VARCHAR2(40), WFIL_CONTEXTID VARCHAR2(40), WFIL_DESCRIPTION VARCHAR2(120), WFIL_NAME VARCHAR2(120), WFIL_STATUS VARCHAR2(40), WFIL_TYPE VARCHAR2(120), WFIL_DATE TIMESTAMP (6), CONSTRAINT PK_WORKFLOWINSTANCESLOG PRIMARY KEY (WFIL_ID))", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WorkFlowInstancesLog");
                throw ex;
            }
        }
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // NUMBER(10) takes WFIL_ID from a four-digit to a ten-digit limit, e.g. id 10000
                // is rejected before this step and accepted after it.
                string[] aSqlSentences = new string[] 
                { 
                    "ALTER TABLE WORKFLOWINSTANCESLOG MODIFY WFIL_ID NUMBER(10)", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WORKFLOWINSTANCESLOG");
                throw ex;
            }
        }
    }
}
