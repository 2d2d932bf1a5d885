/*
 * Creates or replaces the view vl_Inmovilizado_Tarifas. It lists each TARIFAS code and description
 * with the type and the internal, external and minimum prices of every matching TARIFAS1 row. The
 * single static method runs the statement on the BBDD object given, and logs and rethrows any
 * failure.
 */
using System;
using Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Vistas
{
    public class vl_Inmovilizado_Tarifas
    {

        public static void Construir(BBDD objTransaccion)
        {

            String strSQL;

            _ = objTransaccion.SQL;

            try
            {

                strSQL = "";

                // FORCE creates the view even when a referenced table is missing; the view then
                // stays invalid until that table exists. The inner join omits tariffs that have no
                // TARIFAS1 row and repeats a tariff once per TARIFAS1 row.
                strSQL = "Create or Replace Force View " +
                         "vl_Inmovilizado_Tarifas as " +
                         " ( " +
                         "  SELECT TARIFAS.TARICOD CODIGO, " +
                         "         TARIFAS.TARIDES DESCRIPCION,  " +
                         "         TARIFAS1.TARITI TIPO,  " +
                         "         TARIFAS1.TARIPVIN PRECIO_VENTA_INTERNO,  " +
                         "         TARIFAS1.TARIPVEXT PRECIO_VENTA_EXTERNO,  " +
                         "         TARIFAS1.TMPVIN PRECIO_VENTA_MINIMO_INTERNO,  " +
                         "         TARIFAS1.TMPVEXT PRECIO_VENTA_MINIMO_EXTERNO  " +
                         "    FROM TARIFAS INNER JOIN TARIFAS1 ON (TARIFAS.TARICOD = TARIFAS1.TARICOD) " +
                         " ) ";

                string[] aStrSQL = { strSQL };

                foreach (string strConsulta in aStrSQL)
                {

                    objTransaccion.ExecuteNonQuery(strConsulta);
                }
            }
            catch (Exception e)
            {
                Exception e1 = e;
                General.Log.LogException(e1, "Error al crear la vista vl_Inmovilizado_Tarifas");
                throw e;
            }

        }
    }
}
