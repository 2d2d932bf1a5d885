/*
 * Creates the Oracle view VL_STOCK_CENTROSCOSTOS, which sums CANTIDAD from VL_MOVIM_CENTROSCOSTOS
 * per ARTICULO at four levels, N1 to N4. Construir runs the statements of SQLView in order through
 * the BBDD object and logs and rethrows any exception.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
	public class Vl_Stock_CentrosCostos
    {
        /// <summary>
        /// Each branch tags its rows with NIVEL 'N1' to 'N4', groups by the codes down to that
        /// level, and fills deeper codes with ' '. Levels N2 to N4 skip movements whose code at
        /// that level is blank or null. Example: movements of 5 and 3 with N1 'A' and N2 'B' give
        /// an N1 row and an N2 row, both with STOCK 8. The view's column names come from the first
        /// branch of the UNION.
        /// </summary>
        private static string[] SQLView =new string[]
        {
 "Create or Replace Force View VL_STOCK_CENTROSCOSTOS AS ( "
  + " SELECT "
  + "    'N1' NIVEL, "
  + "    N1_CODIGO, "
  + "    ' ' N2_CODIGO, "
  + "    ' ' N3_CODIGO, "
  + "    ' ' N4_CODIGO, "
  + "    ARTICULO, "
  + "    DESCRIPCION, "
  + "    SUM(CANTIDAD) STOCK "
  + "  FROM "
  + "    VL_MOVIM_CENTROSCOSTOS "
  + "  GROUP BY "
  + "    'N1', "
  + "    N1_CODIGO, "
  + "    ' ', "
  + "    ' ', "
  + "    ' ', "
  + "    ARTICULO, "
  + "    DESCRIPCION "
  + "  UNION "
  + "  SELECT "
  + "    'N2' NIVEL, "
  + "    N1_CODIGO, "
  + "    N2_CODIGO, "
  + "    ' ' N3_CODIGO, "
  + "    ' ' N3_CODIGO, "
  + "    ARTICULO, "
  + "    DESCRIPCION, "
  + "    SUM(CANTIDAD) STOCK "
  + "  FROM "
  + "    VL_MOVIM_CENTROSCOSTOS "
  + "  WHERE "
  + "    (N2_CODIGO <> ' ' AND N2_CODIGO is not null) "
  + "  GROUP BY "
  + "    'N2', "
  + "    N1_CODIGO, "
  + "    N2_CODIGO, "
  + "    ' ', "
  + "    ' ', "
  + "    ARTICULO, "
  + "    DESCRIPCION "
  + "  UNION "
  + "  SELECT "
  + "    'N3' NIVEL, "
  + "    N1_CODIGO, "
  + "    N2_CODIGO, "
  + "    N3_CODIGO, "
  + "    ' ' N3_CODIGO, "
  + "    ARTICULO, "
  + "    DESCRIPCION, "
  + "    SUM(CANTIDAD) STOCK "
  + "  FROM "
  + "    VL_MOVIM_CENTROSCOSTOS "
  + "  WHERE "
  + "    (N3_CODIGO <> ' ' AND N3_CODIGO is not null) "
  + "  GROUP BY "
  + "    'N3', "
  + "    N1_CODIGO, "
  + "    N2_CODIGO, "
  + "    N3_CODIGO, "
  + "    ' ', "
  + "    ARTICULO, "
  + "    DESCRIPCION "
  + "  UNION "
  + "  SELECT "
  + "    'N4' NIVEL, "
  + "    N1_CODIGO, "
  + "    N2_CODIGO, "
  + "    N3_CODIGO, "
  + "    N4_CODIGO, "
  + "    ARTICULO,  "
  + "    DESCRIPCION, "
  + "    SUM(CANTIDAD) STOCK "
  + "  FROM "
  + "    VL_MOVIM_CENTROSCOSTOS "
  + "  WHERE "
  + "    (N4_CODIGO <> ' ' AND N4_CODIGO is not null) "
  + "  GROUP BY "
  + "    'N4', "
  + "    N1_CODIGO, "
  + "    N2_CODIGO, "
  + "    N3_CODIGO, "
  + "    N4_CODIGO, "
  + "    ARTICULO, "
  + "    DESCRIPCION "
  + ") " 
            };

		#region Métodos y Funciones Públicas
         
		public static void Construir(BBDD objTransaccion)
		{

			try 
			{
                // SQLView holds one statement, and entries run in array order.
                foreach (string SQL in SQLView)
                {
                    objTransaccion.ExecuteNonQuery(SQL);
                }
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al crear la vista Vl_Stock_CentrosCostos");
                throw e;
			}
		}

		#endregion
    }
}
