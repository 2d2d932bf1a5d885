/*
 * Creates or replaces the view vl_IVA_Facturas_Recibidas from FACSOP invoices and their IVASOP tax
 * lines, one row per tax line whose accounting movement has type S, PS, SV or ZV. Each of the
 * three static methods builds the full CREATE OR REPLACE VIEW text and runs it with
 * ExecuteNonQuery on the BBDD object given, logging and rethrowing any error. They differ only in
 * columns: Construir includes Cualificacion from TIPCUAL, Construir2 drops both that column and
 * the TIPCUAL join, and Construir3 keeps it and adds Tipo_IVA. All share one view name, so the
 * last one run decides the view's shape.
 */
using System;
using Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Vistas
{
    public class vl_IVA_Facturas_Recibidas
    {

        /// <summary>
        /// Builds the view with Cualificacion but without Tipo_IVA. It neither opens nor commits a
        /// transaction, leaving that to whoever supplies objTransaccion.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {

            String strSQL;

            _ = objTransaccion.SQL;

            try
            {

                strSQL = "";

                // FACSOP is matched to IVASOP on company, FSORDEN and invoice date only, so FSNRO
                // plays no part in the link. An invoice with several IVASOP lines gives one row
                // per line. The inner joins to EMPRESAS, IVAS, MOVIMIEN and ASIENTOS drop any
                // invoice missing one of them, while the left joins keep the row with null
                // supplier, postal or qualification data. TIPCUAL is reached through REPRO, so a
                // missing supplier also leaves Cualificacion null. Proveedor trims and joins the
                // name parts: surnames 'X' and 'Y' with first name 'Z' give 'X Y,Z'.
                strSQL = "CREATE OR REPLACE VIEW vl_IVA_Facturas_Recibidas AS (" +
                        "SELECT FACSOP.EMIBCOD as Cod_Empresa, " +
                        "  EMPRESAS.EMIBDEN as Nom_Empresa,  " +
                        "  EMPRESAS.EMIBCIF as CIF_Empresa, " +
                        "  EMPRESAS.EMIBDOM as Dir_Empresa, " +
                        "  CPOSTALE.CPOSACOD as CP_Empresa, " +
                        "  CPOSTALE.CPOSPOB as Poblacion_Empresa,  " +
                        "  FACSOP.FSORDEN as Orden, " +
                        "  ASIENTOS.ASIFEC as F_Conta,  " +
                        "  FACSOP.FSNRO as N_Factura, " +
                        "  FACSOP.FSASI as N_Asiento, " +
                        "  MOVIMIEN.MOVDOC as N_Documento, " +
                        "  FACSOP.FSFEC as F_Factura, " +
                        "  TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) as Proveedor, " +
                        "  REPRO.PRRCOD as Codigo, " +
                        "  TRIM(TIPCUAL.PRRCUADES) as Cualificacion, " +
                        "  FACSOP.FSNIF as NIF_DNI, " +
                        "  CPOSPROV.CPOSACOD as CP_Proveedor, " +
                        "  CPOSPROV.CPOSPOB as Pob_Proveedor, " +
                        "  FACSOP.FSDir as Direccion_Proveedor, " +
                        "  IVASOP.ISBASE as Base_Imponible, " +
                        "  IVAS.IVASPOR as Porc_BI, " +
                        "  IVASOP.ISIVA as Cuota_IVA, " +
                        "  IVAS.IVASREC as Porc_CIVA, " +
                        "  IVASOP.ISREC as Cuota_REC, " +
                        "  IVASOP.ISBASE + IVASOP.ISIVA + IVASOP.ISREC as Total, " +
                        "  IVAS.IVASRET as Retencion " +
                        "FROM FACSOP INNER JOIN IVASOP ON (FACSOP.EMIBCOD = IVASOP.EMIBCOD AND FACSOP.FSORDEN = IVASOP.FSORDEN AND FACSOP.FSFEC = IVASOP.FSFEC)   " +
                        "  INNER JOIN EMPRESAS ON (FACSOP.EMIBCOD = EMPRESAS.EMIBCOD) " +
                        "  INNER JOIN IVAS ON (IVASOP.ISTIP = IVAS.IVASCOD)  " +
                        "  LEFT JOIN CPOSTALE ON (EMPRESAS.CPOSCOD = CPOSTALE.CPOSCOD)  " +
                        "  LEFT JOIN CPOSTALE CPOSPROV ON (FACSOP.FSPOB = CPOSPROV.CPOSCOD)  " +
                        "  INNER JOIN MOVIMIEN ON (FACSOP.EMIBCOD = MOVIMIEN.ASIEMP AND FACSOP.FSEJE = MOVIMIEN.ASIEJE AND FACSOP.FSASI = MOVIMIEN.ASINRO AND FACSOP.FSMOV = MOVIMIEN.MOVNRO) " +
                        "  INNER JOIN ASIENTOS ON (FACSOP.EMIBCOD = ASIENTOS.ASIEMP AND FACSOP.FSEJE = ASIENTOS.ASIEJE AND FACSOP.FSASI = ASIENTOS.ASINRO) " +
                        "  LEFT JOIN REPRO ON (FACSOP.FSPRO = REPRO.PRRCOD) " +
                        "  LEFT JOIN TIPCUAL ON (REPRO.PRRCUACOD = TIPCUAL.PRRCUACOD) " +
                        "WHERE MOVIMIEN.MOVTIP IN ('S','PS','SV','ZV')) ";

                // A single-entry array, walked in order. Any extra statement placed here would run
                // after the view is created, and a failure skips the remaining entries.
                string[] aStrSQL = { strSQL };

                foreach (string strConsulta in aStrSQL)
                {

                    objTransaccion.ExecuteNonQuery(strConsulta);
                }
            }
            catch (Exception e)
            {
                Exception e1 = e;
                // Logs the exception with a message naming the view and rethrows it, so callers
                // see the same failure.
                General.Log.LogException(e1, "Error al crear la vista vl_IVA_Facturas_Recibidas");
                throw e;
            }

        }

        /// <summary>
        /// Variant for a view without Cualificacion; otherwise its steps match Construir.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {

            String strSQL;

            _ = objBBDD.SQL;

            try
            {

                strSQL = "";

                // Same as Construir minus the Cualificacion column and the TIPCUAL join, so REPRO
                // is the last table joined. Total sums ISBASE + ISIVA + ISREC, e.g. 200 + 42 + 0 =
                // 242. Retencion is the IVAS rate column shown alongside, and Total does not
                // subtract it.
                strSQL = "CREATE OR REPLACE VIEW vl_IVA_Facturas_Recibidas AS (" +
                        "SELECT FACSOP.EMIBCOD as Cod_Empresa, " +
                        "  EMPRESAS.EMIBDEN as Nom_Empresa,  " +
                        "  EMPRESAS.EMIBCIF as CIF_Empresa, " +
                        "  EMPRESAS.EMIBDOM as Dir_Empresa, " +
                        "  CPOSTALE.CPOSACOD as CP_Empresa, " +
                        "  CPOSTALE.CPOSPOB as Poblacion_Empresa,  " +
                        "  FACSOP.FSORDEN as Orden, " +
                        "  ASIENTOS.ASIFEC as F_Conta,  " +
                        "  FACSOP.FSNRO as N_Factura, " +
                        "  FACSOP.FSASI as N_Asiento, " +
                        "  MOVIMIEN.MOVDOC as N_Documento, " +
                        "  FACSOP.FSFEC as F_Factura, " +
                        "  TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) as Proveedor, " +
                        "  REPRO.PRRCOD as Codigo, " +
                        "  FACSOP.FSNIF as NIF_DNI, " +
                        "  CPOSPROV.CPOSACOD as CP_Proveedor, " +
                        "  CPOSPROV.CPOSPOB as Pob_Proveedor, " +
                        "  FACSOP.FSDir as Direccion_Proveedor, " +
                        "  IVASOP.ISBASE as Base_Imponible, " +
                        "  IVAS.IVASPOR as Porc_BI, " +
                        "  IVASOP.ISIVA as Cuota_IVA, " +
                        "  IVAS.IVASREC as Porc_CIVA, " +
                        "  IVASOP.ISREC as Cuota_REC, " +
                        "  IVASOP.ISBASE + IVASOP.ISIVA + IVASOP.ISREC as Total, " +
                        "  IVAS.IVASRET as Retencion " +
                        "FROM FACSOP INNER JOIN IVASOP ON (FACSOP.EMIBCOD = IVASOP.EMIBCOD AND FACSOP.FSORDEN = IVASOP.FSORDEN AND FACSOP.FSFEC = IVASOP.FSFEC)   " +
                        "  INNER JOIN EMPRESAS ON (FACSOP.EMIBCOD = EMPRESAS.EMIBCOD) " +
                        "  INNER JOIN IVAS ON (IVASOP.ISTIP = IVAS.IVASCOD)  " +
                        "  LEFT JOIN CPOSTALE ON (EMPRESAS.CPOSCOD = CPOSTALE.CPOSCOD)  " +
                        "  LEFT JOIN CPOSTALE CPOSPROV ON (FACSOP.FSPOB = CPOSPROV.CPOSCOD)  " +
                        "  INNER JOIN MOVIMIEN ON (FACSOP.EMIBCOD = MOVIMIEN.ASIEMP AND FACSOP.FSEJE = MOVIMIEN.ASIEJE AND FACSOP.FSASI = MOVIMIEN.ASINRO AND FACSOP.FSMOV = MOVIMIEN.MOVNRO) " +
                        "  INNER JOIN ASIENTOS ON (FACSOP.EMIBCOD = ASIENTOS.ASIEMP AND FACSOP.FSEJE = ASIENTOS.ASIEJE AND FACSOP.FSASI = ASIENTOS.ASINRO) " +
                        "  LEFT JOIN REPRO ON (FACSOP.FSPRO = REPRO.PRRCOD) " +
                        "WHERE MOVIMIEN.MOVTIP IN ('S','PS','SV','ZV')) ";

                string[] aStrSQL = { strSQL };

                foreach (string strConsulta in aStrSQL)
                {

                    objBBDD.ExecuteNonQuery(strConsulta);
                }
            }
            catch (Exception e)
            {
                Exception e1 = e;
                General.Log.LogException(e1, "Error al crear la vista vl_IVA_Facturas_Recibidas");
                throw e;
            }

        }

        /// <summary>
        /// Variant that keeps Cualificacion and adds Tipo_IVA. Compared with Construir, every
        /// column after Base_Imponible moves one place to the right.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {

            String strSQL;

            _ = objBBDD.SQL;

            try
            {

                strSQL = "";

                // Tipo_IVA is the raw ISTIP code, the same value used to join IVAS. It therefore
                // identifies which IVAS row supplied Porc_BI, Porc_CIVA and Retencion for that
                // line.
                strSQL = "CREATE OR REPLACE VIEW vl_IVA_Facturas_Recibidas AS (" +
                        "SELECT FACSOP.EMIBCOD as Cod_Empresa, " +
                        "  EMPRESAS.EMIBDEN as Nom_Empresa,  " +
                        "  EMPRESAS.EMIBCIF as CIF_Empresa, " +
                        "  EMPRESAS.EMIBDOM as Dir_Empresa, " +
                        "  CPOSTALE.CPOSACOD as CP_Empresa, " +
                        "  CPOSTALE.CPOSPOB as Poblacion_Empresa,  " +
                        "  FACSOP.FSORDEN as Orden, " +
                        "  ASIENTOS.ASIFEC as F_Conta,  " +
                        "  FACSOP.FSNRO as N_Factura, " +
                        "  FACSOP.FSASI as N_Asiento, " +
                        "  MOVIMIEN.MOVDOC as N_Documento, " +
                        "  FACSOP.FSFEC as F_Factura, " +
                        "  TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) as Proveedor, " +
                        "  REPRO.PRRCOD as Codigo, " +
                        "  TRIM(TIPCUAL.PRRCUADES) as Cualificacion, " +
                        "  FACSOP.FSNIF as NIF_DNI, " +
                        "  CPOSPROV.CPOSACOD as CP_Proveedor, " +
                        "  CPOSPROV.CPOSPOB as Pob_Proveedor, " +
                        "  FACSOP.FSDir as Direccion_Proveedor, " +
                        "  IVASOP.ISBASE as Base_Imponible, " +
                        "  IVASOP.ISTIP as Tipo_IVA, " +
                        "  IVAS.IVASPOR as Porc_BI, " +
                        "  IVASOP.ISIVA as Cuota_IVA, " +
                        "  IVAS.IVASREC as Porc_CIVA, " +
                        "  IVASOP.ISREC as Cuota_REC, " +
                        "  IVASOP.ISBASE + IVASOP.ISIVA + IVASOP.ISREC as Total, " +
                        "  IVAS.IVASRET as Retencion " +
                        "FROM FACSOP INNER JOIN IVASOP ON (FACSOP.EMIBCOD = IVASOP.EMIBCOD AND FACSOP.FSORDEN = IVASOP.FSORDEN AND FACSOP.FSFEC = IVASOP.FSFEC)   " +
                        "  INNER JOIN EMPRESAS ON (FACSOP.EMIBCOD = EMPRESAS.EMIBCOD) " +
                        "  INNER JOIN IVAS ON (IVASOP.ISTIP = IVAS.IVASCOD)  " +
                        "  LEFT JOIN CPOSTALE ON (EMPRESAS.CPOSCOD = CPOSTALE.CPOSCOD)  " +
                        "  LEFT JOIN CPOSTALE CPOSPROV ON (FACSOP.FSPOB = CPOSPROV.CPOSCOD)  " +
                        "  INNER JOIN MOVIMIEN ON (FACSOP.EMIBCOD = MOVIMIEN.ASIEMP AND FACSOP.FSEJE = MOVIMIEN.ASIEJE AND FACSOP.FSASI = MOVIMIEN.ASINRO AND FACSOP.FSMOV = MOVIMIEN.MOVNRO) " +
                        "  INNER JOIN ASIENTOS ON (FACSOP.EMIBCOD = ASIENTOS.ASIEMP AND FACSOP.FSEJE = ASIENTOS.ASIEJE AND FACSOP.FSASI = ASIENTOS.ASINRO) " +
                        "  LEFT JOIN REPRO ON (FACSOP.FSPRO = REPRO.PRRCOD) " +
                        "  LEFT JOIN TIPCUAL ON (REPRO.PRRCUACOD = TIPCUAL.PRRCUACOD) " +
                        "WHERE MOVIMIEN.MOVTIP IN ('S','PS','SV','ZV')) ";

                string[] aStrSQL = { strSQL };

                // ExecuteNonQuery runs the CREATE OR REPLACE VIEW. The method returns nothing, so
                // success is signalled only by the absence of an exception.
                foreach (string strConsulta in aStrSQL)
                {

                    objBBDD.ExecuteNonQuery(strConsulta);
                }
            }
            catch (Exception e)
            {
                Exception e1 = e;
                General.Log.LogException(e1, "Error al crear la vista vl_IVA_Facturas_Recibidas");
                throw e;
            }

        }

    }
}
