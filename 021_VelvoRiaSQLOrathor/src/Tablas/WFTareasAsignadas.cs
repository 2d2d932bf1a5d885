/*
 * Creates the WFTAREASASIGNADAS table, one row per workflow code, task number and GUID, holding
 * whom the task is assigned to and by whom, its state, BLOB input and output, level and execution
 * count.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WFTareasAsignadas
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // WFT_REVERTIDO and WFT_EJECEXITOSA both default to 'N', and a single check
                // constraint limits both to 'S' or 'N', so an insert with any other value in
                // either column fails.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WFTAREASASIGNADAS (WFT_WCODE VARCHAR2(50) NOT NULL, WFT_NUMEROTAREA NUMBER(4,0) NOT NULL, WFT_GUID VARCHAR2(40) NOT NULL, WFT_NROPROCESO NUMBER(4,0) NOT NULL, WFT_IDPERSONA VARCHAR2(15), WFT_IDROL VARCHAR2(20), WFT_FECHAASIG DATE, WFT_ASIGNADOPOR VARCHAR2(15), WFT_ESTADO VARCHAR2(10), WFT_COMENTARIO VARCHAR2(600), WFT_INPUT BLOB, WFT_OUTPUT BLOB, WFT_TIPORESULTADO BLOB, WFT_NIVEL NUMBER(4,0), WFT_NROEJECUCIONES NUMBER(4,0), WFT_REVERTIDO VARCHAR2(1) DEFAULT 'N', WFT_EJECEXITOSA VARCHAR2(1) DEFAULT 'N', CONSTRAINT PK_WFTAREASASIGNADAS PRIMARY KEY (WFT_WCODE, WFT_NUMEROTAREA, WFT_GUID), CONSTRAINT CK_WFTAREASASIGNADAS CHECK (WFT_REVERTIDO in ('S','N') and WFT_EJECEXITOSA in ('S','N')) )", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WFTareasAsignadas");
                throw ex;
            }
        }
    }
}
