/*
 * Creates or replaces VL_CP_INFORMACION_FACTURAS, which lists payable rows from CARPAGO with their
 * provider, payment method, amounts, dates, payment address and the name of the work or promotion
 * they belong to. Four queries joined by UNION cover four ways a row can be settled, and the
 * literal Tipo column records which one matched. A row can be settled directly, through a grouping
 * receipt, through a payment document in DOCCP, or through a grouping receipt that is itself in a
 * document. Payment fields come from the row itself, the grouping row or the document, depending
 * on the branch. The fixed Oracle SQL runs through ExecuteNonQuery, and failures are logged and
 * rethrown.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Vistas
{
	/// <summary>
	/// A flag column counts as empty when it is null or a single space for text, or null or zero
	/// for numbers. SIN_ASOCIAR keeps rows with no document, no grouping receipt and an invoice
	/// number. DOCUMENTO keeps rows with a document and an invoice number but no grouping receipt.
	/// The two grouped branches keep rows with no document but a CPRecAgru value, and split on
	/// whether the grouping row has a document. A row with both a document and a grouping receipt,
	/// or any blocked row, matches no branch. The branches are mutually exclusive, so edit their
	/// WHERE clauses together.
	/// </summary>
	public class vl_CP_Informacion_Facturas
    {
        /// <summary>
        /// Nombre_Proveedor joins the trimmed company name and surnames with no separators and adds
        /// the first name after a comma. A blank company, surnames GARCIA and LOPEZ and name ANA
        /// give GARCIALOPEZ,ANA, because Oracle treats the null from trimming blanks as empty in
        /// ||. Nombre uses the PROMOCIO name for the CPOBRCOD code and falls back to the OBRAS
        /// description when there is none, since DECODE matches null against null. Tipo_Documento
        /// maps the codes E, C, T, P and R to words and gives null for any other code.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            SQL objSql = objTransaccion.SQL;
            
            // UNION removes rows that are identical in every column. Each branch writes its own
            // Tipo literal, so this only collapses duplicates within one branch, never across
            // branches.
            try
            {
                // The grouping row CP2 is the CARPAGO row of the same company and provider whose
                // CPREC equals R1.CPRECAGRU. It must be unblocked, ungrouped and without an
                // invoice number, and in AGRUPADO also without a document. AGRUPADO takes payment
                // type, dates and address from CP2 and shows the grouping receipt number as text
                // in D_Numero. The document branches take those fields from the DOCCP row whose
                // DCPEMP and DCPCONT match the document company and number, found on R1 in
                // DOCUMENTO and on CP2 in the combined branch. In SIN_ASOCIAR, both due-date
                // columns show the row's own CPFVTO.
                string[] strSentencias = new string[]{
                                                          "CREATE OR REPLACE FORCE VIEW VL_CP_INFORMACION_FACTURAS AS ( " +
                                                          "SELECT " +
                                                          "'SIN_ASOCIAR' as Tipo, " +
                                                          "R1.EMIBCOD as Empresa, " +
                                                          "R1.CPPRO as Proveedor, " +
                                                          "TRIM(R2.PRREMPR) || TRIM(R2.PRRAPE1) || TRIM(R2.PRRAPE2) || TRIM(',' || R2.PRRNOM) as Nombre_Proveedor, " +
                                                          "DECODE(R1.CPTIP,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                                          "R1.CPFACNRO as N_Factura, " +
                                                          "R1.CPREC as N_Recibo, " +
                                                          "R1.CPFACFEC as F_Factura, " +
                                                          "R1.CPIMP as Importe, " +
                                                          "R1.CPFVTO as F_Vencimiento, " +
                                                          "R1.CPFECPAG as Fecha_Pago, "+ 
                                                          "R1.CPNROTAL as D_Numero, " +
                                                          "R1.CPFVTO as D_Vencimiento, " +
                                                          "R1.CPDOM as Cod_Dom, " +
                                                          "R3.DOMDEN as Nom_Dom, " +
                                                          "R1.CPOBRCOD as Obra_Promoción, " +
                                                          "DECODE(R5.PROMDEN, null, R4.OBRDES, R5.PROMDEN) as Nombre, " +
                                                          "R1.CPRETEN as EsRetencion  " +
                                                          "FROM CARPAGO R1 INNER JOIN REPRO R2 ON (R1.CPPRO = R2.PRRCOD) " +
                                                          "LEFT JOIN DOMICILI R3 ON (R1.CPDOM = R3.DOMCOD) " +
                                                          "LEFT JOIN OBRAS R4 ON (R1.CPOBRCOD = R4.OBRCOD) "+
                                                          "LEFT JOIN PROMOCIO R5 ON (R1.CPOBRCOD = R5.PROMCOD) "+
                                                          "WHERE (R1.CPEmpDCP is null OR R1.CPEmpDCP = ' ') " +
                                                          "AND (R1.CPNroDCP is null OR R1.CPNroDCP = 0) " +
                                                          "AND (R1.CPRecAgru is null OR R1.CPRecAgru = 0) " +
                                                          "AND (R1.CPBloqueo is null OR R1.CPBloqueo = ' ') " +
                                                          "AND (R1.CPFACNRO is not null AND R1.CPFACNRO <> ' ') " +
                                                          "UNION  " +
                                                          "SELECT 'AGRUPADO' as Tipo, " +
                                                          "R1.EMIBCOD as Empresa, " +
                                                          "R1.CPPRO as Proveedor, " +
                                                          "TRIM(R2.PRREMPR) || TRIM(R2.PRRAPE1) || TRIM(R2.PRRAPE2) || TRIM(',' || R2.PRRNOM) as Nombre_Proveedor, " +
                                                          "DECODE(CP2.CPTIP,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                                          "R1.CPFACNRO as N_Factura, " +
                                                          "R1.CPREC as N_Recibo, " +
                                                          "R1.CPFACFEC as F_Factura, " +
                                                          "R1.CPIMP as Importe, " +
                                                          "R1.CPFVTO as F_Vencimiento, " +
                                                          "CP2.CPFECPAG as Fecha_Pago, " +
                                                          "TO_CHAR(R1.CPRECAGRU) as D_Numero, " +
                                                          "CP2.CPFVTO as D_Vencimiento, " +
                                                          "CP2.CPDOM as Cod_Dom, " +
                                                          "R3.DOMDEN as Nom_Dom, " +
                                                          "R1.CPOBRCOD as Obra_Promoción, " +
                                                          "DECODE(R5.PROMDEN, null, R4.OBRDES, R5.PROMDEN) as Nombre, " +
                                                          "R1.CPRETEN as EsRetencion " +
                                                          "FROM CARPAGO R1 INNER JOIN REPRO R2 ON (R1.CPPRO = R2.PRRCOD) " +
                                                          "INNER JOIN CARPAGO CP2 ON (R1.EMIBCOD=CP2.EMIBCOD AND R1.CPPRO = CP2.CPPRO AND R1.CPRECAGRU = CP2.CPREC) " +
                                                          "LEFT JOIN DOMICILI R3 ON (CP2.CPDOM = R3.DOMCOD) " +
                                                          "LEFT JOIN OBRAS R4 ON (R1.CPOBRCOD = R4.OBRCOD) " +
                                                          "LEFT JOIN PROMOCIO R5 ON (R1.CPOBRCOD = R5.PROMCOD) " +
                                                          "WHERE (R1.CPEmpDCP is null OR R1.CPEmpDCP = ' ') " +
                                                          "AND (R1.CPNroDCP is null OR R1.CPNroDCP = 0) " +
                                                          "AND (R1.CPRecAgru is not null AND R1.CPRecAgru <> 0) " +
                                                          "AND (R1.CPBloqueo is null OR R1.CPBloqueo = ' ') " +
                                                          "AND (CP2.CPEmpDCP is null OR CP2.CPEmpDCP = ' ') " +
                                                          "AND (CP2.CPNroDCP is null OR CP2.CPNroDCP = 0) " +
                                                          "AND (CP2.CPRecAgru is null or CP2.CPRecAgru = 0) " +
                                                          "AND (CP2.CPBloqueo is null OR CP2.CPBloqueo = ' ') " +
                                                          "AND (CP2.CPFACNRO is null OR CP2.CPFACNRO = ' ') " +
                                                          "UNION " +
                                                          "SELECT 'DOCUMENTO' as Tipo, " +
                                                          "R1.EMIBCOD as Empresa, "+
                                                          "R1.CPPRO as Proveedor, " +
                                                          "TRIM(R2.PRREMPR) || TRIM(R2.PRRAPE1) || TRIM(R2.PRRAPE2) || TRIM(',' || R2.PRRNOM) as Nombre_Proveedor, " +
                                                          "DECODE(R6.DCPTIP,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, "+
                                                          "R1.CPFACNRO as N_Factura, " +
                                                          "R1.CPREC as N_Recibo, " +
                                                          "R1.CPFACFEC as F_Factura, " +
                                                          "R1.CPIMP as Importe, " +
                                                          "R1.CPFVTO as F_Vencimiento, " +
                                                          "R6.DCPFECPAG as Fecha_Pago, "+
                                                          "R6.DCPNRO as D_Numero, " +
                                                          "R6.DCPFECVTO as D_Vencimiento, " +
                                                          "R6.DCPDOM as Cod_Dom, " +
                                                          "R3.DOMDEN as Nom_Dom, " +
                                                          "R1.CPOBRCOD as Obra_Promoción, " +
                                                          "DECODE(R5.PROMDEN, null, R4.OBRDES, R5.PROMDEN) as Nombre, " +
                                                          "R1.CPRETEN as EsRetencion " +
                                                          "FROM CARPAGO R1 INNER JOIN REPRO R2 ON (R1.CPPRO = R2.PRRCOD) " +
                                                          "INNER JOIN DOCCP R6 ON (R1.CPEMPDCP = R6.DCPEMP AND R1.CPNRODCP = R6.DCPCONT) " +
                                                          "LEFT JOIN DOMICILI R3 ON (R6.DCPDOM = R3.DOMCOD) " +
                                                          "LEFT JOIN OBRAS R4 ON (R1.CPOBRCOD = R4.OBRCOD) " +
                                                          "LEFT JOIN PROMOCIO R5 ON (R1.CPOBRCOD = R5.PROMCOD) "+
                                                          "WHERE (R1.CPEmpDCP is not null AND  R1.CPEmpDCP <> ' ') " +
                                                          "AND (R1.CPNroDCP is not null AND R1.CPNroDCP <> 0) " +
                                                          "AND (R1.CPRecAgru is null OR R1.CPRecAgru = 0) " +
                                                          "AND (R1.CPBloqueo is null OR R1.CPBloqueo = ' ') " +
                                                          "AND (R1.CPFACNRO is not null AND R1.CPFACNRO <> ' ') " +
                                                          "UNION " +
                                                          "SELECT 'AGRUPADO_+_DOCUMENTO' as Tipo, " +
                                                          "R1.EMIBCOD as Empresa, " +
                                                          "R1.CPPRO as Proveedor, " +
                                                          "TRIM(R2.PRREMPR) || TRIM(R2.PRRAPE1) || TRIM(R2.PRRAPE2) || TRIM(',' || R2.PRRNOM) as Nombre_Proveedor, " +
                                                          "DECODE(R6.DCPTIP,'E','Efectivo','C','Talón/Cheque','T','Transferencia','P','Pagaré','R','Recibo') as Tipo_Documento, " +
                                                          "R1.CPFACNRO as N_Factura, " +
                                                          "R1.CPREC as N_Recibo, " +
                                                          "R1.CPFACFEC as F_Factura, " +
                                                          "R1.CPIMP as Importe, " +
                                                          "R1.CPFVTO as F_Vencimiento, " +
                                                          "R6.DCPFECPAG as Fecha_Pago, "+
                                                          "R6.DCPNRO as D_Numero, " +
                                                          "R6.DCPFECVTO as D_Vencimiento, " +
                                                          "R6.DCPDOM as Cod_Dom, " +
                                                          "R3.DOMDEN as Nom_Dom, " +
                                                          "R1.CPOBRCOD as Obra_Promoción, " +
                                                          "DECODE(R5.PROMDEN, null, R4.OBRDES, R5.PROMDEN) as Nombre, " +
                                                          "R1.CPRETEN as EsRetencion " +
                                                          "FROM CARPAGO R1 INNER JOIN REPRO R2 ON (R1.CPPRO = R2.PRRCOD) " +
                                                          "INNER JOIN CARPAGO CP2 ON (R1.EMIBCOD=CP2.EMIBCOD AND R1.CPPRO = CP2.CPPRO AND R1.CPRECAGRU = CP2.CPREC) " +
                                                          "INNER JOIN DOCCP R6 ON (CP2.CPEMPDCP = R6.DCPEMP AND CP2.CPNRODCP = R6.DCPCONT) " +
                                                          "LEFT JOIN DOMICILI R3 ON (R6.DCPDOM = R3.DOMCOD) " +
                                                          "LEFT JOIN OBRAS R4 ON (R1.CPOBRCOD = R4.OBRCOD) " +
                                                          "LEFT JOIN PROMOCIO R5 ON (R1.CPOBRCOD = R5.PROMCOD) " +
                                                          "WHERE (R1.CPEmpDCP is null OR R1.CPEmpDCP = ' ') " +
                                                          "AND (R1.CPNroDCP is null OR R1.CPNroDCP = 0) " +
                                                          "AND (R1.CPRecAgru is not null AND R1.CPRecAgru <> 0) " +
                                                          "AND (R1.CPBloqueo is null OR R1.CPBloqueo = ' ') " +
                                                          "AND (CP2.CPEmpDCP is not null AND CP2.CPEmpDCP <> ' ') " +
                                                          "AND (CP2.CPNroDCP is not null AND CP2.CPNroDCP <> 0) " +
                                                          "AND (CP2.CPRecAgru is null or CP2.CPRecAgru = 0) " +
                                                          "AND (CP2.CPBloqueo is null OR CP2.CPBloqueo = ' ') " +
                                                          "AND (CP2.CPFACNRO is null OR CP2.CPFACNRO = ' ') )"}; 

                // Executes each statement in array order; the first exception ends the loop and
                // passes to the catch.
                foreach(string strSentencia in strSentencias)
                    objTransaccion.ExecuteNonQuery(strSentencia);
            }
            catch (Exception ex)
            {
                // Logs the exception with the view name and rethrows it, so a failed creation is
                // both recorded and reported to the caller.
                BrariTor.Log.LogException(ex, "Error al crear la vista vl_CP_Informacion_Facturas");
                throw ex;
            }
        }

    }
}
