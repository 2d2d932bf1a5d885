/*
 * Creates WORKFLOWINSTANCESLOGDATA, which stores text in numbered pieces per id, then widens its
 * id column in a separate step. Construir must run before Construir1, because the ALTER needs the
 * table to exist.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WorkFlowInstanceLogData
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // Rows are keyed by WFILD_ID and WFILD_SEQ, with each piece up to 4000 characters
                // in WFILD_DATA. WFILD_ID starts as NUMBER(4,0), so its maximum is 9999.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WORKFLOWINSTANCESLOGDATA (WFILD_ID NUMBER(4,0) NOT NULL, WFILD_SEQ NUMBER(4,0) NOT NULL, WFILD_DATA VARCHAR2(4000), CONSTRAINT PK_WORKFLOWINSTANCESLOGDATA PRIMARY KEY (WFILD_ID,WFILD_SEQ))", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WorkFlowInstanceLogData");
                throw ex;
            }
        }
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // Raising WFILD_ID to NUMBER(10) allows ids up to 9999999999 and keeps the values
                // already stored.
                string[] aSqlSentences = new string[] 
                { 
                    "ALTER TABLE WORKFLOWINSTANCESLOGDATA MODIFY WFILD_ID NUMBER(10)", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WORKFLOWINSTANCESLOGDATA");
                throw ex;
            }
        }
    }
}
