/*
 * Creates the Oracle view VL_PRODUCTOS_ANEXOS, with one row per PROASO_L link. Each row places the
 * principal PRODUCTO data (P_ columns) beside the linked PRODUCTO data (A_ columns). Construir
 * runs the single statement through the BBDD object, then logs and rethrows any exception.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
	public class vl_Productos_Anexos
    {
        #region Métodos y Funciones Públicas
         
		public static void Construir(BBDD objTransaccion)
		{
			try 
			{

				// PRODUCTO is joined twice: as PR_P through ASOCODPRI and as PR_A through
				// ASOCODPRO. The INNER JOINs drop links where either code has no PRODUCTO row. The
				// LEFT JOINs to NET08COMBOTIPOSPRODUCTO keep products whose PRODTIP has no entry,
				// leaving *_TIPO null. Links with a blank or null ASOCODPRI are excluded. Rows are
				// ordered by principal code, then linked code. A_FACTURABLE comes from the link
				// row itself.
				string SQL = "CREATE OR REPLACE FORCE VIEW " +
                    "VL_PRODUCTOS_ANEXOS " +
                    "AS SELECT " +
                    "PR_P.PRODCOD P_CODIGO, " +
                    "TI_P.DESCRIPCION P_TIPO, " +
                    "PR_P.PRODPMC P_PROMOCION, " +
                    "PR_P.PRODMCON P_M2CONSTRUIDOS, " +
                    "PR_P.PRODMUTI P_M2UTILES, " +
                    "PR_P.PRODPVP P_PRECIO, " +
                    "PR_P.PRODHIP P_HIPOTECA, " +
                    "PR_P.PRODPVALQ P_ALQUILER, " +
                    "PR_P.PRODRES P_NRORESERVA, " +
                    "PR_P.PRODPORTAL P_PORTAL, " +
                    "PR_P.PRODPLANTA P_PLANTA, " +
                    "PR_P.PRODPISO P_PISO, " +
                    "PR_P.PRODBLOQUE P_BLOQUE, " +
                    "PR_A.PRODCOD A_CODIGO, " +
                    "TI_A.DESCRIPCION A_TIPO, " +
                    "PR_A.PRODPMC A_PROMOCION, " +
                    "PR_A.PRODMCON A_M2CONSTRUIDOS, " +
                    "PR_A.PRODMUTI A_M2UTILES, " +
                    "PR_A.PRODPVP A_PRECIO, " +
                    "PR_A.PRODHIP A_HIPOTECA, " +
                    "PR_A.PRODPVALQ A_ALQUILER, " +
                    "PROASO_L.ASOFACT A_FACTURABLE, " +
                    "PR_A.PRODRES A_NRORESERVA, " +
                    "PR_A.PRODPORTAL A_PORTAL, " +
                    "PR_A.PRODPLANTA A_PLANTA, " +
                    "PR_A.PRODPISO A_PISO, " +
                    "PR_A.PRODBLOQUE A_BLOQUE " +
                    "FROM PROASO_L " +
                    "INNER JOIN PRODUCTO PR_P ON (PROASO_L.ASOCODPRI = PR_P.PRODCOD) " +
                    "INNER JOIN PRODUCTO PR_A ON (PROASO_L.ASOCODPRO = PR_A.PRODCOD) " +
                    "LEFT JOIN NET08COMBOTIPOSPRODUCTO TI_P ON (PR_P.PRODTIP = TI_P.CODIGO) " +
                    "LEFT JOIN NET08COMBOTIPOSPRODUCTO TI_A ON (PR_A.PRODTIP = TI_A.CODIGO) " +
                    "WHERE (ASOCODPRI IS NOT NULL AND ASOCODPRI <> ' ') " +
                    "ORDER BY PR_P.PRODCOD, PR_A.PRODCOD ";

                objTransaccion.ExecuteNonQuery(SQL);
					
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al crear la vista VL_PRODUCTOS_ANEXOS");
                throw e;
			}
		}
		#endregion
    }
}
