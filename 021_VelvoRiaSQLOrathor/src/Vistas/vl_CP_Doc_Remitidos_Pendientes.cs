/*
 * Defines the Oracle view VL_CP_DOC_REMITIDOS_PENDIENTES, which lists payable items in two groups.
 * 'Recibos' come from CARPAGO rows that still have a balance, and 'Documentos' come from DOCCP
 * rows. Construir runs the single CREATE OR REPLACE statement through the BBDD object's
 * ExecuteNonQuery. Any failure is logged with the view name and rethrown.
 */
using BrariTor;
using System;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Both branches return 15 columns in matching order. The Documentos branch fills N_Factura
    /// with ' ' and N_Recibo with 0 because it has no source for them, and UNION ALL needs equal
    /// column counts and compatible types. Nombre_Proveedor joins the REPRO fields with no space
    /// between the surnames, so a blank PRREMPR with 'X', 'Y' and 'Z' gives 'XY,Z'. Tipo_Documento
    /// maps E, C, T, P and R, and any other code gives null.
    /// </summary>
    public class vl_CP_Doc_Remitidos_Pendientes
    {
        /// <summary>
        /// Creates or replaces the view on the database object passed in. Nothing is returned; an
        /// exception is the only sign of failure.
        /// </summary>
        public static void Construir(Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            Zalvovex.BasesDatos.SQL sSQL = objTransaccion.SQL;

            // In the Recibos branch, Importe is CPIMP minus the sum of the CPPOR.CPIMPPOR rows
            // that match on EMIBCOD, CPPRO, CPFACNRO, CPFACFEC and CPREC. DECODE turns the null
            // sum from no matching rows into 0. For example, CPIMP 1000 with CPPOR rows of 300 and
            // 200 gives 500, and with no rows it gives 1000. The same subquery is repeated in
            // WHERE because a select-list alias cannot be referenced there. Rows whose balance is
            // exactly 0 are left out.
            try
            {
                // Recibos need CPEmpDCP, CPNroDCP, CPRecAgru and CPFecPag unset (null, 0, ' ' or
                // '01/01/0001') but CPFecAcep and CPCtaAcep set. Documentos need DCPFECEMI and
                // DCPCtaRec set and DCPFecPag unset. Their DCPIMP is shown as stored, with no
                // CPPOR deduction. The REPRO inner join drops rows with an unknown supplier code,
                // while the DOMICILI, OBRAS and PROMOCIO names may come back null.
                string[] aSQL = { "CREATE OR REPLACE VIEW VL_CP_DOC_REMITIDOS_PENDIENTES " +
                                  "AS SELECT 'Recibos' as Tipo, " +
                                  "          R1.EMIBCOD as Empresa, " +
                                  "          R1.CPPRO as Proveedor, " +
                                  "          TRIM(R2.PRREMPR) || TRIM(R2.PRRAPE1) || TRIM(R2.PRRAPE2) || TRIM(',' || R2.PRRNOM) as Nombre_Proveedor, " +
                                  "          DECODE(R1.CPTIP,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                  "          R1.CPFACNRO as N_Factura, " +
                                  "          R1.CPREC as N_Recibo, " +
                                  "          R1.CPNROTAL as N_Documento, " +
                                  "          R1.CPFVTO as F_Vencimiento, " +
                                  "          R1.CPFECACEP as F_Emision, " +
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
                                  "   FROM   CARPAGO R1 " +
                                  "          INNER JOIN REPRO R2 ON " +
                                  "          (R1.CPPRO = R2.PRRCOD) " +
                                  "          LEFT JOIN DOMICILI R3 ON " +
                                  "          (R1.CPDOM = R3.DOMCOD) " +
                                  "          LEFT JOIN OBRAS R4 ON " +
                                  "          (R1.CPOBRCOD = R4.OBRCOD) " +
                                  "          LEFT JOIN PROMOCIO R5 ON " +
                                  "          (R1.CPOBRCOD = R5.PROMCOD) " +
                                  "   WHERE  (R1.CPEmpDCP is null OR " +
                                  "           R1.CPEmpDCP = ' ') AND " +
                                  "          (R1.CPNroDCP is null OR " +
                                  "           R1.CPNroDCP = 0) AND " +
                                  "          (R1.CPRecAgru is null OR " +
                                  "           R1.CPRecAgru = 0) AND " +
                                  "          (R1.CPFecPag is null OR " +
                                  "           R1.CPFecPag = '01/01/0001') AND " +
                                  "          (R1.CPFecAcep is not null AND " +
                                  "           R1.CPFecAcep <> '01/01/0001') AND " +
                                  "          (R1.CPCtaAcep is not null AND " +
                                  "           R1.CPCtaAcep <> ' ') AND " +
                                  "          (SELECT R1.CPIMP - DECODE(SUM(CPPOR.CPIMPPOR),null,0,SUM(CPPOR.CPIMPPOR)) " +
                                  "           FROM   CPPOR " +
                                  "           WHERE  CPPOR.EMIBCOD = R1.EMIBCOD AND " +
                                  "                  CPPOR.CPPRO = R1.CPPRO AND " +
                                  "                  CPPOR.CPFACNRO = R1.CPFACNRO AND " +
                                  "                  CPPOR.CPFACFEC = R1.CPFACFEC AND " +
                                  "                  CPPOR.CPREC = R1.CPREC" +
                                  "          ) <> 0 " +
                                  "UNION ALL " +
                                  "   SELECT 'Documentos' as Tipo, " +
                                  "          R1.DCPEMP as Empresa, " +
                                  "          R1.DCPPRO as Proveedor, " +
                                  "          TRIM(R2.PRREMPR) || TRIM(R2.PRRAPE1) || TRIM(R2.PRRAPE2) || TRIM(',' || R2.PRRNOM) as Nombre_Proveedor, " +
                                  "          DECODE(R1.DCPTIP,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                  "          ' ' as N_Factura, " +
                                  "          0 as N_Recibo, " +
                                  "          R1.DCPNRO as N_Documento, " +
                                  "          R1.DCPFECVTO as F_Vencimiento, " +
                                  "          R1.DCPFECEMI as F_Emision, " +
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
                                  "   WHERE  (DCPFECEMI <> '01/01/0001' AND " +
                                  "           DCPFECEMI is not null) AND " +
                                  "          (R1.DCPFecPag is null OR " +
                                  "           R1.DCPFecPag = '01/01/0001') AND " +
                                  "          (R1.DCPCtaRec is not null AND " +
                                  "           R1.DCPCtaRec <> ' ') "
                                };
                // The array holds one statement. It is run in order, and a failure jumps straight
                // to the catch block.
                foreach (string sSQLAux in aSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQLAux);
                }
            }
            catch (Exception e)
            {
                // Logs the exception under this view's name before propagating it.
                Log.LogException(e, "Error al crear la vista VL_CP_DOC_REMITIDOS_PENDIENTES");
                // Rethrows so the caller learns that the view was not created.
                throw e;
            }
        }
    }
}
