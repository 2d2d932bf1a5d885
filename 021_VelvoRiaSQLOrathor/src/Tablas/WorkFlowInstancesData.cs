/*
 * Creates WORKFLOWINSTANCESDATA, which stores an instance's data in pieces numbered by WFI_SEQ,
 * then widens WFI_ID in a later step that needs the table Construir creates.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WorkFlowInstancesData
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // The key is WFI_ID plus WFI_SEQ, so one id can own many rows of up to 4000
                // characters each, told apart by WFI_SEQ. GUID and context id are required on each
                // row but are not part of the key.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WORKFLOWINSTANCESDATA (WFI_ID NUMBER(4,0) NOT NULL, WFI_GUID VARCHAR2(40) NOT NULL, WFI_CONTEXTID VARCHAR2(40) NOT NULL, WFI_SEQ NUMBER(4,0) NOT NULL, WFI_DATA VARCHAR2(4000), CONSTRAINT PK_WORFLOWINSTANCESDATA PRIMARY KEY (WFI_ID,WFI_SEQ))", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WorkFlowInstancesData");
                throw ex;
            }
        }
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // Widening WFI_ID to NUMBER(10) matches the same change made on WORKFLOWINSTANCES
                // and WORKFLOWINSTANCESLOG.
                string[] aSqlSentences = new string[] 
                { 
                    "ALTER TABLE WORKFLOWINSTANCESDATA MODIFY WFI_ID NUMBER(10)", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WORKFLOWINSTANCESDATA");
                throw ex;
            }
        }
    }
}
