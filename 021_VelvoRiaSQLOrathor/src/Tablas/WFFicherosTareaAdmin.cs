/*
 * Creates the WFFICHEROSTAREAADMIN table, which holds BLOB items per workflow instance and
 * administrative task code, and builds the query that lists what one instance and task can see.
 * The table's foreign key to WFTAREASADMINCAB means that table must exist before Construir runs.
 * The select returns stored rows together with the task's templates from WFTAREASADMINLIN, with
 * both branches shaped to the same columns.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class WFFicherosTareaAdmin
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // Rows are unique per instance, task code and item number, and WFD_PUBLICO may
                // only hold 'S' or 'N'.
                string[] aSqlSentences = new string[] 
                { 
                    "CREATE TABLE WFFICHEROSTAREAADMIN (WFD_CODIGOINSTANCIAWF VARCHAR2(40) NOT NULL, WFD_CODIGOTAREAADMIN VARCHAR2(50) NOT NULL, WFD_NROITEM NUMBER(4,0) NOT NULL, WFD_FICHERO BLOB, WFD_PUBLICO VARCHAR2(1), WFD_COMENTARIO VARCHAR2(600), WFD_NOMBREFICHERO VARCHAR2(300), CONSTRAINT CK_WFFTAREAADMINFICHERO CHECK (WFD_PUBLICO in ('S', 'N')), CONSTRAINT PK_WFFICHEROSTAREAADMIN PRIMARY KEY (WFD_CODIGOINSTANCIAWF,WFD_CODIGOTAREAADMIN,WFD_NROITEM), CONSTRAINT FK_WFFTADMIN_WFTADMIN FOREIGN KEY (WFD_CODIGOTAREAADMIN)REFERENCES WFTAREASADMINCAB (WFA_CODIGO))", };
                foreach (string sSentencia in aSqlSentences)
                    objBBDD.ExecuteNonQuery(sSentencia);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla WFFicherosTareaAdmin");
                throw ex;
            }
        }

        public static string SelectGetFicherosAdjuntos(string sInstance, string sTarea, BBDD objBBDD)
        {
            string sql = "select WFD_CODIGOINSTANCIAWF, WFD_CODIGOTAREAADMIN, WFD_NROITEM, WFD_NOMBREFICHERO, WFD_FICHERO, WFD_PUBLICO, WFD_COMENTARIO from WFFICHEROSTAREAADMIN where ";
                sql += objBBDD.SQL.TratarCadena("WFD_CodigoInstanciaWF", sInstance) + " and (";
                // A stored row matches when it belongs to the instance and is either public ('S')
                // or attached to this task.
                sql += objBBDD.SQL.TratarCadena("WFD_Publico", "S") + " or ";
                sql += objBBDD.SQL.TratarCadena("WFD_CodigoTareaAdmin", sTarea) + ")";
                sql += " union all ";
                // The template branch repeats the instance as a literal with single quotes doubled
                // and null taken as empty, and returns the negated WFT_ID as item number, e.g.
                // template 3 comes back as -3.
                sql += "select '" + (sInstance ?? string.Empty).Replace("'", "''") + "' as WFD_CODIGOINSTANCIAWF, WFT_CodigoTareaAdmin as WFD_CODIGOTAREAADMIN, (WFT_ID * -1) as WFD_NROITEM, WFT_NombrePlantilla as WFD_NOMBREFICHERO, WFT_Plantilla as WFD_FICHERO, 'N' as WFD_PUBLICO, WFT_Comentario as WFD_COMENTARIO from WFTareasAdminLin where ";
                sql += objBBDD.SQL.TratarCadena("WFT_CodigoTareaAdmin", sTarea);

                return sql;
        }
    }
}
