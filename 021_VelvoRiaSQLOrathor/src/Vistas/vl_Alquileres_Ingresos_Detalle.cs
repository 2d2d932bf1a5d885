/*
 * Creates or replaces the view vl_Alquileres_Ingresos_Detalle, which lists promotions, products,
 * reservations and invoices together with the summed base, tax and total of each invoice's Imfra11
 * lines. Each static method builds the view's full CREATE OR REPLACE text as a one-element string
 * array, runs every element through ExecuteNonQuery on the BBDD object it is given, and on any
 * exception logs a fixed description and rethrows it. Construir and Construir1 write the same view
 * name, and Construir1 adds a Reservas.ReCoTip = 'S' filter to both branches, so whichever of the
 * two runs last decides what the view returns.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// Has only static methods and no fields, so calls share nothing but the database they act on.
    /// Each call replaces the whole view definition rather than altering part of it.
    /// </summary>
    public class vl_Alquileres_Ingresos_Detalle
    {
        #region [ METODOS ESTÁTICOS ]

        /// <summary>
        /// Defines the view as the UNION ALL of two grouped queries over the same inner joins of
        /// Promocio, Empresas, Producto and Reservas. The first branch reaches invoices through
        /// ReAlqM rows that match the reservation's company, number and renewal, then follows
        /// ReAlqM.SerFaCa/NroFaCa to Imfra. The second goes straight from
        /// Reservas.ReSerFCon/ReNroFCon to Imfra. UNION ALL keeps duplicates, so an invoice reached
        /// by both paths appears twice. Inner joins drop reservations with no matching invoice or
        /// invoice lines. TeCli is the only left join, so a missing client keeps the row.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            SQL sSentencia = objTransaccion.SQL;
            // Both SELECT lists must keep the same columns in the same order, because UNION ALL
            // pairs columns by position and takes their names from the first branch. Decode
            // returns null for an unlisted code, so a ReEst of 'Z' gives a null RESERVA_ESTADO,
            // while FACTURA_CONTAB falls back to 'NO' for anything but 'S'. With no TeCli match
            // each Trim gives null, which || treats as empty, so CLIENTE_NOMBRE is left as just
            // the two separating spaces.
            try
            {
                // Each branch groups by every promotion, product, reservation and invoice column
                // it selects, so the SUMs add up all Imfra11 lines of one invoice. For example,
                // two lines with BasIim 100 and 50 and ImpIim 21 and 10.5 give FACTURA_BI 150,
                // FACTURA_IVA 31.5 and FACTURA_TOTAL 181.5. A line where either amount is null
                // adds nothing to FACTURA_TOTAL, so the total can then differ from BI plus IVA.
                // Every non-aggregated select expression, including the whole CLIENTE_NOMBRE
                // concatenation, is repeated in GROUP BY, so changing it in SELECT needs the same
                // change there.
                string[] sSentencias = {
                            "Create or Replace View vl_Alquileres_Ingresos_Detalle as ( " +
                            " SELECT " +
                            "    Promocio.PromCod PROMOCION_CODIGO, " +
                            "    Promocio.PromDen PROMOCION_NOMBRE, " +
                            "    Promocio.PromEmIBC PROMOCION_EMPRESA, " +
                            "    Empresas.EmibDen EMPRESA_NOMBRE, " +
                            "    Producto.ProdCod PRODUCTO_CODIGO, " +
                            "    Producto.ProdPortal PRODUCTO_PORTAL, " +
                            "    Producto.ProdPlanta PRODUCTO_PLANTA, " +
                            "    Producto.ProdPiso PRODUCTO_PISO, " +
                            "    Producto.ProdBloque PRODUCTO_BLOQUE, " +
                            "    Producto.ProdTip PRODUCTO_TIPO, " +
                            "    Reservas.ReNro RESERVA_NUMERO, " +
                            "    Reservas.ReRen RESERVA_RENOVACION, " +
                            "    Decode(Reservas.ReEst,'V','ACTIVA','A','ANULADA','C','CANCELADA','X','CONTRATADA','E','ESCRITURADA','F','FINALIZADA') RESERVA_ESTADO, " + 
                            "    Reservas.ReFiCo RESERVA_FECHA_INICIO, " +
                            "    Reservas.ReFFCo RESERVA_FECHA_FIN, " +
                            "    Decode(Reservas.ReTCob,'M','MENSUAL','B','BIMENSUAL','T','TRIMESTRAL','S','SEMESTRAL','A','ANUAL')  RESERVA_TIPO_COBRO, " +  
                            "    Imfra.SERFIM FACTURA_SERIE, " +
                            "    Imfra.Nrofim FACTURA_NUMERO, " +
                            "    Imfra.FecFim FACTURA_FECHA, " +
                            "    Imfra.CliFim FACTURA_CLIENTE, " +
                            "    Trim(TeCli.CltEmpr)|| Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) CLIENTE_NOMBRE, " +
                            "    Decode(Imfra.EstFim,'S','SI','NO') FACTURA_CONTAB, " + 
                            "    SUM(Imfra11.BasIim) FACTURA_BI, " +
                            "    SUM(Imfra11.ImpIim) FACTURA_IVA, " +
                            "    SUM((Imfra11.BasIim + Imfra11.ImpIim)) FACTURA_TOTAL " +
                            "FROM " +
                            "    Promocio " +
                            "    inner join Empresas " +
                            "            on (Promocio.PromEmIBC = Empresas.EmibCod) " +
                            "    inner join Producto " +
                            "            on (Promocio.PromCod = Producto.ProdPMC) " +
                            "    inner join Reservas " +
                            "            on (Promocio.PromEmIBC = Reservas.EmibCod and Producto.ProdCod = Reservas.RePrCod) " +
                            "    inner join ReAlqM " +
                            "            on (Reservas.EmibCod = ReAlqM.EmibCod and Reservas.ReNro = ReAlqM.ReNro and Reservas.ReRen = ReAlqM.ReRen) " +
                            "    inner join Imfra " +
                            "            on (ReAlqM.EmibCod = Imfra.EmibCod and ReAlqM.SerFaCa = Imfra.SerFim and ReAlqM.NroFaCa = Imfra.NroFim) " +
                            "    inner join Imfra11 " +
                            "            on (Imfra.EmibCod = Imfra11.EmibCod and Imfra.SerFim = Imfra11.SerFim and Imfra.NroFim = Imfra11.NroFim) " +
                            "    left join TeCli " +
                            "            on (Imfra.CliFim = TeCli.CltCod) " +
                            "GROUP BY " +
                            "    Promocio.PromCod, Promocio.PromDen, " +
                            "    Promocio.PromEmIBC, " +
                            "    Empresas.EmibDen, " +
                            "    Producto.ProdCod, Producto.ProdPortal, Producto.ProdPlanta, " +
                            "    Producto.ProdPiso, Producto.ProdBloque, Producto.ProdTip, " +
                            "    Reservas.ReNro, Reservas.ReRen, Reservas.ReEst, Reservas.ReFiCo, Reservas.ReFFCo, Reservas.ReTCob, " +
                            "    Imfra.SERFIM, Imfra.Nrofim, Imfra.FecFim, " +
                            "    Imfra.CliFim, Trim(TeCli.CltEmpr)|| Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2), " +
                            "    Imfra.EstFim " +
                            "UNION ALL " +
                            " SELECT " +
                            "    Promocio.PromCod PROMOCION_CODIGO, " +
                            "    Promocio.PromDen PROMOCION_NOMBRE, " +
                            "    Promocio.PromEmIBC PROMOCION_EMPRESA, " +
                            "    Empresas.EmibDen EMPRESA_NOMBRE, " +
                            "    Producto.ProdCod PRODUCTO_CODIGO, " +
                            "    Producto.ProdPortal PRODUCTO_PORTAL, " +
                            "    Producto.ProdPlanta PRODUCTO_PLANTA, " +
                            "    Producto.ProdPiso PRODUCTO_PISO, " +
                            "    Producto.ProdBloque PRODUCTO_BLOQUE, " +
                            "    Producto.ProdTip PRODUCTO_TIPO, " +
                            "    Reservas.ReNro RESERVA_NUMERO, " +
                            "    Reservas.ReRen RESERVA_RENOVACION, " +
                            "    Decode(Reservas.ReEst,'V','ACTIVA','A','ANULADA','C','CANCELADA','X','CONTRATADA','E','ESCRITURADA','F','FINALIZADA') RESERVA_ESTADO, " + 
                            "    Reservas.ReFiCo RESERVA_FECHA_INICIO, " +
                            "    Reservas.ReFFCo RESERVA_FECHA_FIN, " +
                            "    Decode(Reservas.ReTCob,'M','MENSUAL','B','BIMENSUAL','T','TRIMESTRAL','S','SEMESTRAL','A','ANUAL')  RESERVA_TIPO_COBRO, " +  
                            "    Imfra.SERFIM FACTURA_SERIE, " +
                            "    Imfra.Nrofim FACTURA_NUMERO, " +
                            "    Imfra.FecFim FACTURA_FECHA, " +
                            "    Imfra.CliFim FACTURA_CLIENTE, " +
                            "    Trim(TeCli.CltEmpr)|| Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) CLIENTE_NOMBRE, " +
                            "    Decode(Imfra.EstFim,'S','SI','NO') FACTURA_CONTAB, " + 
                            "    SUM(Imfra11.BasIim) FACTURA_BI, " +
                            "    SUM(Imfra11.ImpIim) FACTURA_IVA, " +
                            "    SUM((Imfra11.BasIim + Imfra11.ImpIim)) FACTURA_TOTAL " +
                            "FROM " +
                            "    Promocio " +
                            "    inner join Empresas " +
                            "            on (Promocio.PromEmIBC = Empresas.EmibCod) " +
                            "    inner join Producto " +
                            "            on (Promocio.PromCod = Producto.ProdPMC) " +
                            "    inner join Reservas " +
                            "            on (Promocio.PromEmIBC = Reservas.EmibCod and Producto.ProdCod = Reservas.RePrCod) " +
                            "    inner join Imfra " +
                            "            on (Reservas.EmibCod = Imfra.EmibCod and Reservas.ReSerFCon = Imfra.SerFim and Reservas.ReNroFCon = Imfra.NroFim) " +
                            "    inner join Imfra11 " +
                            "            on (Imfra.EmibCod = Imfra11.EmibCod and Imfra.SerFim = Imfra11.SerFim and Imfra.NroFim = Imfra11.NroFim) " +
                            "    left join TeCli " +
                            "            on (Imfra.CliFim = TeCli.CltCod) " +
                            "GROUP BY " +
                            "    Promocio.PromCod, Promocio.PromDen, " +
                            "    Promocio.PromEmIBC, " +
                            "    Empresas.EmibDen, " +
                            "    Producto.ProdCod, Producto.ProdPortal, Producto.ProdPlanta, " +
                            "    Producto.ProdPiso, Producto.ProdBloque, Producto.ProdTip, " +
                            "    Reservas.ReNro, Reservas.ReRen, Reservas.ReEst, Reservas.ReFiCo, Reservas.ReFFCo, Reservas.ReTCob, " +
                            "    Imfra.SERFIM, Imfra.Nrofim, Imfra.FecFim, " +
                            "    Imfra.CliFim, Trim(TeCli.CltEmpr)|| Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2), " +
                            "    Imfra.EstFim " +
                            ") "   };

                // Runs the statements in array order against the object passed in. The array has
                // one element here, so the loop runs once. An exception from any statement leaves
                // the loop at once, and later elements are never executed.
                foreach (string sSQL in sSentencias)
                {
                    // CREATE OR REPLACE lets the call succeed whether or not the view already
                    // exists, so Construir can be run again. The new text fully replaces the
                    // earlier definition, including one written by Construir1.
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                // This description is passed to the logger with the exception and names both the
                // view and the method.
                string[] sArgDescripcion= {"Error al crear la vista vl_Alquileres_Ingresos_Detalle (Construir)"};
                         
                // Logs before rethrowing, so the failure is recorded here even if the caller
                // catches and handles it.
                Log.LogException(ex, sArgDescripcion);
                // Passes the same exception object on to the caller. Nothing is undone or retried
                // here, and the void method has no other way to report failure.
                throw(ex);
            }
         }

        /// <summary>
        /// Builds the same two-branch view as Construir under the same name, except that each
        /// branch has WHERE Reservas.ReCoTip = 'S' before its GROUP BY. Calling it after Construir
        /// narrows the view to those reservations, and calling Construir afterwards widens it
        /// again. Its execution and error handling work the same way as Construir's.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            SQL sSentencia = objBBDD.SQL;
            try
            {
                // The filter runs before grouping, so the sums only cover rows of reservations
                // whose ReCoTip is 'S'. Reservations whose ReCoTip is null or any other value drop
                // out of both branches, because a comparison with null is not true. Apart from
                // these two WHERE clauses the text matches Construir's. Edits to columns, joins or
                // GROUP BY therefore have to be made in both methods to keep the two definitions
                // alike.
                string[] sSentencias = {
                            "Create or Replace View vl_Alquileres_Ingresos_Detalle as ( " +
                            " SELECT " +
                            "    Promocio.PromCod PROMOCION_CODIGO, " +
                            "    Promocio.PromDen PROMOCION_NOMBRE, " +
                            "    Promocio.PromEmIBC PROMOCION_EMPRESA, " +
                            "    Empresas.EmibDen EMPRESA_NOMBRE, " +
                            "    Producto.ProdCod PRODUCTO_CODIGO, " +
                            "    Producto.ProdPortal PRODUCTO_PORTAL, " +
                            "    Producto.ProdPlanta PRODUCTO_PLANTA, " +
                            "    Producto.ProdPiso PRODUCTO_PISO, " +
                            "    Producto.ProdBloque PRODUCTO_BLOQUE, " +
                            "    Producto.ProdTip PRODUCTO_TIPO, " +
                            "    Reservas.ReNro RESERVA_NUMERO, " +
                            "    Reservas.ReRen RESERVA_RENOVACION, " +
                            "    Decode(Reservas.ReEst,'V','ACTIVA','A','ANULADA','C','CANCELADA','X','CONTRATADA','E','ESCRITURADA','F','FINALIZADA') RESERVA_ESTADO, " + 
                            "    Reservas.ReFiCo RESERVA_FECHA_INICIO, " +
                            "    Reservas.ReFFCo RESERVA_FECHA_FIN, " +
                            "    Decode(Reservas.ReTCob,'M','MENSUAL','B','BIMENSUAL','T','TRIMESTRAL','S','SEMESTRAL','A','ANUAL')  RESERVA_TIPO_COBRO, " +  
                            "    Imfra.SERFIM FACTURA_SERIE, " +
                            "    Imfra.Nrofim FACTURA_NUMERO, " +
                            "    Imfra.FecFim FACTURA_FECHA, " +
                            "    Imfra.CliFim FACTURA_CLIENTE, " +
                            "    Trim(TeCli.CltEmpr)|| Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) CLIENTE_NOMBRE, " +
                            "    Decode(Imfra.EstFim,'S','SI','NO') FACTURA_CONTAB, " + 
                            "    SUM(Imfra11.BasIim) FACTURA_BI, " +
                            "    SUM(Imfra11.ImpIim) FACTURA_IVA, " +
                            "    SUM((Imfra11.BasIim + Imfra11.ImpIim)) FACTURA_TOTAL " +
                            "FROM " +
                            "    Promocio " +
                            "    inner join Empresas " +
                            "            on (Promocio.PromEmIBC = Empresas.EmibCod) " +
                            "    inner join Producto " +
                            "            on (Promocio.PromCod = Producto.ProdPMC) " +
                            "    inner join Reservas " +
                            "            on (Promocio.PromEmIBC = Reservas.EmibCod and Producto.ProdCod = Reservas.RePrCod) " +
                            "    inner join ReAlqM " +
                            "            on (Reservas.EmibCod = ReAlqM.EmibCod and Reservas.ReNro = ReAlqM.ReNro and Reservas.ReRen = ReAlqM.ReRen) " +
                            "    inner join Imfra " +
                            "            on (ReAlqM.EmibCod = Imfra.EmibCod and ReAlqM.SerFaCa = Imfra.SerFim and ReAlqM.NroFaCa = Imfra.NroFim) " +
                            "    inner join Imfra11 " +
                            "            on (Imfra.EmibCod = Imfra11.EmibCod and Imfra.SerFim = Imfra11.SerFim and Imfra.NroFim = Imfra11.NroFim) " +
                            "    left join TeCli " +
                            "            on (Imfra.CliFim = TeCli.CltCod) " +
                            "WHERE Reservas.ReCoTip = 'S' " +
                            "GROUP BY " +
                            "    Promocio.PromCod, Promocio.PromDen, " +
                            "    Promocio.PromEmIBC, " +
                            "    Empresas.EmibDen, " +
                            "    Producto.ProdCod, Producto.ProdPortal, Producto.ProdPlanta, " +
                            "    Producto.ProdPiso, Producto.ProdBloque, Producto.ProdTip, " +
                            "    Reservas.ReNro, Reservas.ReRen, Reservas.ReEst, Reservas.ReFiCo, Reservas.ReFFCo, Reservas.ReTCob, " +
                            "    Imfra.SERFIM, Imfra.Nrofim, Imfra.FecFim, " +
                            "    Imfra.CliFim, Trim(TeCli.CltEmpr)|| Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2), " +
                            "    Imfra.EstFim " +
                            "UNION ALL " +
                            " SELECT " +
                            "    Promocio.PromCod PROMOCION_CODIGO, " +
                            "    Promocio.PromDen PROMOCION_NOMBRE, " +
                            "    Promocio.PromEmIBC PROMOCION_EMPRESA, " +
                            "    Empresas.EmibDen EMPRESA_NOMBRE, " +
                            "    Producto.ProdCod PRODUCTO_CODIGO, " +
                            "    Producto.ProdPortal PRODUCTO_PORTAL, " +
                            "    Producto.ProdPlanta PRODUCTO_PLANTA, " +
                            "    Producto.ProdPiso PRODUCTO_PISO, " +
                            "    Producto.ProdBloque PRODUCTO_BLOQUE, " +
                            "    Producto.ProdTip PRODUCTO_TIPO, " +
                            "    Reservas.ReNro RESERVA_NUMERO, " +
                            "    Reservas.ReRen RESERVA_RENOVACION, " +
                            "    Decode(Reservas.ReEst,'V','ACTIVA','A','ANULADA','C','CANCELADA','X','CONTRATADA','E','ESCRITURADA','F','FINALIZADA') RESERVA_ESTADO, " + 
                            "    Reservas.ReFiCo RESERVA_FECHA_INICIO, " +
                            "    Reservas.ReFFCo RESERVA_FECHA_FIN, " +
                            "    Decode(Reservas.ReTCob,'M','MENSUAL','B','BIMENSUAL','T','TRIMESTRAL','S','SEMESTRAL','A','ANUAL')  RESERVA_TIPO_COBRO, " +  
                            "    Imfra.SERFIM FACTURA_SERIE, " +
                            "    Imfra.Nrofim FACTURA_NUMERO, " +
                            "    Imfra.FecFim FACTURA_FECHA, " +
                            "    Imfra.CliFim FACTURA_CLIENTE, " +
                            "    Trim(TeCli.CltEmpr)|| Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) CLIENTE_NOMBRE, " +
                            "    Decode(Imfra.EstFim,'S','SI','NO') FACTURA_CONTAB, " + 
                            "    SUM(Imfra11.BasIim) FACTURA_BI, " +
                            "    SUM(Imfra11.ImpIim) FACTURA_IVA, " +
                            "    SUM((Imfra11.BasIim + Imfra11.ImpIim)) FACTURA_TOTAL " +
                            "FROM " +
                            "    Promocio " +
                            "    inner join Empresas " +
                            "            on (Promocio.PromEmIBC = Empresas.EmibCod) " +
                            "    inner join Producto " +
                            "            on (Promocio.PromCod = Producto.ProdPMC) " +
                            "    inner join Reservas " +
                            "            on (Promocio.PromEmIBC = Reservas.EmibCod and Producto.ProdCod = Reservas.RePrCod) " +
                            "    inner join Imfra " +
                            "            on (Reservas.EmibCod = Imfra.EmibCod and Reservas.ReSerFCon = Imfra.SerFim and Reservas.ReNroFCon = Imfra.NroFim) " +
                            "    inner join Imfra11 " +
                            "            on (Imfra.EmibCod = Imfra11.EmibCod and Imfra.SerFim = Imfra11.SerFim and Imfra.NroFim = Imfra11.NroFim) " +
                            "    left join TeCli " +
                            "            on (Imfra.CliFim = TeCli.CltCod) " +
                            "WHERE Reservas.ReCoTip = 'S' " +
                            "GROUP BY " +
                            "    Promocio.PromCod, Promocio.PromDen, " +
                            "    Promocio.PromEmIBC, " +
                            "    Empresas.EmibDen, " +
                            "    Producto.ProdCod, Producto.ProdPortal, Producto.ProdPlanta, " +
                            "    Producto.ProdPiso, Producto.ProdBloque, Producto.ProdTip, " +
                            "    Reservas.ReNro, Reservas.ReRen, Reservas.ReEst, Reservas.ReFiCo, Reservas.ReFFCo, Reservas.ReTCob, " +
                            "    Imfra.SERFIM, Imfra.Nrofim, Imfra.FecFim, " +
                            "    Imfra.CliFim, Trim(TeCli.CltEmpr)|| Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2), " +
                            "    Imfra.EstFim " +
                            ") "  };

                // Same single pass as in Construir: one statement, stopped at the first exception.
                foreach (string sSQL in sSentencias)
                {
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                string[] sArgDescripcion= {"Error al crear la vista vl_Alquileres_Ingresos_Detalle (Construir)"};
                         
                Log.LogException(ex, sArgDescripcion);
                // Rethrows the logged exception to the caller, as Construir does.
                throw(ex);
            }
         }
        #endregion
    }
}
