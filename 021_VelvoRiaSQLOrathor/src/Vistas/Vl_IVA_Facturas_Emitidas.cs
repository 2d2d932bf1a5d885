/*
 * Creates or replaces the database view vl_IVA_Facturas_Emitidas by building one CREATE OR REPLACE
 * VIEW statement as a string and running it through ExecuteNonQuery on the BBDD object passed in.
 * The three static variants share the same joins and filter and differ only in the columns they
 * expose. Construir has neither extra column, Construir2 adds Tipo_IVA, and Construir3 adds both
 * Tipo_IVA and Cuenta_Contable. All three replace the same view name, so the columns that exist
 * afterwards are those of whichever variant ran last. Any failure is logged with a fixed message
 * and rethrown to the caller.
 */
using System;
using Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state beyond the database they
    /// act on.
    /// </summary>
    public class vl_IVA_Facturas_Emitidas
    {

        /// <summary>
        /// Builds the base form of the view, with no Tipo_IVA or Cuenta_Contable column. It never
        /// commits or rolls back, so any transaction around objTransaccion stays with the caller.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {

            String strSQL;

            _ = objTransaccion.SQL;

            try
            {

                strSQL = "";

                // Each row is one IVAREP line of an invoice, so an invoice with two tax rates
                // yields two rows that share Serie and N_Factura. The inner joins to EMPRESAS,
                // IVAS, MOVIMIEN and ASIENTOS drop any invoice that has no match there. The left
                // joins keep the row and leave the company postal data, the client postal data or
                // the TECLI fields null. Total adds base, VAT and surcharge, e.g. 100 + 21 + 5.2 =
                // 126.2. Under SQL arithmetic, a NULL in any of the three makes the sum NULL.
                strSQL = "CREATE OR REPLACE VIEW vl_IVA_Facturas_Emitidas AS (" +
                        "SELECT FACREP.EMIBCOD as Cod_Empresa, " +
                        "  EMPRESAS.EMIBDEN as Nom_Empresa, " +
                        "  EMPRESAS.EMIBCIF as CIF_Empresa, " +
                        "  EMPRESAS.EMIBDOM as Dir_Empresa,  " +
                        "  CPOSTALE.CPOSACOD as Codigo_Postal, " +
                        "  CPOSTALE.CPOSPOB as Poblacion, " +
                        "  ASIENTOS.ASIFEC as F_Conta, " +
                        "  FACREP.FRSER as Serie, " +
                        "  FACREP.FRNRO as N_Factura, " +
                        "  FACREP.FRASI as N_Asiento, " +
                        "  MOVIMIEN.MOVDOC as N_Documento, " +
                        "  FACREP.FRFEC as F_Factura, " +
                        "  TRIM(TECLI.CLTEMPR) || TRIM(TECLI.CLTAPE1) || ' ' || TRIM(TECLI.CLTAPE2) || TRIM(',' || TECLI.CLTNOM) as Cliente, " +
                        "  TECLI.CLTCOD as Codigo, " +
                        "  FACREP.FRNIF as NIF_DNI, " +
                        "  CPOSCLI.CPOSACOD as CP_Cliente, " +
                        "  CPOSCLI.CPOSPOB as Pob_Cliente, " +
                        "  FACREP.FRDIR as Direccion_Cliente, " +
                        "  IVAREP.IRBASE as Base_Imponible, " +
                        "  IVAS.IVASPOR as Porc_BI, " +
                        "  IVAREP.IRIVA as Cuota_IVA, " +
                        "  IVAS.IVASREC as Porc_CIVA, " +
                        "  IVAREP.IRREC as Cuota_REC, " +
                        "  IVAREP.IRBASE + IVAREP.IRIVA + IVAREP.IRREC as Total " +
                        "FROM FACREP INNER JOIN IVAREP ON (FACREP.EMIBCOD = IVAREP.EMIBCOD AND FACREP.FRNRO = IVAREP.FRNRO AND FACREP.FRSER = IVAREP.FRSER AND FACREP.FRFEC = IVAREP.FRFEC)   " +
                        "  INNER JOIN EMPRESAS ON (FACREP.EMIBCOD = EMPRESAS.EMIBCOD) " +
                        "  INNER JOIN IVAS ON (IVAREP.IRTIP = IVAS.IVASCOD)  " +
                        "  LEFT JOIN CPOSTALE ON (EMPRESAS.CPOSCOD = CPOSTALE.CPOSCOD)  " +
                        "  LEFT JOIN CPOSTALE CPOSCLI ON (FACREP.FRPOB = CPOSCLI.CPOSCOD)  " +
                        "  INNER JOIN MOVIMIEN ON (FACREP.EMIBCOD = MOVIMIEN.ASIEMP AND FACREP.FREJE = MOVIMIEN.ASIEJE AND FACREP.FRASI = MOVIMIEN.ASINRO AND FACREP.FRMOV = MOVIMIEN.MOVNRO) " +
                        "  INNER JOIN ASIENTOS ON (FACREP.EMIBCOD = ASIENTOS.ASIEMP AND FACREP.FREJE = ASIENTOS.ASIEJE AND FACREP.FRASI = ASIENTOS.ASINRO) " +
                        "  LEFT  JOIN TECLI ON (FACREP.FRCLI = TECLI.CLTCOD) " +
                        "WHERE MOVIMIEN.MOVTIP IN ('R','PR','RV','XV')) ";

                // The statement goes into a one-element array, and the loop below runs each entry
                // in order. A statement added here would run after the view, and the first one to
                // throw skips the rest and jumps to the catch.
                string[] aStrSQL = { strSQL };

                foreach (string strConsulta in aStrSQL)
                {

                    objTransaccion.ExecuteNonQuery(strConsulta);
                }
            }
            catch (Exception e)
            {
                Exception e1 = e;
                // Logs with a fixed message naming the view, then rethrows so the caller still
                // sees the failure.
                General.Log.LogException(e1, "Error al crear la vista vl_IVA_Facturas_Emitidas");
                throw e;
            }

        }

        /// <summary>
        /// Variant whose view also exposes Tipo_IVA. It receives the connection under a different
        /// parameter name but uses it the same way.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {

            String strSQL;

            _ = objBBDD.SQL;

            try
            {

                strSQL = "";

                // Same statement as in Construir, apart from Tipo_IVA: the raw IRTIP code, placed
                // after Base_Imponible, and the same code that selects the IVAS row for Porc_BI
                // and Porc_CIVA. Cliente joins the trimmed name parts with one space between the
                // surnames and a comma before the first name. For example, with CLTEMPR empty,
                // CLTAPE1 'X', CLTAPE2 'Y' and CLTNOM 'Z', it reads 'X Y,Z'.
                strSQL = "CREATE OR REPLACE VIEW vl_IVA_Facturas_Emitidas AS (" +
                        "SELECT FACREP.EMIBCOD as Cod_Empresa, " +
                        "  EMPRESAS.EMIBDEN as Nom_Empresa, " +
                        "  EMPRESAS.EMIBCIF as CIF_Empresa, " +
                        "  EMPRESAS.EMIBDOM as Dir_Empresa,  " +
                        "  CPOSTALE.CPOSACOD as Codigo_Postal, " +
                        "  CPOSTALE.CPOSPOB as Poblacion, " +
                        "  ASIENTOS.ASIFEC as F_Conta, " +
                        "  FACREP.FRSER as Serie, " +
                        "  FACREP.FRNRO as N_Factura, " +
                        "  FACREP.FRASI as N_Asiento, " +
                        "  MOVIMIEN.MOVDOC as N_Documento, " +
                        "  FACREP.FRFEC as F_Factura, " +
                        "  TRIM(TECLI.CLTEMPR) || TRIM(TECLI.CLTAPE1) || ' ' || TRIM(TECLI.CLTAPE2) || TRIM(',' || TECLI.CLTNOM) as Cliente, " +
                        "  TECLI.CLTCOD as Codigo, " +
                        "	FACREP.FRNIF as NIF_DNI, " +
                        "  CPOSCLI.CPOSACOD as CP_Cliente, " +
                        "  CPOSCLI.CPOSPOB as Pob_Cliente, " +
                        "  FACREP.FRDIR as Direccion_Cliente, " +
                        "  IVAREP.IRBASE as Base_Imponible, " +
                        "  IVAREP.IRTIP as Tipo_IVA, " +
                        "  IVAS.IVASPOR as Porc_BI, " +
                        "  IVAREP.IRIVA as Cuota_IVA, " +
                        "  IVAS.IVASREC as Porc_CIVA, " +
                        "  IVAREP.IRREC as Cuota_REC, " +
                        "  IVAREP.IRBASE + IVAREP.IRIVA + IVAREP.IRREC as Total   " +
                        "FROM FACREP INNER JOIN IVAREP ON (FACREP.EMIBCOD = IVAREP.EMIBCOD AND FACREP.FRNRO = IVAREP.FRNRO AND FACREP.FRSER = IVAREP.FRSER AND FACREP.FRFEC = IVAREP.FRFEC)   " +
                        "  INNER JOIN EMPRESAS ON (FACREP.EMIBCOD = EMPRESAS.EMIBCOD) " +
                        "  INNER JOIN IVAS ON (IVAREP.IRTIP = IVAS.IVASCOD)  " +
                        "  LEFT JOIN CPOSTALE ON (EMPRESAS.CPOSCOD = CPOSTALE.CPOSCOD)  " +
                        "  LEFT JOIN CPOSTALE CPOSCLI ON (FACREP.FRPOB = CPOSCLI.CPOSCOD)  " +
                        "  INNER JOIN MOVIMIEN ON (FACREP.EMIBCOD = MOVIMIEN.ASIEMP AND FACREP.FREJE = MOVIMIEN.ASIEJE AND FACREP.FRASI = MOVIMIEN.ASINRO AND FACREP.FRMOV = MOVIMIEN.MOVNRO) " +
                        "  INNER JOIN ASIENTOS ON (FACREP.EMIBCOD = ASIENTOS.ASIEMP AND FACREP.FREJE = ASIENTOS.ASIEJE AND FACREP.FRASI = ASIENTOS.ASINRO) " +
                        "  LEFT  JOIN TECLI ON (FACREP.FRCLI = TECLI.CLTCOD) " +
                        "WHERE MOVIMIEN.MOVTIP IN ('R','PR','RV','XV') " +
                        ") ";

                string[] aStrSQL = { strSQL };

                foreach (string strConsulta in aStrSQL)
                {

                    objBBDD.ExecuteNonQuery(strConsulta);
                }
            }
            catch (Exception e)
            {
                Exception e1 = e;
                General.Log.LogException(e1, "Error al crear la vista vl_IVA_Facturas_Emitidas");
                throw e;
            }

        }

        /// <summary>
        /// Variant that exposes both Tipo_IVA and Cuenta_Contable. Readers that take the view's
        /// columns by position must allow for the later columns shifting.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {

            String strSQL;

            _ = objBBDD.SQL;

            try
            {

                strSQL = "";

                // MOVCTAC comes from the MOVIMIEN row already joined for the movement-type check,
                // so adding it changes no row counts. The escaped quotes in the WHERE list yield
                // the same literals as in the other variants, so the filter still keeps only R,
                // PR, RV and XV movements.
                strSQL = "CREATE OR REPLACE VIEW vl_IVA_Facturas_Emitidas AS (" +
                        "SELECT FACREP.EMIBCOD as Cod_Empresa, " +
                        "  EMPRESAS.EMIBDEN as Nom_Empresa, " +
                        "  EMPRESAS.EMIBCIF as CIF_Empresa, " +
                        "  EMPRESAS.EMIBDOM as Dir_Empresa,  " +
                        "  CPOSTALE.CPOSACOD as Codigo_Postal, " +
                        "  CPOSTALE.CPOSPOB as Poblacion, " +
                        "  ASIENTOS.ASIFEC as F_Conta, " +
                        "  FACREP.FRSER as Serie, " +
                        "  FACREP.FRNRO as N_Factura, " +
                        "  FACREP.FRASI as N_Asiento, " +
                        "  MOVIMIEN.MOVDOC as N_Documento, " +
                        "  MOVIMIEN.MOVCTAC as Cuenta_Contable, " +
                        "  FACREP.FRFEC as F_Factura, " +
                        "  TRIM(TECLI.CLTEMPR) || TRIM(TECLI.CLTAPE1) || ' ' || TRIM(TECLI.CLTAPE2) || TRIM(',' || TECLI.CLTNOM) as Cliente, " +
                        "  TECLI.CLTCOD as Codigo, " +
                        "	FACREP.FRNIF as NIF_DNI, " +
                        "  CPOSCLI.CPOSACOD as CP_Cliente, " +
                        "  CPOSCLI.CPOSPOB as Pob_Cliente, " +
                        "  FACREP.FRDIR as Direccion_Cliente, " +
                        "  IVAREP.IRBASE as Base_Imponible, " +
                        "  IVAREP.IRTIP as Tipo_IVA, " +
                        "  IVAS.IVASPOR as Porc_BI, " +
                        "  IVAREP.IRIVA as Cuota_IVA, " +
                        "  IVAS.IVASREC as Porc_CIVA, " +
                        "  IVAREP.IRREC as Cuota_REC, " +
                        "  IVAREP.IRBASE + IVAREP.IRIVA + IVAREP.IRREC as Total   " +
                        "FROM FACREP INNER JOIN IVAREP ON (FACREP.EMIBCOD = IVAREP.EMIBCOD AND FACREP.FRNRO = IVAREP.FRNRO AND FACREP.FRSER = IVAREP.FRSER AND FACREP.FRFEC = IVAREP.FRFEC)   " +
                        "  INNER JOIN EMPRESAS ON (FACREP.EMIBCOD = EMPRESAS.EMIBCOD) " +
                        "  INNER JOIN IVAS ON (IVAREP.IRTIP = IVAS.IVASCOD)  " +
                        "  LEFT JOIN CPOSTALE ON (EMPRESAS.CPOSCOD = CPOSTALE.CPOSCOD)  " +
                        "  LEFT JOIN CPOSTALE CPOSCLI ON (FACREP.FRPOB = CPOSCLI.CPOSCOD)  " +
                        "  INNER JOIN MOVIMIEN ON (FACREP.EMIBCOD = MOVIMIEN.ASIEMP AND FACREP.FREJE = MOVIMIEN.ASIEJE AND FACREP.FRASI = MOVIMIEN.ASINRO AND FACREP.FRMOV = MOVIMIEN.MOVNRO) " +
                        "  INNER JOIN ASIENTOS ON (FACREP.EMIBCOD = ASIENTOS.ASIEMP AND FACREP.FREJE = ASIENTOS.ASIEJE AND FACREP.FRASI = ASIENTOS.ASINRO) " +
                        "  LEFT  JOIN TECLI ON (FACREP.FRCLI = TECLI.CLTCOD) " +
                        "WHERE MOVIMIEN.MOVTIP IN (\'R\',\'PR\',\'RV\',\'XV\') " +
                        ") ";

                string[] aStrSQL = { strSQL };

                foreach (string strConsulta in aStrSQL)
                {

                    objBBDD.ExecuteNonQuery(strConsulta);
                }
            }
            catch (Exception e)
            {
                Exception e1 = e;
                General.Log.LogException(e1, "Error al crear la vista vl_IVA_Facturas_Emitidas");
                throw e;
            }

        }

    }
}
