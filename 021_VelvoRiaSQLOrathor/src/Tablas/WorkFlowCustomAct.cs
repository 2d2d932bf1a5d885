/*
 * Creates WORKFLOWCUSTOMACT, one row per workflow code and custom activity name, with its type,
 * execution order and level, task code, external application, form references and branch data.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WorkFlowCustomAct
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // The composite key (WCA_CODIGOWF, WCA_CUSTOMACTNOM) is the target of
                // WORKFLOWCUSTOMACTROL's foreign key, so this table must be created first.
                // WCA_ESRAMAPRINCIPAL has no check constraint.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WORKFLOWCUSTOMACT (WCA_CODIGOWF VARCHAR2(50) NOT NULL, WCA_CUSTOMACTNOM VARCHAR2(50) NOT NULL, WCA_CUSTOMACTTIPO VARCHAR2(50), WCA_ORDENEJECUCION NUMBER(4,0), WCA_DESCRIPCION VARCHAR2(300), WCA_TAREAADMINISTRATIVA VARCHAR2(50), WCA_APLICACIONEXTERNA VARCHAR2(600), WCA_FORMMODULO VARCHAR2(300), WCA_FORMSCREENID VARCHAR2(300), WCA_NIVELEJECUCION NUMBER(4,0), WCA_BRANCHID VARCHAR2(50), WCA_ESRAMAPRINCIPAL VARCHAR2(1), CONSTRAINT PK_WORKFLOWCUSTOMACT PRIMARY KEY (WCA_CODIGOWF,WCA_CUSTOMACTNOM))", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WorkFlowCustomAct");
                throw ex;
            }
        }
    }
}
