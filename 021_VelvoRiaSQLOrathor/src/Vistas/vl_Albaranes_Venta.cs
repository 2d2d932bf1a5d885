/*
 * Creates or replaces vl_Albaranes_Venta, with one row per sales delivery-note line giving its
 * company, client, article and line total. A UNION combines two queries. The first takes notes
 * linked to an invoice through GFACVEN2 and adds that invoice's series, number and date from
 * GFACVEN1. The second takes notes with no GFACVEN2 row and fills the three invoice columns with
 * null, keeping its column list aligned with the first as UNION requires. The literal Tipo column
 * tells the two sets apart. The fixed Oracle text runs through ExecuteNonQuery, and failures are
 * logged and rethrown.
 */
using System;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Static-only builder with no fields, so separate calls share no state.
    /// </summary>
    public class vl_Albaranes_Venta
    {
        /// <summary>
        /// Runs against whatever the BBDD object wraps. Because of FORCE, the view is created even
        /// if a joined table is missing, and it stays invalid until it compiles.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            try
            {
                // Linea_Total is units times price less the percentage discount, rounded to two
                // places: 3 units at 10.00 with discount 15 give 3 * 10 * 0.85 = 25.50.
                // Cliente_Nombre joins trimmed parts with ||; Oracle treats a null part as empty,
                // and the company and first name touch with no space. A note linked to two
                // invoices in GFACVEN2 shows each of its lines once per invoice in the first
                // branch. A GFACVEN2 link whose invoice header is absent from GFACVEN1 drops the
                // note from the first branch, and NOT EXISTS keeps it out of the second.
                string[] strSentencias = new string[]{
                                                         "Create or Replace Force View vl_Albaranes_Venta as " +
                                                            " ( " +
                                                            "SELECT " +
                                                            "'Facturados' Tipo, " +
                                                            "GAVCAB.GAVEMP Empresa_Codigo, " +
                                                            "EMPRESAS.EMIBDEN Empresa_Nombre, " +
                                                            "GAVCAB.GAVNRO Albaran_Número, " +
                                                            "GAVCAB.GAVFEC Albaran_Fecha, " +
                                                            "GAVCAB.GAVCLIC Albaran_Cliente, " +
                                                            "TRIM(TECLI.CLTEMPR) || TRIM(TECLI.CLTNOM) || ' ' || TRIM(TECLI.CLTAPE1) || ' ' || TRIM(TECLI.CLTAPE2) Cliente_Nombre, " +
                                                            "GAVCAB.GAVFPC Albaran_FormaPago, " +
                                                            "GALBVENT.GLAVNROL Albaran_Linea, " +
                                                            "GALBVENT.GLAVARTCOD Albaran_Articulo, " +
                                                            "GARTICUL.ARTDES Articulo_Descripcion, " +
                                                            "GALBVENT.GLAVUNI Linea_Cantidad, " +
                                                            "GALBVENT.GLAVPCMO Linea_Precio, " +
                                                            "GALBVENT.GLAVDTO Linea_Descuento, " +
                                                            "ROUND(GALBVENT.GLAVUNI * (GALBVENT.GLAVPCMO * (1-(GALBVENT.GLAVDTO/100))),2) Linea_Total, " +
                                                            "GFACVEN2.GSERFIM Factura_Serie, " +
                                                            "GFACVEN2.GNROFIM Factura_Numero, " +
                                                            "GFACVEN1.GFECFIM Factura_Fecha " +
                                                            "FROM " +
                                                            "GAVCAB " +
                                                            "INNER JOIN GALBVENT ON (GAVCAB.GAVEMP = GALBVENT.GAVEMP AND GAVCAB.GAVNRO = GALBVENT.GAVNRO) " +
                                                            "INNER JOIN EMPRESAS ON (GAVCAB.GAVEMP = EMPRESAS.EMIBCOD) " +
                                                            "INNER JOIN TECLI ON (GAVCAB.GAVCLIC = TECLI.CLTCOD) " +
                                                            "INNER JOIN GARTICUL ON (GALBVENT.GAVEMP = GARTICUL.EMIBCOD AND GALBVENT.GLAVARTCOD = GARTICUL.ARTCOD) " +
                                                            "INNER JOIN GFACVEN2 ON (GFACVEN2.GAVEMP = GAVCAB.GAVEMP AND GFACVEN2.GAVNRO = GAVCAB.GAVNRO) " +
                                                            "INNER JOIN GFACVEN1 ON (GFACVEN1.GEMPFIM = GFACVEN2.GEMPFIM AND GFACVEN1.GSERFIM = GFACVEN2.GSERFIM AND GFACVEN1.GNROFIM = GFACVEN2.GNROFIM) " +
                                                            "UNION " +
                                                            "SELECT " +
                                                            "'NoFacturados' Tipo, " +
                                                            "GAVCAB.GAVEMP Empresa_Codigo, " +
                                                            "EMPRESAS.EMIBDEN Empresa_Nombre, " +
                                                            "GAVCAB.GAVNRO Albaran_Número, " +
                                                            "GAVCAB.GAVFEC Albaran_Fecha, " +
                                                            "GAVCAB.GAVCLIC Albaran_Cliente, " +
                                                            "TRIM(TECLI.CLTEMPR) || TRIM(TECLI.CLTNOM) || ' ' || TRIM(TECLI.CLTAPE1) || ' ' || TRIM(TECLI.CLTAPE2) Cliente_Nombre, " +
                                                            "GAVCAB.GAVFPC Albaran_FormaPago, " +
                                                            "GALBVENT.GLAVNROL Albaran_Linea, " +
                                                            "GALBVENT.GLAVARTCOD Albaran_Articulo, " +
                                                            "GARTICUL.ARTDES Articulo_Descripcion, " +
                                                            "GALBVENT.GLAVUNI Linea_Cantidad, " +
                                                            "GALBVENT.GLAVPCMO Linea_Precio, " +
                                                            "GALBVENT.GLAVDTO Linea_Descuento, " +
                                                            "ROUND(GALBVENT.GLAVUNI * (GALBVENT.GLAVPCMO * (1-(GALBVENT.GLAVDTO/100))),2) Linea_Total, " +
                                                            "null Factura_Serie, " +
                                                            "null Factura_Numero, " +
                                                            "null Factura_Fecha  " +
                                                            "FROM " +
                                                            "GAVCAB " +
                                                            "INNER JOIN GALBVENT ON (GAVCAB.GAVEMP = GALBVENT.GAVEMP AND GAVCAB.GAVNRO = GALBVENT.GAVNRO) " +
                                                            "INNER JOIN EMPRESAS ON (GAVCAB.GAVEMP = EMPRESAS.EMIBCOD) " +
                                                            "INNER JOIN TECLI ON (GAVCAB.GAVCLIC = TECLI.CLTCOD) " +
                                                            "INNER JOIN GARTICUL ON (GALBVENT.GAVEMP = GARTICUL.EMIBCOD AND GALBVENT.GLAVARTCOD = GARTICUL.ARTCOD) " +
                                                            "WHERE " +
                                                            "NOT EXISTS " +
                                                            "(SELECT 'X' FROM GFACVEN2 WHERE GFACVEN2.GAVEMP = GAVCAB.GAVEMP AND GFACVEN2.GAVNRO = GAVCAB.GAVNRO )" +
                                                            ") "}; 

                // Runs each statement in array order; an exception stops the loop and goes to the
                // catch.
                foreach(string strSentencia in strSentencias)
                    objTransaccion.ExecuteNonQuery(strSentencia);
            }
            catch (Exception ex)
            {
                // Logs the error with the view name before rethrowing, so the caller sees the same
                // exception.
                BrariTor.Log.LogException(ex, "Error al crear la vista vl_Albaranes_Venta");
                throw ex;
            }
        }
    }
}
