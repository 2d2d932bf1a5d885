/*
 * Creates or replaces the Oracle view VL_MOVIM_CENTROSCOSTOS, which lists per-article stock
 * movements tagged with up to four level codes and their names. The view merges four SELECT
 * branches with UNION. COSFAOL lines are split by the sign of FCGLUNI into 'Entrada' and 'Salida'.
 * Each INTART1 row is read twice: once through its LIIDAD codes as 'Entrada', and once through its
 * LIIOAD codes as 'Salida' with the quantity negated. Construir builds the statement text and runs
 * it on the BBDD it receives; any exception is logged and rethrown, so a failure reaches the
 * caller.
 */
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Has no fields or instance members; the view is built only through the static Construir, so
    /// no object of this class is needed.
    /// </summary>
    public class Vl_Movim_CentrosCostos
    {
        /// <summary>
        /// Every branch yields the same sixteen columns in the same order, as UNION requires.
        /// Because UNION rather than UNION ALL is used, rows equal in all sixteen columns appear
        /// once, so two identical movement lines collapse into one. DECODE turns FCGALBFAC 'A' or
        /// 'F' into a label and any other value into NULL. COSFAOL 'Salida' rows keep their stored
        /// negative quantity. The INTART1 'Salida' quantity is negated and rounded to three
        /// decimals, so 1.23456 becomes -1.235. INTART1 descriptions are found through
        /// ADMON1.ADEMP, so they are NULL when no ADMON1 row matches the level-1 code.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            // FORCE lets Oracle create the view even when a referenced table is missing, and OR
            // REPLACE lets the method run over an existing view. Each branch keeps a row only if
            // at least one of its four level codes is neither a single space nor NULL, and its
            // article code is set. Codes (' ', 'B', NULL, NULL) pass; (' ', NULL, ' ', NULL) do
            // not. Level names come from LEFT JOINs keyed on all codes down to that level, so an
            // unmatched level leaves its name NULL but keeps the row. A COSFAOL quantity of 0
            // counts as 'Entrada', and a NULL quantity matches neither branch and is dropped.
            string strSql = @"Create or Replace Force View VL_MOVIM_CENTROSCOSTOS AS (" +
            @"   SELECT " +
            @"     COSFAOL.FCGLAD1 N1_CODIGO, " +
            @"     ADMON1.ADDES1 N1_NOMBRE, " +
            @"     COSFAOL.FCGLAD2 N2_CODIGO, " +
            @"     ADMON2.ADDES2 N2_NOMBRE, " +
            @"     COSFAOL.FCGLAD3 N3_CODIGO, " +
            @"     ADMON3.ADDES3 N3_NOMBRE, " +
            @"     COSFAOL.FCGLAD4 N4_CODIGO, " +
            @"     ADMON4.ADDES4 N4_NOMBRE, " +
            @"     COSFAOL.FCGLCODART ARTICULO, " +
            @"     GARTICUL.ARTDES DESCRIPCION, " +
            @"     DECODE(COSFAOL.FCGALBFAC,'A','Albarán','F','Factura') TIPO, " +
            @"     COSFAOL.FCGFEC FECHA, " +
            @"     COSFAOL.FCGNRO DOCUMENTO, " +
            @"     COSFAOL.PRRCOD PROVEEDOR, " +
            @"     'Entrada' MOVIMIENTO, " +
            @"     COSFAOL.FCGLUNI CANTIDAD " +
            @"   FROM " +
            @"     COSFAOL LEFT JOIN ADMON1 ON " +
            @"       (COSFAOL.FCGLAD1 = ADMON1.ADCOD1) " +
            @"     LEFT JOIN ADMON2 ON " +
            @"       (COSFAOL.FCGLAD1 = ADMON2.ADCOD1 AND " +
            @"       COSFAOL.FCGLAD2 = ADMON2.ADCOD2) " +
            @"     LEFT JOIN ADMON3 ON " +
            @"       (COSFAOL.FCGLAD1 = ADMON3.ADCOD1 AND " +
            @"       COSFAOL.FCGLAD2 = ADMON3.ADCOD2 AND " +
            @"       COSFAOL.FCGLAD3 = ADMON3.ADCOD3) " +
            @"     LEFT JOIN ADMON4 ON " +
            @"       (COSFAOL.FCGLAD1 = ADMON4.ADCOD1 AND " +
            @"       COSFAOL.FCGLAD2 = ADMON4.ADCOD2 AND " +
            @"       COSFAOL.FCGLAD3 = ADMON4.ADCOD3 AND " +
            @"       COSFAOL.FCGLAD4 = ADMON4.ADCOD4) " +
            @"      LEFT JOIN GARTICUL ON " +
            @"       (COSFAOL.EMIBCOD = GARTICUL.EMIBCOD AND " +
            @"        COSFAOL.FCGLCODART = GARTICUL.ARTCOD) " +
            @"   WHERE " +
            @"     ((FCGLAD1 <> ' ' AND FCGLAD1 is not null) OR " +
            @"     (FCGLAD2 <> ' ' AND FCGLAD2 is not null) OR " +
            @"     (FCGLAD3 <> ' ' AND FCGLAD3 is not null) OR " +
            @"     (FCGLAD4 <> ' ' AND FCGLAD4 is not null)) AND " +
            @"     (FCGLCODART <> ' ' AND FCGLCODART is not null) AND " +
            @"     COSFAOL.FCGLUNI >= 0 " +
            @"   UNION " +
            @"   SELECT " +
            @"     COSFAOL.FCGLAD1 N1_CODIGO, " +
            @"     ADMON1.ADDES1 N1_NOMBRE, " +
            @"     COSFAOL.FCGLAD2 N2_CODIGO, " +
            @"     ADMON2.ADDES2 N2_NOMBRE, " +
            @"     COSFAOL.FCGLAD3 N3_CODIGO, " +
            @"     ADMON3.ADDES3 N3_NOMBRE, " +
            @"     COSFAOL.FCGLAD4 N4_CODIGO, " +
            @"     ADMON4.ADDES4 N4_NOMBRE, " +
            @"     COSFAOL.FCGLCODART ARTICULO, " +
            @"     GARTICUL.ARTDES DESCRIPCION, " +
            @"     DECODE(COSFAOL.FCGALBFAC, 'A', 'Albarán', 'F', 'Factura') TIPO, " +
            @"     COSFAOL.FCGFEC FECHA, " +
            @"     COSFAOL.FCGNRO DOCUMENTO, " +
            @"     COSFAOL.PRRCOD PROVEEDOR, " +
            @"     'Salida' MOVIMIENTO, " +
            @"     COSFAOL.FCGLUNI CANTIDAD " +
            @"   FROM " +
            @"     COSFAOL LEFT JOIN ADMON1 ON " +
            @"       (COSFAOL.FCGLAD1 = ADMON1.ADCOD1) " +
            @"     LEFT JOIN ADMON2 ON " +
            @"       (COSFAOL.FCGLAD1 = ADMON2.ADCOD1 AND " +
            @"       COSFAOL.FCGLAD2 = ADMON2.ADCOD2) " +
            @"     LEFT JOIN ADMON3 ON " +
            @"       (COSFAOL.FCGLAD1 = ADMON3.ADCOD1 AND " +
            @"       COSFAOL.FCGLAD2 = ADMON3.ADCOD2 AND " +
            @"       COSFAOL.FCGLAD3 = ADMON3.ADCOD3) " +
            @"     LEFT JOIN ADMON4 ON " +
            @"       (COSFAOL.FCGLAD1 = ADMON4.ADCOD1 AND " +
            @"       COSFAOL.FCGLAD2 = ADMON4.ADCOD2 AND " +
            @"       COSFAOL.FCGLAD3 = ADMON4.ADCOD3 AND " +
            @"       COSFAOL.FCGLAD4 = ADMON4.ADCOD4) " +
            @"      LEFT JOIN GARTICUL ON " +
            @"       (COSFAOL.EMIBCOD = GARTICUL.EMIBCOD AND " +
            @"       COSFAOL.FCGLCODART = GARTICUL.ARTCOD) " +
            @"   WHERE " +
            @"     ((FCGLAD1 <> ' ' AND FCGLAD1 is not null) OR " +
            @"     (FCGLAD2 <> ' ' AND FCGLAD2 is not null) OR " +
            @"     (FCGLAD3 <> ' ' AND FCGLAD3 is not null) OR " +
            @"     (FCGLAD4 <> ' ' AND FCGLAD4 is not null)) AND " +
            @"     (FCGLCODART <> ' ' AND FCGLCODART is not null) AND " +
            @"     COSFAOL.FCGLUNI < 0 " +
            @"   UNION " +
            @"   SELECT " +
            @"     INTART1.LIIDAD1 N1_CODIGO, " +
            @"     ADMON1.ADDES1 N1_NOMBRE, " +
            @"     INTART1.LIIDAD2 N2_CODIGO, " +
            @"     ADMON2.ADDES2 N2_NOMBRE, " +
            @"     INTART1.LIIDAD3 N3_CODIGO, " +
            @"     ADMON3.ADDES3 N3_NOMBRE, " +
            @"     INTART1.LIIDAD4 N4_CODIGO, " +
            @"     ADMON4.ADDES4 N4_NOMBRE, " +
            @"     INTART1.LIARTCOD ARTICULO, " +
            @"     GARTICUL.ARTDES DESCRIPCION, " +
            @"     'Intercambio' TIPO, " +
            @"     INTART1.LIINTFEC FECHA, " +
            @"     TO_CHAR(INTART1.INTCOD) DOCUMENTO, " +
            @"     0 PROVEEDOR, " +
            @"     'Entrada' MOVIMIENTO, " +
            @"     INTART1.LIARTUNI CANTIDAD " +
            @"   FROM " +
            @"     INTART1 LEFT JOIN ADMON1 ON " +
            @"       (INTART1.LIIDAD1 = ADMON1.ADCOD1) " +
            @"     LEFT JOIN ADMON2 ON " +
            @"       (INTART1.LIIDAD1 = ADMON2.ADCOD1 AND " +
            @"       INTART1.LIIDAD2 = ADMON2.ADCOD2) " +
            @"     LEFT JOIN ADMON3 ON " +
            @"       (INTART1.LIIDAD1 = ADMON3.ADCOD1 AND " +
            @"       INTART1.LIIDAD2 = ADMON3.ADCOD2 AND " +
            @"       INTART1.LIIDAD3 = ADMON3.ADCOD3) " +
            @"     LEFT JOIN ADMON4 ON " +
            @"       (INTART1.LIIDAD1 = ADMON4.ADCOD1 AND " +
            @"       INTART1.LIIDAD2 = ADMON4.ADCOD2 AND " +
            @"       INTART1.LIIDAD3 = ADMON4.ADCOD3 AND " +
            @"       INTART1.LIIDAD4 = ADMON4.ADCOD4) " +
            @"      LEFT JOIN GARTICUL ON " +
            @"       (ADMON1.ADEMP = GARTICUL.EMIBCOD AND " +
            @"       INTART1.LIARTCOD = GARTICUL.ARTCOD) " +
            @"   WHERE " +
            @"     ((LIIDAD1 <> ' ' AND LIIDAD1 is not null) OR " +
            @"     (LIIDAD2 <> ' ' AND LIIDAD2 is not null) OR " +
            @"     (LIIDAD3 <> ' ' AND LIIDAD3 is not null) OR " +
            @"     (LIIDAD4 <> ' ' AND LIIDAD4 is not null)) AND " +
            @"     (LIARTCOD <> ' ' AND LIARTCOD is not null) " +
            @"   UNION " +
            @"   SELECT " +
            @"     INTART1.LIIOAD1 N1_CODIGO, " +
            @"     ADMON1.ADDES1 N1_NOMBRE, " +
            @"     INTART1.LIIOAD2 N2_CODIGO, " +
            @"     ADMON2.ADDES2 N2_NOMBRE, " +
            @"     INTART1.LIIOAD3 N3_CODIGO, " +
            @"     ADMON3.ADDES3 N3_NOMBRE, " +
            @"     INTART1.LIIOAD4 N4_CODIGO, " +
            @"     ADMON4.ADDES4 N4_NOMBRE, " +
            @"     INTART1.LIARTCOD ARTICULO, " +
            @"     GARTICUL.ARTDES DESCRIPCION, " +
            @"     'Intercambio' TIPO, " +
            @"     INTART1.LIINTFEC FECHA, " +
            @"     TO_CHAR(INTART1.INTCOD) DOCUMENTO, " +
            @"     0 PROVEEDOR, " +
            @"     'Salida' MOVIMIENTO, " +
            @"     Round(INTART1.LIARTUNI * -1, 3) CANTIDAD " +
            @"   FROM " +
            @"     INTART1 LEFT JOIN ADMON1 ON " +
            @"       (INTART1.LIIOAD1 = ADMON1.ADCOD1) " +
            @"     LEFT JOIN ADMON2 ON " +
            @"       (INTART1.LIIOAD1 = ADMON2.ADCOD1 AND " +
            @"       INTART1.LIIOAD2 = ADMON2.ADCOD2) " +
            @"     LEFT JOIN ADMON3 ON " +
            @"       (INTART1.LIIOAD1 = ADMON3.ADCOD1 AND " +
            @"       INTART1.LIIOAD2 = ADMON3.ADCOD2 AND " +
            @"       INTART1.LIIOAD3 = ADMON3.ADCOD3) " +
            @"     LEFT JOIN ADMON4 ON " +
            @"       (INTART1.LIIOAD1 = ADMON4.ADCOD1 AND " +
            @"       INTART1.LIIOAD2 = ADMON4.ADCOD2 AND " +
            @"       INTART1.LIIOAD3 = ADMON4.ADCOD3 AND " +
            @"       INTART1.LIIOAD4 = ADMON4.ADCOD4) " +
            @"     LEFT JOIN GARTICUL ON " +
            @"       (ADMON1.ADEMP = GARTICUL.EMIBCOD AND " +
            @"       INTART1.LIARTCOD = GARTICUL.ARTCOD) " +
            @"   WHERE " +
            @"     ((LIIOAD1 <> ' ' AND LIIOAD1 is not null) OR " +
            @"     (LIIOAD2 <> ' ' AND LIIOAD2 is not null) OR " +
            @"     (LIIOAD3 <> ' ' AND LIIOAD3 is not null) OR " +
            @"     (LIIOAD4 <> ' ' AND LIIOAD4 is not null)) AND " +
            @"     (LIARTCOD <> ' ' AND LIARTCOD is not null) " +
            @" )";

            // Only the execution is guarded, since building the string cannot throw. A null
            // objTransaccion also fails inside this block, with a NullReferenceException that is
            // logged and rethrown.
            try
            {
                // Statements to run, in order; the view needs just one, and any statement added
                // here would run after it on the same BBDD.
                string[] lstSql =
                {
                    strSql
                };
                // Executes each entry in array order and stops at the first one that throws,
                // leaving later entries unrun.
                foreach (string strSiguiente in lstSql)
                {

                    // Runs the DDL text through the BBDD passed in; no result is read back.
                    objTransaccion.ExecuteNonQuery(strSiguiente);
                }
            }
            catch(System.Exception objException)
            {
                // Records the failure with a message naming the view before it propagates.
                Log.LogException(objException, "Error al crear la vista Vl_Movim_CentrosCostos");
                // Rethrowing lets the caller see the failure; without it a failed view build would
                // pass silently.
                throw objException;
            }
        }
    }
}
