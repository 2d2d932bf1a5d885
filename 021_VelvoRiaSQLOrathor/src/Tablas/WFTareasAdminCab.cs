/*
 * Creates the WFTAREASADMINCAB table of task codes with short and long texts, and returns a select
 * over all of its rows.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WFTareasAdminCab
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // WFA_CODIGO is the key that WFTAREASADMINLIN and WFFICHEROSTAREAADMIN reference,
                // so this table has to be created before those.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WFTAREASADMINCAB (WFA_CODIGO VARCHAR2(50) NOT NULL, WFA_TEXTOCORTO VARCHAR2(300), WFA_TEXTOLARGO VARCHAR2(4000), CONSTRAINT PK_WFTAREASADMINISTRATIVAS PRIMARY KEY (WFA_CODIGO) )", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WFTareasAdminCab");
                throw ex;
            }
        }

        public static string SelectGetSql()
        {
            // The query has no filter and ends in a space, so any text appended to it stays
            // separated.
            string strSQL = "select WFA_CODIGO,WFA_TEXTOCORTO,WFA_TEXTOLARGO from WFTAREASADMINCAB ";
            return strSQL;
        }
    }
}
