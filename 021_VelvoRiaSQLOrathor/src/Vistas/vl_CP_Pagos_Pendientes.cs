/*
 * Defines the Oracle view VL_CP_PAGOS_PENDIENTES, which lists unpaid CARPAGO receipts with a
 * non-zero balance together with unpaid DOCCP documents. The DDL is one string executed once
 * through ExecuteNonQuery. Because the statement uses FORCE, Oracle creates the view even when a
 * referenced object is missing or invalid, and the view stays invalid until that object is usable.
 * Failures are logged with the view name and rethrown.
 */
using BrariTor;
using System;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Both branches return 16 columns in the same order. The Documentos branch supplies the
    /// constants ' ' for N_Factura and Retencion, 0 for N_Recibo and
    /// TO_DATE('01/01/0001','DD/MM/YYYY') for F_Factura, so each column keeps a type compatible
    /// with the Recibos branch. Tipo_Documento adds 'D' (Pago Domiciliado) and 'G' (Confirming) to
    /// the usual E, C, T, P and R, and any other code gives null.
    /// </summary>
    public class vl_CP_Pagos_Pendientes
    {
        /// <summary>
        /// Creates or replaces the view through the given database object, and an exception is the
        /// only failure signal.
        /// </summary>
        public static void Construir(Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            Zalvovex.BasesDatos.SQL sSQL = objTransaccion.SQL;

            // The Recibos Importe is CPIMP minus the summed CPPOR.CPIMPPOR rows that match on the
            // five key columns, with a null sum counted as 0. The same expression is repeated in
            // WHERE because the alias is not visible there. For example, CPIMP 750 with one CPPOR
            // row of 750 gives 0, so that receipt drops out of the view.
            try
            {
                // No acceptance date or account is required here. Recibos only need CPEmpDCP,
                // CPNroDCP, CPRecAgru and CPFecPag unset, and Documentos only need DCPFecPag
                // unset. Dates are compared against TO_DATE('01/01/0001','DD/MM/YYYY'), so the
                // comparison does not depend on the session's date format.
                string aSQL = "CREATE OR REPLACE FORCE VIEW VL_CP_PAGOS_PENDIENTES " +
                              "AS SELECT 'Recibos' as Tipo, " +
                              "          R1.EMIBCOD as Empresa, " +
                              "          R1.CPPRO as Proveedor, " +
                              "          TRIM(R2.PRREMPR) || TRIM(R2.PRRAPE1) || TRIM(R2.PRRAPE2) || TRIM(',' || R2.PRRNOM) as Nombre_Proveedor, " +
                              "          DECODE(R1.CPTIP,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo','D','Pago Domiciliado','G','Confirming') as Tipo_Documento, " +
                              "          R1.CPFACNRO as N_Factura, " +
                              "          R1.CPFACFEC as F_Factura, " +
                              "          R1.CPREC as N_Recibo, " +
                              "          R1.CPNROTAL as N_Documento, " +
                              "          R1.CPFVTO as F_Vencimiento, " +
                              "          R1.CPRETEN as Retencion, " +
                              "          R1.CPDOM as Cod_Dom, " +
                              "          R3.DOMDEN as Nom_Dom, " +
                              "          R1.CPOBRCOD as Obra_Promoción, " +
                              "          DECODE(R5.PROMDEN, null, R4.OBRDES, R5.PROMDEN) as Nombre, " +
                              "          (SELECT R1.CPIMP - DECODE(SUM(CPPOR.CPIMPPOR),null,0,SUM(CPPOR.CPIMPPOR)) " +
                              "           FROM   CPPOR " +
                              "           WHERE  CPPOR.EMIBCOD = R1.EMIBCOD AND " +
                              "                  CPPOR.CPPRO = R1.CPPRO AND " +
                              "                  CPPOR.CPFACNRO = R1.CPFACNRO AND " +
                              "                  CPPOR.CPFACFEC = R1.CPFACFEC AND " +
                              "                  CPPOR.CPREC = R1.CPREC " +
                              "          ) as Importe " +
                              "FROM     CARPAGO R1 " +
                              "         INNER JOIN REPRO R2 ON " +
                              "         (R1.CPPRO = R2.PRRCOD) " +
                              "         LEFT JOIN DOMICILI R3 ON " +
                              "         (R1.CPDOM = R3.DOMCOD) " +
                              "         LEFT JOIN OBRAS R4 ON " +
                              "         (R1.CPOBRCOD = R4.OBRCOD) " +
                              "         LEFT JOIN PROMOCIO R5 ON " +
                              "         (R1.CPOBRCOD = R5.PROMCOD) " +
                              "WHERE    (R1.CPEmpDCP is null OR " +
                              "          R1.CPEmpDCP = ' ') AND " +
                              "         (R1.CPNroDCP is null OR " +
                              "          R1.CPNroDCP = 0) AND " +
                              "         (R1.CPRecAgru is null OR " +
                              "          R1.CPRecAgru = 0) AND " +
                              "         (R1.CPFecPag is null OR " +
                              "          R1.CPFecPag = TO_DATE('01/01/0001','DD/MM/YYYY')) AND " +
                              "         (SELECT R1.CPIMP - DECODE(SUM(CPPOR.CPIMPPOR),null,0,SUM(CPPOR.CPIMPPOR)) " +
                              "          FROM   CPPOR " +
                              "          WHERE  CPPOR.EMIBCOD = R1.EMIBCOD AND " +
                              "                 CPPOR.CPPRO = R1.CPPRO AND " +
                              "                 CPPOR.CPFACNRO = R1.CPFACNRO AND " +
                              "                 CPPOR.CPFACFEC = R1.CPFACFEC AND " +
                              "                 CPPOR.CPREC = R1.CPREC" +
                              "         ) <> 0 " +
                              "UNION ALL " +
                              "   SELECT 'Documentos' as Tipo, " +
                              "          R1.DCPEMP as Empresa, " +
                              "          R1.DCPPRO as Proveedor, " +
                              "          TRIM(R2.PRREMPR) || TRIM(R2.PRRAPE1) || TRIM(R2.PRRAPE2) || TRIM(',' || R2.PRRNOM) as Nombre_Proveedor, " +
                              "          DECODE(R1.DCPTIP,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo','D','Pago Domiciliado','G','Confirming') as Tipo_Documento, " +
                              "          ' ' as N_Factura, " +
                              "          TO_DATE('01/01/0001','DD/MM/YYYY') as F_Factura,  " +
                              "          0 as N_Recibo, " +
                              "          R1.DCPNRO as N_Documento, " +
                              "          R1.DCPFECVTO as F_Vencimiento, " +
                              "          ' ' as Retencion, " +
                              "          R1.DCPDOM as Cod_Dom, " +
                              "          R3.DOMDEN as Nom_Dom, " +
                              "          R1.DCPOBRCOD as Obra_Promoción, " +
                              "          DECODE(R5.PROMDEN, null, R4.OBRDES, R5.PROMDEN) as Nombre, " +
                              "          R1.DCPIMP as Importe " +
                              "   FROM   DOCCP R1 " +
                              "          INNER JOIN REPRO R2 ON " +
                              "          (R1.DCPPRO = R2.PRRCOD) " +
                              "          LEFT JOIN DOMICILI R3 ON " +
                              "          (R1.DCPDOM = R3.DOMCOD) " +
                              "          LEFT JOIN OBRAS R4 ON " +
                              "          (R1.DCPOBRCOD = R4.OBRCOD) " +
                              "          LEFT JOIN PROMOCIO R5 ON " +
                              "          (R1.DCPOBRCOD = R5.PROMCOD) " +
                              "   WHERE  (R1.DCPFecPag is null OR " +
                              "           R1.DCPFecPag = TO_DATE('01/01/0001','DD/MM/YYYY')) "
                                ;
                // Executes the whole view definition in a single call.
                objTransaccion.ExecuteNonQuery(aSQL);
            }
            catch (Exception e)
            {
                // Logs the exception with this view's name, then rethrows it below.
                Log.LogException(e, "Error al crear la vista VL_CP_PAGOS_PENDIENTES");
                throw e;
            }
        }
    }
}
