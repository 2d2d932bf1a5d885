/*
 * Creates or replaces the VL_ARTICULOS view, which lists each article from GARTICUL with its
 * company name, family and subfamily names, VAT description and percentage, and readable labels
 * for the commission and invoicing-unit codes. The SQL is fixed Oracle text using FORCE VIEW and
 * Decode. It is built once and executed through ExecuteNonQuery; any failure is logged and
 * rethrown.
 */
using System;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Static-only builder with no fields.
    /// </summary>
    public class Vl_Articulos
    {
        /// <summary>
        /// The FORCE option lets Oracle create the view even when a referenced table is missing or
        /// the query cannot compile; the view is then stored as invalid until it compiles.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            try
            {
               // The inner join to EMPRESAS drops articles whose company code has no row there.
               // The left joins keep articles that lack a family, subfamily or VAT row, leaving
               // those name columns null. GFAMILIA and IVAS are matched on their code alone, and
               // GFAMILI1 on family plus subfamily code. Decode maps ARTCOMSN 'S' to Si, and 'N'
               // or a single space to No. It maps ARTTFAC 'U' to Unidades and 'K' to Kilos; any
               // other code gives null.
               string[] strSentencias = new string[]{
                                                        "Create or Replace Force View VL_ARTICULOS as (" +
                                                        "SELECT GARTICUL.EMIBCOD EMPRESA, " +
                                                        "EMPRESAS.EMIBDEN NOMBRE, " +
                                                        "GARTICUL.ARTCOD CODIGO, " +
                                                        "GARTICUL.ARTDES DESCRIPCION, " +
                                                        "GARTICUL.FAMCOD FAMILIA, " +
                                                        "GFAMILIA.FAMDES FAMILIANOMBRE, " +
                                                        "GARTICUL.FAMSCOD SUBFAMILIA, " +
                                                        "GFAMILI1.FAMSDES SUBFAMILIANOMBRE, " +
                                                        "GARTICUL.ARTPVP PRECIOVENTA, " +
                                                        "GARTICUL.ARTUENV UENVASE, " +
                                                        "GARTICUL.ARTSTINI STOCKINICIAL, " +
                                                        "GARTICUL.ARTSTMIN STOCKMINIMO, " +
                                                        "GARTICUL.ARTCPTES CANTIDAPENDIENTE, " +
                                                        "GARTICUL.ARTMTEO MARGENTEORICO, " +
                                                        "GARTICUL.ARTMREA MARGENREAL, " +
                                                        "GARTICUL.ARTDSTINI DIASVENTASMINIMO, " +
                                                        "GARTICUL.ARTTIVC IVATIPO, " +
                                                        "IVAS.IVASDES IVADESCRIPCION, " +
                                                        "IVAS.IVASPOR IVAPORCENTAJE, " +
                                                        "Decode(GARTICUL.ARTCOMSN,'S','Si','N','No',' ','No') COMISION, " +
                                                        "Decode(GARTICUL.ARTTFAC,'U','Unidades','K','Kilos') TIPOFACTURA,  " +
                                                        "GARTICUL.ARTCASILLE CASILLERO, " +
                                                        "GARTICUL.ARTCTAVTA CUENTAVENTA, " +
                                                        "GARTICUL.ARTCTACOM CUENTACOMPRA, " +
                                                        "GARTICUL.ARTPBRUTO PESOBRUTO, " +
                                                        "GARTICUL.ARTPNETO PESONETO, " +
                                                        "GARTICUL.ARTTARTI TIPO, " +
                                                        "GARTICUL.ARTEST ESTADO  " +
                                                        "FROM GARTICUL INNER JOIN EMPRESAS ON " +
                                                        "  (GARTICUL.EMIBCOD = EMPRESAS.EMIBCOD) LEFT JOIN GFAMILIA ON " +
                                                        "  (GARTICUL.FAMCOD = GFAMILIA.FAMCOD) LEFT JOIN GFAMILI1 ON " +
                                                        "  (GARTICUL.FAMCOD = GFAMILI1.FAMCOD AND " +
                                                        "  GARTICUL.FAMSCOD = GFAMILI1.FAMSCOD) LEFT JOIN IVAS ON " +
                                                        "  (GARTICUL.ARTTIVC = IVAS.IVASCOD) " +
                                                        ")"}; 

                // Executes each statement in array order on the given object; the array holds one
                // statement.
                foreach(string strSentencia in strSentencias)
                    objTransaccion.ExecuteNonQuery(strSentencia);
            }
            catch (Exception ex)
            {
                // Logs with the view name and rethrows, so a failed creation still reaches the
                // caller.
                BrariTor.Log.LogException(ex, "Error al crear la vista Vl_Articulos");
                throw ex;
            }
        }
    }
}
