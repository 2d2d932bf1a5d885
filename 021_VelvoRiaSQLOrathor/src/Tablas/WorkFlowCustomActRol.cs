/*
 * Creates WORKFLOWCUSTOMACTROL, which links each custom activity of a workflow to role ids.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WorkFlowCustomActRol
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // Each row is unique per workflow, activity and role, so an activity can have
                // several roles. The foreign key requires a matching WORKFLOWCUSTOMACT row, and
                // that table must be built before this one.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WORKFLOWCUSTOMACTROL (WCR_CODIGOWF VARCHAR2(50) NOT NULL, WCR_CUSTOMACTNOM VARCHAR2(50) NOT NULL, WCR_IDROL VARCHAR2(20) NOT NULL, CONSTRAINT PK_WORKFLOWCUSTOMACTROL PRIMARY KEY (WCR_CODIGOWF,WCR_CUSTOMACTNOM,WCR_IDROL), CONSTRAINT FK_WORKFLOWCUSTOMACTROL FOREIGN KEY (WCR_CODIGOWF,WCR_CUSTOMACTNOM)REFERENCES WORKFLOWCUSTOMACT (WCA_CODIGOWF,WCA_CUSTOMACTNOM))", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WorkFlowCustomActRol");
                throw ex;
            }
        }
    }
}
