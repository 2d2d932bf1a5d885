/*
 * Gathers shared code values and their display texts, as const fields and as static fields, for
 * groups such as yes/no flags, one-character markers, two-letter type codes, workflow actions,
 * results and states. Three static methods build code/label pair lists from the workflow values.
 */
using System.Collections;

#pragma warning disable 1591

namespace VelvoRia.Utils
{
    public class Constants
    {
        /// <summary>
        /// There are two code styles for yes: STRING_SI is "S" and STRING_YES is "Y". Yet
        /// STRING_SHOW_YES displays "SI", the same text as STRING_SHOW_SI.
        /// </summary>
        public const string STRING_NO = "N";
        public const string STRING_SI = "S";
        public const string STRING_YES = "Y";
        public const string STRING_TRUE = "TRUE";
        public const string STRING_FALSE = "FALSE";
        public const string STRING_SHOW_NO = "NO";
        public const string STRING_SHOW_SI = "SI";
        public const string STRING_SHOW_YES = "SI";

        /// <summary>
        /// These are single-character markers, each distinct from the others.
        /// </summary>
        public const string ASIENTO_GENERADO = "%";
        public const string ASIENTO_DE_CIERRE = "&";
        public const string ASIENTO_DE_APERTURA = "*";
        public const string ASIENTO_DE_REGULARIZACION = "$";
        public const string CONCEPTO_ASIENTO_PROVISIONAL = "Asiento Provisional de Apertura";
        public const string CONCEPTO_ASIENTO_REGULARIZACION = "Asiento de Regularizacion";
        public const string CONCEPTO_ASIENTO_CIERRE = "Asiento de Cierre";
        public const string CONCEPTO_ASIENTO_APERTURA = "Asiento de Apertura";

        /// <summary>
        /// Written as day/month/year, this matches the year-1 value DateUtil.NullValueGenexus,
        /// which DateUtil.IsNulo treats as null.
        /// </summary>
        public const string FECHA_NULA_GENEXUS = "01/01/0001";
        /// <summary>
        /// A single space, the same value as TIPO_CC_SIN_IMP_COSTOS, so a comparison cannot tell
        /// those two apart.
        /// </summary>
        public const string STRING_NULO = " ";
        public const string PAIS_ESPANA = "ES";
        public const string COD_RESULTADO_ERROR = "ERROR";

        public const string TIPO_CC_OBRA = "OB";
        public const string TIPO_CC_PROMOCION = "PR";
        public const string TIPO_CC_GASTOS_INMOV = "GI";
        public const string TIPO_CC_CENTRO_COSTOS = "CC";
        public const string TIPO_CC_GASTOS_ESTRU = "GE";
        public const string TIPO_CC_GASTOS_PERSONAL = "GP";
        public const string TIPO_CC_SIN_IMP_COSTOS = " ";
        public const string TIPO_CC_TODOS = "TT";
        public const string TIPO_CC_OBRA_DESC = "Obra";
        public const string TIPO_CC_GASTOS_PERSONAL_DESC = "Gastos Personal";
        public const string TIPO_CC_TODOS_DESC = "Todos";

        public const string POSICION_MENU_LEFT = "L";
        public const string POSICION_MENU_TOP = "T";
        public const string POSICION_MENU_BOTH = "B";

        /// <summary>
        /// From here the fields are static rather than const: they are read at run time and can be
        /// reassigned, which would change every reader. SI and NO carry the same values as
        /// STRING_SI and STRING_NO.
        /// </summary>
        public static string SI = "S";
        public static string NO = "N";

        public static int CONDICION_NOT_CONTAINS = 0;
        public static int CONDICION_CONTAINS = 1;

        public static string MANDAR_MAIL = "MMR";
        public static string RESPONDER_RESPONSABLE = "RRM";
        public static string EJECUTAR_ACCION = "EA";
        public static string SHOW_MANDAR_MAIL = "Mandar Mail";
        public static string SHOW_RESPONDER_RESPONSABLE = "Responder al Responsable";
        public static string SHOW_EJECUTAR_ACCION = "Ejecutar una accion";

        public static string RESULTADO_TAREA = "RT";
        public static string RESULTADO_OTRA = "O";
        public static string SHOW_RESULTADO_TAREA = "Tarea";
        public static string SHOW_RESULTADO_OTRA = "Otra";

        /// <summary>
        /// SUBJECT_RESPONDER_RESPONSABLE and SUBJECT_MANDAR_MAIL hold identical text.
        /// </summary>
        public static string SUBJECT_RESPONDER_RESPONSABLE = "Respuesta a tarea asiganda";
        public static string SUBJECT_MANDAR_MAIL = "Respuesta a tarea asiganda";
        public static string SUBJECT_ASIGNAR_TAREA = "Se ha asignado una tarea";

        public static string ESTADO_FINAL = "EF";
        public static string ESTADO_INICIAL = "EI";
        /// <summary>
        /// ESTADO_INTERMEDIO starts with ESTADO_INICIAL's "EI", so state codes must be compared
        /// whole, not by prefix.
        /// </summary>
        public static string ESTADO_INTERMEDIO = "EIN";
        public static string ESTADO_CORRIENDO = "RUN";
        public static string SHOW_ESTADO_FINAL = "Estado Final";
        public static string SHOW_ESTADO_INICIAL = "Estado Inicial";
        public static string SHOW_ESTADO_INTERMEDIO = "Estado Intermedio";

        public static string WF_COMPLETO = "Completo";
        public static string WF_EJECUTANDO = "Ejecutando";

        public static string TAREA_ASIGNADA_EJECUTAR = "Ejecutar";
        public static string TAREA_ASIGNADA_PENDIENTE = "Pendiente";
        public static string TAREA_ASIGNADA_FINALIZADA = "Finalizada";

        public static string ROL_ADMIN = "sa";
        public static string ESTADO_ACTIVO = "A";
        public static string ESTADO_INACTIVO = "I";

        public static string UC_NEW_MODE = "New";
        public static string UC_EDIT_MODE = "Edit";
        public static string UC_COLLAPSED_MODE = "Collapsed";

        public static string TRANSACTION_UPDATE = "Update";
        public static string TRANSACTION_WRITE = "Write";

        /// <summary>
        /// Returns a new ArrayList of string[2] items, code first and label second. A new array is
        /// made before each Add because the list stores the array reference; reusing one array
        /// would leave every entry showing the last pair.
        /// </summary>
        public static ArrayList getResultados()
        {
            ArrayList lista = new ArrayList();
            string[] item = new string[2];
            item[0] = RESULTADO_TAREA;
            item[1] = SHOW_RESULTADO_TAREA;
            lista.Add(item);
            item = new string[2];
            item[0] = RESULTADO_OTRA;
            item[1] = SHOW_RESULTADO_OTRA;
            lista.Add(item);
            return lista;
        }

        /// <summary>
        /// Three pairs, in the order MANDAR_MAIL, RESPONDER_RESPONSABLE, EJECUTAR_ACCION.
        /// </summary>
        public static ArrayList getAcciones()
        {
            ArrayList lista = new ArrayList();
            string[] item = new string[2];
            item[0] = MANDAR_MAIL;
            item[1] = SHOW_MANDAR_MAIL;
            lista.Add(item);
            item = new string[2];
            item[0] = RESPONDER_RESPONSABLE;
            item[1] = SHOW_RESPONDER_RESPONSABLE;
            lista.Add(item);
            item = new string[2];
            item[0] = EJECUTAR_ACCION;
            item[1] = SHOW_EJECUTAR_ACCION;
            lista.Add(item);
            return lista;
        }

        /// <summary>
        /// Pairs are ordered initial, intermediate, final; ESTADO_CORRIENDO has no entry.
        /// </summary>
        public static ArrayList getNivelEstados()
        {
            ArrayList lista = new ArrayList();
            string[] item = new string[2];
            item[0] = ESTADO_INICIAL;
            item[1] = SHOW_ESTADO_INICIAL;
            lista.Add(item);
            item = new string[2];
            item[0] = ESTADO_INTERMEDIO;
            item[1] = SHOW_ESTADO_INTERMEDIO;
            lista.Add(item);
            item = new string[2];
            item[0] = ESTADO_FINAL;
            item[1] = SHOW_ESTADO_FINAL;
            lista.Add(item);
            return lista;
        }
    }
}
