/*
 * Creates the Oracle view vl_Venta_Descompuestos, exposing PARDESCO's OBRCOD, TPRECOD and
 * PARDESCOD as OBRA, PRESUPUESTO and DESCOMPUESTO with PARDESPV2 as VENTA. These are the columns
 * vl_Total_Presupuesto_Obra joins on. Construir runs the statement, then logs and rethrows any
 * exception.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
	public class vl_Venta_Descompuestos
    {
        #region Sentencia

        /// <summary>
        /// FORCE lets Oracle create the view even when PARDESCO is missing; the view stays invalid
        /// until the table exists.
        /// </summary>
        private static string[] SQL = new string[]
        {
            " "
            + "CREATE OR REPLACE FORCE VIEW vl_Venta_Descompuestos "
            +"AS "
            +"  ( "
            +"   SELECT "
            +"      OBRCOD OBRA, "
            +"      TPRECOD PRESUPUESTO, "
            +"      PARDESCOD DESCOMPUESTO, "
            +"      " 
            +" PARDESPV2 VENTA "
            +"     FROM       PARDESCO "
            + " ) "
        };

        #endregion

		#region Métodos y Funciones Públicas
         
		public static void Construir(BBDD objTransaccion)
		{
            SQL CadenaDeConexion = objTransaccion.SQL;

			try 
			{
                foreach (string SQLAEjecutar in SQL)
                {
                    objTransaccion.ExecuteNonQuery(SQLAEjecutar);
                }
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al crear la vista vl_Venta_Descompuestos");
                throw e;
			}
		}
		#endregion
    }
}
