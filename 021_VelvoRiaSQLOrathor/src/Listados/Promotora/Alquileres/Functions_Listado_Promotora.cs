/*
 * Builds the two rental income listings for property developments. Both read the view
 * vl_Alquileres_Ingresos_Detalle for invoice dates between two inclusive limits. An empty string
 * for a filter argument leaves that filter out. The finished SQL goes to Comunes.GenerarListado,
 * which returns the DataSet.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes;

namespace VelvoRia.SQLOrathor.Listados.Promotora.Alquileres
{
    /// <summary>
    /// Gives one total row per product, not one row per invoice.
    /// </summary>
    public class IngresosAlquileresProducto
    {
        /// <summary>
        /// Listado para generar el informe de Alquileres.IngresosAlquileresProducto 
        /// </summary>
        /// <param name="sEmpresa"></param>
        /// <param name="sPromocion"></param>
        /// <param name="sProducto"></param>
        /// <param name="dFechaIni"></param>
        /// <param name="dFechaFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataSet dsListadoIngresosAlquileresProducto(string sEmpresa, string sPromocion, string sProducto, DateTime dFechaIni, DateTime dFechaFin, BBDD objBBDD)
        {
            // The taxable base, VAT and total are summed. For example, two invoices for one
            // product in the range with FACTURA_BI 100 and 200 give a single row with FACTURA_BI
            // 300.
            string strSqlComienzo = @"SELECT PROMOCION_CODIGO, 
                                                    PROMOCION_NOMBRE, 
                                                    PROMOCION_EMPRESA, 
                                                    EMPRESA_NOMBRE, 
                                                    PRODUCTO_CODIGO, 
                                                    PRODUCTO_PORTAL, 
                                                    PRODUCTO_PLANTA, 
                                                    PRODUCTO_PISO, 
                                                    PRODUCTO_BLOQUE, 
                                                    PRODUCTO_TIPO, 
                                                    SUM(FACTURA_BI) FACTURA_BI, 
                                                    SUM(FACTURA_IVA) FACTURA_IVA, 
                                                    SUM(FACTURA_TOTAL) FACTURA_TOTAL  
                                      FROM vl_Alquileres_Ingresos_Detalle WHERE FACTURA_FECHA BETWEEN " + objBBDD.SQL.TratarFecha2(dFechaIni) + " AND " + objBBDD.SQL.TratarFecha2(dFechaFin);
            // Each filter is added only when its argument is not an empty string. The arguments
            // must not be null, because calling Equals on null throws.
            if (!sEmpresa.Equals(""))
            {
                strSqlComienzo += " AND " + objBBDD.SQL.TratarCadena("PROMOCION_EMPRESA", sEmpresa);
            }
            if (!sPromocion.Equals(""))
            {
                strSqlComienzo += " AND " + objBBDD.SQL.TratarCadena("PROMOCION_CODIGO", sPromocion);
            }
            if (!sProducto.Equals(""))
            {
                strSqlComienzo += " AND " + objBBDD.SQL.TratarCadena("PRODUCTO_CODIGO", sProducto);
            }
            
            // The GROUP BY has to list every column in the select that is not summed. Adding a
            // column to the select means adding it here too.
            strSqlComienzo += @" GROUP BY PROMOCION_CODIGO,
            PROMOCION_NOMBRE,
            PROMOCION_EMPRESA,
            EMPRESA_NOMBRE,
            PRODUCTO_CODIGO,
            PRODUCTO_PORTAL,
            PRODUCTO_PLANTA,
            PRODUCTO_PISO,
            PRODUCTO_BLOQUE,
            PRODUCTO_TIPO";

            return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(strSqlComienzo, objBBDD);
        }
    }

    /// <summary>
    /// Gives the detail rows for each invoice, with no grouping.
    /// </summary>
    public class HistoricoIngresosAlquileres
    {
        /// <summary>
        /// Listado para generar el informe de Historico de cada producto
        /// </summary>
        /// <param name="sEmpresa"></param>
        /// <param name="sPromocion"></param>
        /// <param name="dFechaIni"></param>
        /// <param name="dFechaFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataSet dsListadoHistoricoIngresosAlquileres(string sEmpresa, string sPromocion, DateTime dFechaIni, DateTime dFechaFin, BBDD objBBDD)
        {
            // Reads every view column for invoices in the inclusive date range.
            string strSqlComienzo = @"SELECT * FROM vl_Alquileres_Ingresos_Detalle WHERE FACTURA_FECHA BETWEEN " + objBBDD.SQL.TratarFecha2(dFechaIni) + " AND " + objBBDD.SQL.TratarFecha2(dFechaFin);

            // Only the company and the promotion can be filtered here; product is not. An empty
            // string skips that filter.
            if (!sEmpresa.Equals(""))
            {
                strSqlComienzo += " AND" + objBBDD.SQL.TratarCadena("PROMOCION_EMPRESA", sEmpresa);
            }
            if (!sPromocion.Equals(""))
            {
                strSqlComienzo += " AND" + objBBDD.SQL.TratarCadena("PROMOCION_CODIGO", sPromocion);
            }
            return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(strSqlComienzo, objBBDD);
        }
    }
}
