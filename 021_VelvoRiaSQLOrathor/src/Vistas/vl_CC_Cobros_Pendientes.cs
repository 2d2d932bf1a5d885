/*
 * Creates or replaces the view VL_CC_COBROS_PENDIENTES, which lists open collection items from two
 * tables. CARCOBRO rows appear with 'Recibos' in the Tipo column and DOCCC rows with 'Documentos'.
 * Both static methods build the same SQL text as a one-element array, run it through
 * ExecuteNonQuery on the BBDD object passed in, and on failure log a description and rethrow. They
 * differ only in spacing inside the text and in the logged message. Each call replaces the whole
 * view, so running either method again leaves the same definition.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Has only static methods and no fields. The view definition lives entirely in the SQL strings
    /// of its two methods, which must be kept in step when either one changes.
    /// </summary>
    public class vl_CC_Cobros_Pendientes
    {
        #region [ METODOS ESTÁTICOS ]

        /// <summary>
        /// Joins each source row to TECLI with an inner join, so items whose client code has no
        /// TECLI row are left out. Banks, agencies, works and promotions are left joins and only
        /// add names when they match. Nombre takes PROMOCIO.PROMDEN when the code matches a
        /// promotion that has a name, and otherwise OBRAS.OBRDES, because Decode treats a null
        /// first argument as equal to the listed null. Nombre_Cliente joins the name parts with no
        /// separator except the comma before CLTNOM. With a null CLTNOM the result still ends in a
        /// bare comma.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            SQL sSentencia = objTransaccion.SQL;
            // The Documentos branch fills the columns DOCCC lacks with ' ', null or 0, so both
            // branches keep the same column count and order. Column names come from the Recibos
            // branch. A DOCCC row is kept when DCCFecPag and DCCNroRP are empty and DCCEst is not
            // 'A'; a null DCCEst is also dropped, because <> against null is not true. A set
            // DCCNroRD needs a real DCCFecImp. A set DCCFECIMP also needs DCCRECNEW to be exactly
            // 0 and DCCSERNEW to be exactly ' '.
            try
            {
                // A CARCOBRO row is kept only when every listed marker is empty, and null counts
                // as empty just like 0, ' ' or the literal '01/01/0001'. The markers are CCNroDCC,
                // CCEmpDCC, CCFPag, CCAnuSN, CCRecAgru, CCSerAgru and CCNRemPig. A set CCNRemDto
                // is allowed only with a non-blank CCCtaImp: CCNRemDto 5 with CCCtaImp ' ' is
                // dropped, while a filled CCCtaImp keeps the row. A set CCFECIMP needs CCRECNEW 0
                // and CCSERNEW ' ' exactly, and a null in either of those drops the row.
                string[] sSentencias = {
                                    "CREATE OR REPLACE VIEW VL_CC_COBROS_PENDIENTES " +

                                    "AS " +
                                    "SELECT 'Recibos' as Tipo, R1.EMIBCOD as Empresa, R1.CCCodCli as Cliente, " +
                                    "TRIM(R2.CLTEMPR) || TRIM(R2.CLTAPE1) || TRIM(R2.CLTAPE2) || TRIM(',' || R2.CLTNOM) as Nombre_Cliente, " +
                                    "DECODE(R1.CCTip,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                    "R1.CCFacSer as S_Factura, R1.CCFacNro as N_Factura, R1.CCFacFec as F_Factura, R1.CCREC as N_Recibo, " +
                                    "R1.CCNroTal as N_Documento, R1.CCFVto as F_Vencimiento, R1.CCBloqueo as Bloqueado, R1.CCReten as Retencion, " +
                                    "R1.CCBanCli as Banco, R3.BanDen as Banco_Nombre, R1.CCAgeCli as Agencia, R4.Ageden as Agencia_Nombre, " +
                                    "R1.CCDCCli as DC, R1.CCCtaCli as Cuenta, R1.CCCtaOri as Cuenta_Origen, R1.CCObrCod as Obra_Promoción, " +
                                    "DECODE(R6.PROMDEN, null, R5.OBRDES, R6.PROMDEN) as Nombre, R1.CCImp as Importe " +
                                    "FROM CARCOBRO R1 " +
                                    "INNER JOIN TECLI R2 on (R1.CCCodCli = R2.CltCod) " +
                                    "LEFT JOIN BANCOS R3 ON (R1.CCBANCLI = R3.BANCOD) " +
                                    "LEFT JOIN AGENCIAS R4 ON (R1.CCBANCLI = R4.BANCOD AND R1.CCAgeCli = R4.AGECOD) " +
                                    "LEFT JOIN OBRAS R5 ON (R1.CCOBRCOD = R5.OBRCOD) " +
                                    "LEFT JOIN PROMOCIO R6 ON (R1.CCOBRCOD = R6.PROMCOD) " +
                                    "WHERE " +
                                    "(R1.CCNroDCC is null OR R1.CCNroDCC = 0) AND (R1.CCEmpDCC is null OR R1.CCEmpDCC = ' ') " +
                                    "AND (R1.CCFPag is null OR R1.CCFPag = '01/01/0001') AND (R1.CCAnuSN is null OR R1.CCAnuSN = ' ') " +
                                    "AND (R1.CCRecAgru is null OR R1.CCRecAgru = 0) AND (R1.CCSerAgru is null OR R1.CCSerAgru = ' ') " +
                                    "AND (R1.CCNRemPig is null OR R1.CCNRemPig = 0) " +
                                    "AND ((R1.CCNRemDto is null OR CCNRemDto = 0) OR ((R1.CCNRemDto is not null AND R1.CCNRemDto <> 0) AND (R1.CCCtaImp is not null AND R1.CCCtaImp <> ' '))) " +
                                    "AND ((R1.CCFECIMP is null OR R1.CCFECIMP = '01/01/0001') OR (R1.CCFECIMP <> '01/01/0001' AND CCRECNEW = 0 AND CCSERNEW = ' ')) " +
                                    "UNION ALL " +
                                    "SELECT 'Documentos' as Tipo, R1.DCCEmp as Empresa, R1.DCCCli as Cliente, " +
                                    "TRIM(R2.CLTEMPR) || TRIM(R2.CLTAPE1) || TRIM(R2.CLTAPE2) || TRIM(',' || R2.CLTNOM) as Nombre_Cliente, " +
                                    "DECODE(R1.DCCTipo,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                    "' ' as S_Factura, ' ' as N_Factura, null as F_Factura, 0 as N_Recibo, " +
                                    "R1.DCCNro as N_Documento, R1.DCCFecVto as F_Vencimiento, ' ' as Bloqueado, ' ' as Retencion, " +
                                    "R1.DCCBan as Banco, R3.BanDen as Banco_Nombre, R1.DCCAge as Agencia, R4.Ageden as Agencia_Nombre, " +
                                    "R1.DCCDc as DC, R1.DCCCta as Cuenta, R1.DCCCtaOri as Cuenta_Origen, R1.DCCObrCod as Obra_Promoción, " +
                                    "DECODE(R6.PROMDEN, null, R5.OBRDES, R6.PROMDEN) as Nombre, R1.DCCImp as Importe " +
                                    "FROM DOCCC R1 " +
                                    "INNER JOIN TECLI R2 on (R1.DCCCli = R2.CltCod) " +
                                    "LEFT JOIN BANCOS R3 ON (R1.DCCBAN = R3.BANCOD) " +
                                    "LEFT JOIN AGENCIAS R4 ON (R1.DCCBAN = R4.BANCOD AND R1.DCCAge = R4.AGECOD) " +
                                    "LEFT JOIN OBRAS R5 ON (R1.DCCOBRCOD = R5.OBRCOD) " +
                                    "LEFT JOIN PROMOCIO R6 ON (R1.DCCOBRCOD = R6.PROMCOD) " +
                                    "WHERE " +
                                    "(R1.DCCFecPag is null OR R1.DCCFecPag = '01/01/0001') " +
                                    "AND (R1.DCCEst <> 'A') " +
                                    "AND (R1.DCCNroRP is null OR R1.DCCNroRP = 0) " +
                                    "AND ((R1.DCCNroRD is null OR R1.DCCNroRD = 0) OR ((R1.DCCNroRD is not null AND R1.DCCNroRD <> 0) AND (R1.DCCFecImp is not null AND R1.DCCFecImp <> '01/01/0001'))) " +
                                    "AND ((R1.DCCFECIMP is null OR R1.DCCFECIMP = '01/01/0001') OR (R1.DCCFECIMP <> '01/01/0001' AND DCCRECNEW = 0 AND DCCSERNEW = ' '))" };

                // Executes the single statement once. An exception from it goes straight to the
                // catch below.
                foreach (string sSQL in sSentencias)
                {
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                // This description is handed to Log.LogException together with the exception.
                string[] sArgDescripcion= {"Error al crear la vista VL_CC_COBROS_PENDIENTES"};
                         
                Log.LogException(ex, sArgDescripcion);
                // Rethrows after logging so the caller still sees the failure, since the method
                // has no other way to report it.
                throw(ex);
            }
        }

        /// <summary>
        /// Issues the same view definition as Construir; the two texts differ only in whitespace. A
        /// change to columns, joins or filters must be copied into both, or the view's contents
        /// will depend on which method ran last.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL sSentencia = objBBDD.SQL;
            try
            {
                string[] sSentencias = {
                                    "CREATE OR REPLACE VIEW VL_CC_COBROS_PENDIENTES " +

                                    "AS " +
                                    "SELECT 'Recibos' as Tipo, R1.EMIBCOD as Empresa, R1.CCCodCli as Cliente, " +
                                    "TRIM(R2.CLTEMPR) || TRIM(R2.CLTAPE1) || TRIM(R2.CLTAPE2) || TRIM(',' || R2.CLTNOM) as Nombre_Cliente, " +
                                    "DECODE(R1.CCTip,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                    "R1.CCFacSer as S_Factura, R1.CCFacNro as N_Factura, R1.CCFacFec as F_Factura, R1.CCREC as N_Recibo, " +
                                    "R1.CCNroTal as N_Documento, R1.CCFVto as F_Vencimiento, R1.CCBloqueo as Bloqueado, R1.CCReten as Retencion, " +
                                    "R1.CCBanCli as Banco, R3.BanDen as Banco_Nombre, R1.CCAgeCli as Agencia, R4.Ageden as Agencia_Nombre, " +
                                    "R1.CCDCCli as DC, R1.CCCtaCli as Cuenta, R1.CCCtaOri as Cuenta_Origen, R1.CCObrCod as Obra_Promoción, " +
                                    "DECODE(R6.PROMDEN, null, R5.OBRDES, R6.PROMDEN) as Nombre, R1.CCImp as Importe " +
                                    "FROM CARCOBRO R1 " +
                                    "INNER JOIN TECLI R2 on (R1.CCCodCli = R2.CltCod) " +
                                    "LEFT JOIN BANCOS R3 ON (R1.CCBANCLI = R3.BANCOD) " +
                                    "LEFT JOIN AGENCIAS R4 ON (R1.CCBANCLI = R4.BANCOD AND R1.CCAgeCli = R4.AGECOD) " +
                                    "LEFT JOIN OBRAS R5 ON (R1.CCOBRCOD = R5.OBRCOD) " +
                                    "LEFT JOIN PROMOCIO R6 ON (R1.CCOBRCOD = R6.PROMCOD) " +
                                    "WHERE " +
                                    "(R1.CCNroDCC is null OR R1.CCNroDCC = 0) AND (R1.CCEmpDCC is null OR R1.CCEmpDCC = ' ') " +
                                    "AND (R1.CCFPag is null OR R1.CCFPag = '01/01/0001') AND (R1.CCAnuSN is null OR R1.CCAnuSN = ' ') " +
                                    "AND (R1.CCRecAgru is null OR R1.CCRecAgru = 0) AND (R1.CCSerAgru is null OR R1.CCSerAgru = ' ') " +
                                    "AND (R1.CCNRemPig is null OR R1.CCNRemPig = 0) " +
                                    "AND ((R1.CCNRemDto is null OR CCNRemDto = 0) OR ((R1.CCNRemDto is not null AND R1.CCNRemDto <> 0) AND (R1.CCCtaImp is not null AND R1.CCCtaImp <> ' '))) " +
                                    "AND  ((R1.CCFECIMP is null OR R1.CCFECIMP = '01/01/0001') OR (R1.CCFECIMP <> '01/01/0001' AND CCRECNEW = 0 AND CCSERNEW = ' ')) " +
                                    "UNION ALL " +
                                    "SELECT 'Documentos' as Tipo, R1.DCCEmp as Empresa, R1.DCCCli as Cliente, " +
                                    "TRIM(R2.CLTEMPR) || TRIM(R2.CLTAPE1) || TRIM(R2.CLTAPE2) || TRIM(',' || R2.CLTNOM) as Nombre_Cliente, " +
                                    "DECODE(R1.DCCTipo,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                    "' ' as S_Factura, ' ' as N_Factura, null as F_Factura, 0 as N_Recibo, " +
                                    "R1.DCCNro as N_Documento, R1.DCCFecVto as F_Vencimiento, ' ' as Bloqueado, ' ' as Retencion, " +
                                    "R1.DCCBan as Banco, R3.BanDen as Banco_Nombre, R1.DCCAge as Agencia, R4.Ageden as Agencia_Nombre, " +
                                    "R1.DCCDc as DC, R1.DCCCta as Cuenta, R1.DCCCtaOri as Cuenta_Origen, R1.DCCObrCod as Obra_Promoción, " +
                                    "DECODE(R6.PROMDEN, null, R5.OBRDES, R6.PROMDEN) as Nombre, R1.DCCImp as Importe " +
                                    "FROM DOCCC R1 INNER JOIN TECLI R2 on (R1.DCCCli = R2.CltCod) " +
                                    "LEFT JOIN BANCOS R3 ON (R1.DCCBAN = R3.BANCOD) " +
                                    "LEFT JOIN AGENCIAS R4 ON (R1.DCCBAN = R4.BANCOD AND R1.DCCAge = R4.AGECOD) " +
                                    "LEFT JOIN OBRAS R5 ON (R1.DCCOBRCOD = R5.OBRCOD) " +
                                    "LEFT JOIN PROMOCIO R6 ON (R1.DCCOBRCOD = R6.PROMCOD) " +
                                    "WHERE " +
                                    "(R1.DCCFecPag is null OR R1.DCCFecPag = '01/01/0001') " +
                                    "AND (R1.DCCEst <> 'A') " +
                                    "AND (R1.DCCNroRP is null OR R1.DCCNroRP = 0) " +
                                    "AND ((R1.DCCNroRD is null OR R1.DCCNroRD = 0) OR ((R1.DCCNroRD is not null AND R1.DCCNroRD <> 0) AND (R1.DCCFecImp is not null AND R1.DCCFecImp <> '01/01/0001'))) " +
                                    "AND  ((R1.DCCFECIMP is null OR R1.DCCFECIMP = '01/01/0001') OR (R1.DCCFECIMP <> '01/01/0001' AND DCCRECNEW = 0 AND DCCSERNEW = ' '))"
                                    };

                // Runs once for each array element, which here means once.
                foreach (string sSQL in sSentencias)
                {
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                string[] sArgDescripcion= {"Error al crear la vista vl_CC_Cobros_Pendientes"};
                         
                Log.LogException(ex, sArgDescripcion);
                // Rethrown to the caller after logging, as in Construir.
                throw(ex);
            }
         }
        #endregion
    }
}
