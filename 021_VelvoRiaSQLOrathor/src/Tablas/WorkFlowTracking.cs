/*
 * Creates WORKFLOWTRACKING, where each row records a tracking event with the workflow's names and
 * GUID, the activity's names and execution status, and the event timestamp.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WorkFlowTracking
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // WT_ID is the single key, and as NUMBER(7,0) it accepts ids up to 9999999.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WORKFLOWTRACKING (WT_ID NUMBER(7,0) NOT NULL, WT_WFFULLNAME VARCHAR2(200), WT_WFASSEMBLYQUALIFIEDNAME VARCHAR2(200), WT_WFGUID VARCHAR2(40), WT_WFTRACKINGEVENT VARCHAR2(40), WT_ACTIVITYQUALIFIEDNAME VARCHAR2(200), WT_ACTIVITYNAME VARCHAR2(200), WT_ACTIVITYEXECUTIONSTATUS VARCHAR2(40), WT_EVENTDATE TIMESTAMP (6), CONSTRAINT PK_WORKFLOWTRACKING PRIMARY KEY (WT_ID))", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WorkFlowTracking");
                throw ex;
            }
        }
    }
}
