/*
 * Creates WORKFLOWINSTANCES, one row per numeric id with the instance GUID, context id,
 * description, name, status, type and a timestamp, then widens the id column in a second step.
 * Construir has to run before Construir1, which alters the existing table.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WorkFlowInstances
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // WFI_ID is the only key, so GUID and context id may repeat. As NUMBER(4,0) it
                // holds at most 9999 ids until Construir1 runs.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WORKFLOWINSTANCES (WFI_ID NUMBER(4,0) NOT NULL, WFI_GUID VARCHAR2(40) NOT NULL, WFI_CONTEXTID VARCHAR2(40) NOT NULL, WFI_DESCRIPTION VARCHAR2(120), WFI_NAME VARCHAR2(120), WFI_STATUS VARCHAR2(40), WFI_TYPE VARCHAR2(120), WFI_DATE TIMESTAMP (6), CONSTRAINT PK_WORFLOWINSTANCES PRIMARY KEY (WFI_ID) )", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WorkFlowInstances");
                throw ex;
            }
        }
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // NUMBER(10) raises the id limit from four digits to ten, e.g. id 10000 fails
                // before this step and fits after it.
                string[] aSqlSentences = new string[] 
                { 
                    "ALTER TABLE WORKFLOWINSTANCES MODIFY WFI_ID NUMBER(10)", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WORKFLOWINSTANCES");
                throw ex;
            }
        }
    }
}
