/*
 * Defines the Oracle view vl_CC_Facturas_Pendientes over CARCOBRO. The view lists open receivable
 * items in two labelled groups joined by UNION ALL: 'Efectos_Pendientes_de_Recibir' and
 * 'Efectos_Pendientes_de_Remesar'. Construir holds the DDL in a string array and runs each entry
 * through the given BBDD object's ExecuteNonQuery. Because the statement is CREATE OR REPLACE, the
 * call can be repeated and redefines the view each time. Any failure is logged with the view name
 * and rethrown to the caller.
 */
using BrariTor;
using System;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Both branches return the same 23 columns in the same order, which UNION ALL requires.
    /// Nombre_Cliente joins trimmed TECLI fields. Oracle treats a blank trimmed value as null and
    /// || skips nulls, so a blank CLTEMPR with CLTAPE1 'X', CLTAPE2 'Y' and CLTNOM 'Z' gives 'X
    /// Y,Z'. A null CLTNOM still leaves the trailing comma. Tipo_Documento maps the CCTip letters
    /// E, C, T, P and R to text, and any other letter gives null. Nombre takes PROMOCIO.PROMDEN
    /// when a promotion row exists and falls back to OBRAS.OBRDES otherwise.
    /// </summary>
    public class vl_CC_Facturas_Pendientes
    {
        /// <summary>
        /// Works only through objTransaccion.ExecuteNonQuery, so the view is created on whatever
        /// connection or transaction that object carries. The method returns nothing; success is
        /// signalled by not throwing.
        /// </summary>
        public static void Construir(Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            Zalvovex.BasesDatos.SQL sSQL = objTransaccion.SQL;

            // The INNER JOIN to TECLI drops any CARCOBRO row whose CCCodCli has no client row. The
            // LEFT JOINs to BANCOS, AGENCIAS, OBRAS and PROMOCIO keep the row and leave the
            // looked-up names null. AGENCIAS is matched on bank and agency code together, so an
            // agency code is only resolved under its own bank.
            try
            {
                // Most filters accept a column that is null or holds an empty marker (0, ' ' or
                // '01/01/0001') and treat both cases alike. The first branch needs CCNroDCC,
                // CCEmpDCC, CCFPag, CCAnuSN, CCBloqueo, CCRecAgru, CCSerAgru, CCNRemPig, CCFReAcep
                // and CCAcepSN all unset, and allows a non-zero CCNRemDto only when CCCtaImp is
                // filled. The second branch needs CCTip 'R', CCAcepSN 'S' and a real CCFReAcep,
                // with CCFPag, CCFecImp and CCNRemDto unset. The first branch requires CCAcepSN to
                // be null or ' ', so no row meets both branches and UNION ALL adds no duplicates.
                string[] aSQL = {"CREATE OR REPLACE VIEW vl_CC_Facturas_Pendientes " +
                                 "AS " +
                                 " SELECT 'Efectos_Pendientes_de_Recibir' as Tipo, " +
                                 "        R1.EMIBCOD as Empresa, " +
                                 "        R1.CCCodCli as Cliente, " +
                                 "        TRIM(R2.CLTEMPR) || TRIM(R2.CLTAPE1) || ' ' || TRIM(R2.CLTAPE2) || TRIM(',' || R2.CLTNOM) as Nombre_Cliente, " +
                                 "        DECODE(R1.CCTip,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                 "        R1.CCFacSer as S_Factura, " +
                                 "        R1.CCFacNro as N_Factura, " +
                                 "        R1.CCFacFec as F_Factura, " +
                                 "        R1.CCREC as N_Recibo, " +
                                 "        R1.CCSER as S_Recibo, " +
                                 "        R1.CCRETEN as Retencion, " +
                                 "        R1.CCCTAORI as Cuenta_Origen, " +
                                 "        R1.CCNroTal as N_Documento, " +
                                 "        R1.CCFVto as F_Vencimiento, " +
                                 "        R1.CCBanCli as Banco, " +
                                 "        R3.BanDen as Banco_Nombre, " +
                                 "        R1.CCAgeCli as Agencia, " +
                                 "        R4.Ageden as Agencia_Nombre, " +
                                 "        R1.CCDCCli as DC, " +
                                 "        R1.CCCtaCli as Cuenta, " +
                                 "        R1.CCObrCod as Obra_Promoción, " +
                                 "        DECODE(R6.PROMDEN, null, R5.OBRDES, R6.PROMDEN) as Nombre, " +
                                 "        R1.CCImp as Importe " +
                                 " FROM   CARCOBRO R1 " +
                                 "        INNER JOIN TECLI R2 ON " +
                                 "        (R1.CCCodCli = R2.CltCod) " +
                                 "        LEFT JOIN BANCOS R3 ON " +
                                 "        (R1.CCBANCLI = R3.BANCOD) " +
                                 "        LEFT JOIN AGENCIAS R4 ON " +
                                 "        (R1.CCBANCLI = R4.BANCOD AND " +
                                 "         R1.CCAgeCli = R4.AGECOD) " +
                                 "        LEFT JOIN OBRAS R5 ON " +
                                 "        (R1.CCOBRCOD = R5.OBRCOD) " +
                                 "        LEFT JOIN PROMOCIO R6 ON " +
                                 "        (R1.CCOBRCOD = R6.PROMCOD) " +
                                 " WHERE  (R1.CCNroDCC is null OR " +
                                 "         R1.CCNroDCC = 0) AND " +
                                 "        (R1.CCEmpDCC is null OR " +
                                 "         R1.CCEmpDCC = ' ') AND " +
                                 "        (R1.CCFPag is null OR " +
                                 "         R1.CCFPag = '01/01/0001') AND " +
                                 "        (R1.CCAnuSN is null OR " +
                                 "         R1.CCAnuSN = ' ') AND " +
                                 "        (R1.CCBloqueo is null OR " +
                                 "         R1.CCBloqueo = ' ') AND " +
                                 "        (R1.CCRecAgru is null OR " +
                                 "         R1.CCRecAgru = 0) AND " +
                                 "        (R1.CCSerAgru is null OR " +
                                 "         R1.CCSerAgru = ' ') AND " +
                                 "        (R1.CCNRemPig is null OR " +
                                 "         R1.CCNRemPig = 0) AND " +
                                 "        (R1.CCFReAcep is null OR " +
                                 "         R1.CCFReAcep = '01/01/0001') AND " +
                                 "        (R1.CCAcepSN is null OR " +
                                 "         R1.CCAcepSN = ' ') AND " +
                                 "        ((R1.CCNRemDto is null OR " +
                                 "          CCNRemDto = 0) OR " +
                                 "         ((R1.CCNRemDto is not null AND " +
                                 "           R1.CCNRemDto <> 0) AND " +
                                 "          (R1.CCCtaImp is not null AND " +
                                 "           R1.CCCtaImp <> ' '))) " +
                                 " UNION ALL " +
                                 " SELECT 'Efectos_Pendientes_de_Remesar' as Tipo, " +
                                 "        R1.EMIBCOD as Empresa, " +
                                 "        R1.CCCodCli as Cliente, " +
                                 "        TRIM(R2.CLTEMPR) || TRIM(R2.CLTAPE1) || ' ' || TRIM(R2.CLTAPE2) || TRIM(',' || R2.CLTNOM) as Nombre_Cliente, " +
                                 "        DECODE(R1.CCTip,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                 "        R1.CCFacSer as S_Factura, " +
                                 "        R1.CCFacNro as N_Factura, " +
                                 "        R1.CCFacFec as F_Factura, " +
                                 "        R1.CCREC as N_Recibo, " +
                                 "        R1.CCSER as S_Recibo, " +
                                 "        R1.CCRETEN as Retencion, " +
                                 "        R1.CCCTAORI as Cuenta_Origen, " +
                                 "        R1.CCNroTal as N_Documento, " +
                                 "        R1.CCFVto as F_Vencimiento, " +
                                 "        R1.CCBanCli as Banco, " +
                                 "        R3.BanDen as Banco_Nombre, " +
                                 "        R1.CCAgeCli as Agencia, " +
                                 "        R4.Ageden as Agencia_Nombre, " +
                                 "        R1.CCDCCli as DC, " +
                                 "        R1.CCCtaCli as Cuenta, " +
                                 "        R1.CCObrCod as Obra_Promoción, " +
                                 "        DECODE(R6.PROMDEN, null, R5.OBRDES, R6.PROMDEN) as Nombre, " +
                                 "        R1.CCImp as Importe " +
                                 " FROM   CARCOBRO R1 " +
                                 "        INNER JOIN TECLI R2 ON " +
                                 "        (R1.CCCodCli = R2.CltCod) " +
                                 "        LEFT JOIN BANCOS R3 ON " +
                                 "        (R1.CCBANCLI = R3.BANCOD) " +
                                 "        LEFT JOIN AGENCIAS R4 ON " +
                                 "        (R1.CCBANCLI = R4.BANCOD AND " +
                                 "         R1.CCAgeCli = R4.AGECOD) " +
                                 "        LEFT JOIN OBRAS R5 ON " +
                                 "        (R1.CCOBRCOD = R5.OBRCOD) " +
                                 "        LEFT JOIN PROMOCIO R6 ON " +
                                 "        (R1.CCOBRCOD = R6.PROMCOD) " +
                                 " WHERE  (R1.CCTip = 'R') AND " +
                                 "        (R1.CCAnuSN is null OR " +
                                 "         R1.CCAnuSN = ' ') AND " +
                                 "        (R1.CCRecAgru is null OR " +
                                 "         R1.CCRecAgru = 0) AND " +
                                 "        (R1.CCSerAgru is null OR " +
                                 "         R1.CCSerAgru = ' ') AND " +
                                 "        (R1.CCNRemPig is null OR " +
                                 "         R1.CCNRemPig = 0) AND " +
                                 "        (R1.CCNRemDto is null OR " +
                                 "         CCNRemDto = 0) AND " +
                                 "        (R1.CCAcepSN = 'S') AND " +
                                 "        (R1.CCFReAcep is not null AND " +
                                 "         R1.CCFReAcep <> '01/01/0001') AND " +
                                 "        (R1.CCFPag is null OR " +
                                 "         R1.CCFPag = '01/01/0001') AND " +
                                 "        (R1.CCFecImp is null OR " +
                                 "         R1.CCFecImp = '01/01/0001')"
                };
                // Statements run in array order, and the first failure stops the loop before later
                // entries run. The array holds a single entry here.
                foreach (string sSQLAux in aSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQLAux);
                }
            }
            catch (Exception e)
            {
                // Records the exception together with the view name, so the log identifies which
                // view failed.
                Log.LogException(e, "Error al crear la vista VL_CC_FACTURAS_PENDIENTES");
                // Rethrowing passes the failure on to the caller instead of ending the call as if
                // the view had been created.
                throw e;
            }
        }
    }
}
