/*
 * Creates the Oracle view vl_Obras_Series, which counts CABCERTI rows per EMPRESA, SERIE and OBRA.
 * Construir builds one CREATE OR REPLACE FORCE statement and runs it once through the BBDD object.
 * On any exception it logs a fixed message and rethrows. FORCE makes Oracle create the view even
 * when referenced tables are missing or invalid, and the view stays invalid until they exist.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
	public class vl_Obras_Series
    {
		#region Métodos y Funciones Públicas
         
		public static void Construir(BBDD objTransaccion)
		{
            SQL CadenaDeConexion = objTransaccion.SQL;

			try 
			{
                // Five UNION ALL branches each emit one (EMPRESA, SERIE, OBRA) row per CABCERTI
                // row, and the outer GROUP BY counts them as CANTIDAD. The first two branches
                // split on MSERFAC: if it is blank or null, OBRCOD stands as SERIE; otherwise
                // MSERFAC does. A row joined to OBRAS therefore lands in exactly one of them. The
                // last two branches split on FINCERER the same way for FINCERSR. Example: a row
                // with MSERFAC 'A', FINCERSE 'B' and blank FINCERSR adds 1 to the 'A' group under
                // OBREMP and 1 to the 'B' group under FINCEREE.
                string SQLAEjecutar = "Create or Replace Force View vl_Obras_Series as ( "+
                    "  SELECT "+
                    "EMPRESA, "+
                    "SERIE, "+
                    "OBRA, "+
                    "COUNT(*) CANTIDAD "+
                    "FROM "+
                    "( "+
                    "SELECT "+
                    "OBRAS.OBREMP EMPRESA, " +
                    "OBRAS.OBRCOD SERIE, "+
                    "CABCERTI.OBRCOD OBRA "+
                    "FROM CABCERTI "+
                    "INNER JOIN OBRAS ON (CABCERTI.OBRCOD = OBRAS.OBRCOD) "+
                    "WHERE (CABCERTI.MSERFAC = ' ' OR CABCERTI.MSERFAC IS NULL) "+
                    "UNION ALL "+
                    "SELECT "+
                    "OBRAS.OBREMP EMPRESA, " +
                    "CABCERTI.MSERFAC SERIE, "+
                    "CABCERTI.OBRCOD OBRA "+
                    "FROM CABCERTI "+
                    "INNER JOIN OBRAS ON (CABCERTI.OBRCOD = OBRAS.OBRCOD) "+
                    "WHERE (CABCERTI.MSERFAC <> ' ' AND CABCERTI.MSERFAC IS NOT NULL) "+
                    "UNION ALL "+
                    "SELECT "+
                    "CABCERTI.FINCEREE EMPRESA, " +
                    "CABCERTI.FINCERSE SERIE, "+
                    "CABCERTI.OBRCOD OBRA "+
                    "FROM CABCERTI "+
                    "WHERE (CABCERTI.FINCERSE <> ' ' AND CABCERTI.FINCERSE IS NOT NULL) "+
                    "UNION ALL "+
                    "SELECT "+
                    "CABCERTI.FINCERER EMPRESA, " +
                    "CABCERTI.FINCERSR SERIE, "+
                    "CABCERTI.OBRCOD OBRA "+
                    "FROM CABCERTI "+
                    "WHERE (CABCERTI.FINCERSR <> ' ' AND CABCERTI.FINCERSR IS NOT NULL) "+
                    "AND (CABCERTI.FINCERER <> ' ' AND CABCERTI.FINCERER IS NOT NULL) "+
                    "UNION ALL "+
                    "SELECT "+
                    "OBRAS.OBREMP EMPRESA, " +
                    "CABCERTI.FINCERSR SERIE, "+
                    "CABCERTI.OBRCOD OBRA "+
                    "FROM CABCERTI "+
                    "INNER JOIN OBRAS ON (CABCERTI.OBRCOD = OBRAS.OBRCOD) "+
                    "WHERE (CABCERTI.FINCERSR <> ' ' AND CABCERTI.FINCERSR IS NOT NULL) "+
                    "AND (CABCERTI.FINCERER = ' ' OR CABCERTI.FINCERER IS NULL) "+
                    ") "+
                    "GROUP BY EMPRESA, SERIE, OBRA "+
                ")";   

                objTransaccion.ExecuteNonQuery(SQLAEjecutar);
					
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al crear la vista vl_Obras_Series (Construir)");
                // Logging first records which view failed, and the rethrow still hands the failure
                // to the caller.
                throw e;
			}
		}
		#endregion
    }
}
