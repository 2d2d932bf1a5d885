/*
 * Creates or replaces the view VL_INTERCAMBIOS_ARTICULOS, which renames the columns of INTART1
 * into readable origin and destination fields and adds a rounded line Total. Its one static method
 * builds the statement, runs it through ExecuteNonQuery on the BBDD object given, and logs and
 * rethrows any error. The view reads a single table with no filter, so it has one row per INTART1
 * row.
 */
using System;
using Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Vistas
{
    public class Vl_Intercambios_Articulos
    {

        /// <summary>
        /// Uses objTransaccion only to call ExecuteNonQuery; commit and rollback are left to the
        /// caller.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {

            String strSQL;

            try
            {

                strSQL = "";

                // Total is units times unit price rounded to 2 decimals, e.g. 3 × 1.234 = 3.702
                // becomes 3.70, and a NULL in either column gives NULL. FORCE creates the view
                // even if INTART1 is not there yet, leaving it invalid until it is. Accents appear
                // only in some aliases, such as Origen_Capítulo against Destino_Capitulo and
                // Origen_Promoción against Destino_Promocion. Queries must spell each alias
                // exactly as written here.
                strSQL = "Create or Replace Force View " +
                         "VL_INTERCAMBIOS_ARTICULOS " +
                         "AS (SELECT IntCod Numero, " +
                         "      LIIntFec Fecha, " +
                         "      LIArtCod Articulo,  " +
                         "      LIArtUni Unidades,  " +
                         "      LIArtPc Precio,  " +
                         "      Round(LIArtUni * LIArtPc,2) Total,  " +
                         "      LIIntEmp Almacen_General,  " +
                         "      LIIntObrCo Almacen_Obra,  " +
                         "      LIIOCost Origen_Tipo,  " +
                         "      LIIDCost Destino_Tipo,  " +
                         "      LIIODesC Origen_Descripcion,  " +
                         "      LIIDDesC Destino_Descripcion,  " +
                         "      LIIOObr Origen_Obra,  " +
                         "      LIIOTPre Origen_Presupuest,  " +
                         "      LIIOCap Origen_Capítulo,  " +
                         "      LIIODCon Origen_Contrato,  " +
                         "      LIIODCod Origen_Descompuesto,  " +
                         "      LIOUCod Origen_Unitario,  " +
                         "      LIIOAD1 Origen_CC_Nivel1,  " +
                         "      LIIOAD2 Origen_CC_Nivel2,  " +
                         "      LIIOAD3 Origen_CC_Nivel3,  " +
                         "      LIIOAD4 Origen_CC_Nivel4,  " +
                         "      LIIOInmo Origen_Inmovilizado, " +
                         "      LIIOReCo Origen_Rep_Cons,  " +
                         "      LIIOProm Origen_Promoción, " +
                         "      LIIOPre Origen_Presupuesto,  " +
                         "      LIIOPar Origen_Partida,  " +
                         "      LIIOSub Origen_SubPartida,  " +
                         "      LIIOAlqP Origen_Producto,  " +
                         "      LIIOInq Origen_Prop_Inq,  " +
                         "      LIOGE1 Origen_GE_Nivel1,  " +
                         "      LIOGE2 Origen_GE_Nivel2,  " +
                         "      LIOGE3 Origen_GE_Nivel3,  " +
                         "      LIOGE4 Origen_GE_Nivel4,  " +
                         "      LIOGE5 Origen_GE_Nivel5,  " +
                         "      LIOGP Origen_Trabajador_Categoria,  " +
                         "      LIOGPT Origen_Trabajador,  " +
                         "      LIIDObr Destino_Obra,  " +
                         "      LIIDTPre Destino_Presupuest,  " +
                         "      LIIDCap Destino_Capitulo,  " +
                         "      LIIDDCon Destino_Contrato,  " +
                         "      LIIDDCod Destino_Descompuesto,  " +
                         "      LIDUCod Destino_Unitario,  " +
                         "      LIIDAD1 Destino_CC_Nivel1,  " +
                         "      LIIDAD2 Destino_CC_Nivel2,  " +
                         "      LIIDAD3 Destino_CC_Nivel3,  " +
                         "      LIIDAD4 Destino_CC_Nivel4,  " +
                         "      LIIDInmo Destino_Inmovilizado, " +
                         "      LIIDReCo Destino_Rep_Con,  " +
                         "      LIIDProm Destino_Promocion, " +
                         "      LIIDPre Destino_Presupuesto,  " +
                         "      LIIDPar Destino_Partida,  " +
                         "      LIIDSub Destino_SubPartida,  " +
                         "      LIIDAlqP Destino_Producto,  " +
                         "      LIIDInq Destino_Prop_Inq,  " +
                         "      LIDGE1 Destino_GE_Nivel1,  " +
                         "      LIDGE2 Destino_GE_Nivel2,  " +
                         "      LIDGE3 Destino_GE_Nivel3,  " +
                         "      LIDGE4 Destino_GE_Nivel4,  " +
                         "      LIDGE5 Destino_GE_Nivel5,  " +
                         "      LIDGP Destino_Trabajador_Categoria,  " +
                         "      LIDGPT Destino_Trabajador  " +
                         "  FROM INTART1 " +
                         " ) ";

                // The one-entry array runs the statement once. Statements added to it run in
                // order, and the first failure skips the rest.
                string[] aStrSQL = { strSQL };

                foreach (string strConsulta in aStrSQL)
                {

                    objTransaccion.ExecuteNonQuery(strConsulta);
                }
            }
            catch (Exception e)
            {
                Exception e1 = e;
                // Logs with the view name and rethrows, so a failed creation still reaches the
                // caller.
                General.Log.LogException(e1, "Error al crear la vista Vl_Intercambios_Articulos");
                throw e;
            }

        }

    }
}
