/*
 * Defines the Oracle view vl_Costo_Descompuestos, which gives one COSTO for each OBRA, PRESUPUESTO
 * and DESCOMPUESTO. An inner UNION ALL gathers cost pieces from three sources, and the outer query
 * sums them per key. Construir runs the FORCE view DDL through ExecuteNonQuery, and it logs and
 * rethrows on failure.
 */
using BrariTor;
using System;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// The first source multiplies PARDESC3.PARDUNIUNI by PARUNIT.PARUNIPC. The second multiplies
    /// PARDESC2.PARDAUXUNI by PARAUXI3.PARAUXUNIU and PARUNIT.PARUNIPC. Both apply only where
    /// PARDESCO.PARDESOPAR is not 1. The third takes PARDESCO.PARDESPC2 as stored where PARDESOPAR
    /// is 1. For example, a PARDESC3 line of 2 at price 10 gives 20 and a PARDESC2 line of 3 × 0.5
    /// at price 4 gives 6, so the outer sum for that key is 26.
    /// </summary>
    public class vl_Costo_Descompuestos
    {
        public static void Construir(Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            Zalvovex.BasesDatos.SQL sSQL = objTransaccion.SQL;

            try
            {
                // A PARDESCO row with a null PARDESOPAR fails both "<> 1" and "= 1", so it
                // contributes nothing. Because of the inner joins, lines with no matching PARAUXI3
                // or PARUNIT row are dropped. A descompuesto with PARDESOPAR not 1 and no PARDESC3
                // or PARDESC2 lines is absent from the view.
                string[] aSQL = 
                {"CREATE OR REPLACE FORCE VIEW vl_Costo_Descompuestos AS " +
                "(  " +
                "  SELECT OBRA, " +
                "         PRESUPUESTO, " +
                "         DESCOMPUESTO, " +
                "         SUM(COSTO) COSTO " +
                "  FROM   ( " +
                "           SELECT PARDESC3.OBRCOD OBRA, " +
                "                  PARDESC3.TPRECOD PRESUPUESTO, " +
                "                  PARDESC3.PARDESCOD DESCOMPUESTO, " +
                "                  SUM(PARDESC3.PARDUNIUNI * PARUNIT.PARUNIPC) COSTO " +
                "           FROM   PARDESCO INNER JOIN PARDESC3 ON " +
                "                 (PARDESCO.OBRCOD = PARDESC3.OBRCOD AND " +
                "                  PARDESCO.TPRECOD = PARDESC3.TPRECOD AND " +
                "                  PARDESCO.PARDESCOD = PARDESC3.PARDESCOD) " +
                "                  INNER JOIN PARUNIT ON  " +
                "                 (PARDESC3.OBRCOD = PARUNIT.OBRCOD AND " +
                "                  PARDESC3.TPRECOD = PARUNIT.TPRECOD AND " +
                "                  PARDESC3.PARUNICOD = PARUNIT.PARUNICOD) " +
                "           WHERE  PARDESCO.PARDESOPAR <> 1 " +
                "           GROUP BY PARDESC3.OBRCOD, PARDESC3.TPRECOD, PARDESC3.PARDESCOD " +
                "         UNION ALL " +
                "           SELECT PARDESC2.OBRCOD OBRA, " +
                "                  PARDESC2.TPRECOD PRESUPUESTO, " +
                "                  PARDESC2.PARDESCOD DESCOMPUESTO, " +
                "                  SUM(PARDESC2.PARDAUXUNI * PARAUXI3.PARAUXUNIU * PARUNIT.PARUNIPC) COSTO "  +
                "           FROM   PARDESCO INNER JOIN PARDESC2 ON " +
                "                 (PARDESCO.OBRCOD = PARDESC2.OBRCOD AND " +
                "                  PARDESCO.TPRECOD = PARDESC2.TPRECOD AND " +
                "                  PARDESCO.PARDESCOD = PARDESC2.PARDESCOD) " +
                "                  INNER JOIN PARAUXI3 ON  " +
                "                 (PARDESC2.OBRCOD = PARAUXI3.OBRCOD AND " +
                "                  PARDESC2.TPRECOD = PARAUXI3.TPRECOD AND " +
                "                  PARDESC2.PARDAUXCOD = PARAUXI3.PARAUXCOD) " +
                "                  INNER JOIN PARUNIT ON  " +
                "                 (PARAUXI3.OBRCOD = PARUNIT.OBRCOD AND " +
                "                  PARAUXI3.TPRECOD = PARUNIT.TPRECOD AND " +
                "                  PARAUXI3.PARUNICOD = PARUNIT.PARUNICOD) " +
                "           WHERE  PARDESCO.PARDESOPAR <> 1 " +
                "           GROUP BY PARDESC2.OBRCOD, PARDESC2.TPRECOD, PARDESC2.PARDESCOD " +
                "         UNION ALL " +
                "           SELECT PARDESCO.OBRCOD OBRA, " +
                "                  PARDESCO.TPRECOD PRESUPUESTO, " +
                "                  PARDESCO.PARDESCOD DESCOMPUESTO, " +
                "                  PARDESCO.PARDESPC2 COSTO " +
                "           FROM   PARDESCO " +
                "           WHERE  PARDESCO.PARDESOPAR = 1 " +
                "         ) " +
                "  GROUP BY OBRA, PRESUPUESTO, DESCOMPUESTO " +
                ") "
                                };
                // Runs the single statement in the array, and a failure passes straight to the
                // catch block.
                foreach (string sSQLAux in aSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQLAux);
                }
            }
            catch (Exception e)
            {
                // Logs the exception under this view's name before it is rethrown.
                Log.LogException(e, "Error al crear la vista vl_Costo_Descompuestos");
                // Rethrows so the caller sees that the view was not created.
                throw e;
            }
        }
    }
}
