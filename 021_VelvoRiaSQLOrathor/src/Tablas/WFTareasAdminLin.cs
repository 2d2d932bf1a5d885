/*
 * Creates the WFTAREASADMINLIN table of templates per administrative task and builds the query
 * that lists one task's templates. Its foreign key on WFT_CODIGOTAREAADMIN requires
 * WFTAREASADMINCAB to exist first.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WFTareasAdminLin
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // The key is the pair of WFT_ID and task code, so the same WFT_ID can appear under
                // different tasks.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WFTAREASADMINLIN (WFT_ID NUMBER(4,0) NOT NULL, WFT_CODIGOTAREAADMIN VARCHAR2(50) NOT NULL, WFT_NOMBREPLANTILLA VARCHAR2(300), WFT_PLANTILLA BLOB, WFT_COMENTARIO VARCHAR2(600), CONSTRAINT PK_WFFICHEROSTAREAADMINLIN PRIMARY KEY (WFT_ID,WFT_CODIGOTAREAADMIN), CONSTRAINT FK_WFFTADMINLIN_WFTADMIN FOREIGN KEY (WFT_CODIGOTAREAADMIN)REFERENCES WFTAREASADMINCAB (WFA_CODIGO))", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WFTareasAdminLin");
                throw ex;
            }
        }

        public static string SelectGetPlantillas(string sTarea, BBDD objBBDD)
        {
            string strSQL = "select WFT_CODIGOTAREAADMIN,WFT_ID,WFT_NOMBREPLANTILLA,WFT_PLANTILLA,WFT_COMENTARIO from WFTAREASADMINLIN where ";
            // The task filter comes from TratarCadena; WFFicherosTareaAdmin applies the same
            // filter in its union branch.
            strSQL += objBBDD.SQL.TratarCadena("WFT_CODIGOTAREAADMIN", sTarea);
            return strSQL;
        }
    }
}
