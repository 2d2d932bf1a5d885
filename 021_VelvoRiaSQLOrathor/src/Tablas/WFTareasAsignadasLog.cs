/*
 * Creates WFTAREASASIGNADASLOG, which repeats the columns of WFTAREASASIGNADAS except
 * WFT_EJECEXITOSA and adds a WFT_ID primary key.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WFTareasAsignadasLog
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // Workflow code, task number and GUID are not a key here, so several log rows can
                // share them. Only WFT_ID must be unique, and as NUMBER(4,0) it is capped at 9999.
                // WFT_REVERTIDO defaults to 'N' and is checked to be 'S' or 'N'.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WFTAREASASIGNADASLOG (WFT_ID NUMBER(4,0) NOT NULL, WFT_WCODE VARCHAR2(50) NOT NULL, WFT_NUMEROTAREA NUMBER(4,0) NOT NULL, WFT_GUID VARCHAR2(40) NOT NULL, WFT_NROPROCESO NUMBER(4,0) NOT NULL, WFT_IDPERSONA VARCHAR2(15), WFT_IDROL VARCHAR2(20), WFT_FECHAASIG DATE, WFT_ASIGNADOPOR VARCHAR2(15), WFT_ESTADO VARCHAR2(10), WFT_COMENTARIO VARCHAR2(600), WFT_INPUT BLOB, WFT_OUTPUT BLOB, WFT_TIPORESULTADO BLOB, WFT_NIVEL NUMBER(4,0), WFT_NROEJECUCIONES NUMBER(4,0), WFT_REVERTIDO VARCHAR2(1) DEFAULT 'N', CONSTRAINT CK_WFTAREASASIGNADASLOG CHECK (WFT_REVERTIDO in ('S','N')), CONSTRAINT PK_WFTAREASASIGNADASLOG PRIMARY KEY (WFT_ID))", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WFTareasAsignadasLog");
                throw ex;
            }
        }
    }
}
