/*
 * Creates the Oracle view vl_Total_Presupuesto_Obra, with one row per DESCOMP OBRCOD and TPRECOD.
 * Each row carries OBRAS address, client and date columns plus summed COSTO, VENTA, MARGEN and
 * PORCENTAJE. The view reads VL_COSTO_DESCOMPUESTOS and VL_VENTA_DESCOMPUESTOS, and because it is
 * created without FORCE, those views must exist before Construir runs. Construir executes the
 * array's statements in order, logging and rethrowing any exception.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
	/// <summary>
	/// COSTO and VENTA sum PARDESUNI times the COSTO or VENTA value from the two views, rounded to
	/// two decimals. MARGEN is VENTA minus COSTO. PORCENTAJE is MARGEN over VENTA times 100,
	/// rounded, or 0 when VENTA is 0. Example: VENTA 1000 and COSTO 750 give MARGEN 250 and
	/// PORCENTAJE 25. DESCOMP rows with no match in a view add nothing to that sum. If none match,
	/// VENTA is null and so is PORCENTAJE.
	/// </summary>
	public class vl_Total_Presupuesto_Obra
    {
        #region Sentencia

        /// <summary>
        /// All joins are LEFT JOINs, so a DESCOMP row still counts when its OBRAS, CPOSTALE,
        /// PROVINCI, PAIS or TECLI match is missing; those columns are then null. A date stored as
        /// '01/01/01' shows as null. The GROUP BY lists every non-aggregated column, including the
        /// whole client name expression, as Oracle requires.
        /// </summary>
        private static string[] SQL = new string[]
        {
            "CREATE OR REPLACE VIEW vl_Total_Presupuesto_Obra " +
            "AS ( "+ 
            "  SELECT "+
            "DESCOMP.OBRCOD CODIGO, " +
            "OBRAS.OBRDES NOMBRE, " +
            "OBRAS.OBRDIR DIRECCION, " +
            "CPOSTALE.CPOSACOD CODIGOPOSTAL, " +
            "CPOSTALE.CPOSPOB POBLACION, " +
            "PROVINCI.REGIDEN PROVINCIA, " +
            "PAIS.PAISNOM PAIS, " +
            "OBRAS.OBRTEL TELEFONO, " +
            "OBRAS.OBRCLICOD CLIENTE, " +
            "TRIM(TECLI.CLTEMPR) || TRIM(TECLI.CLTAPE1) || ' ' || TRIM(CLTAPE2) || ', ' || TRIM(CLTNOM) CLIENTENOMBRE, " +
            "DESCOMP.TPRECOD PRESUPUESTO, " +
            "DECODE(OBRAS.OBRFINPREV,'01/01/01',null,OBRAS.OBRFINPREV) F_PRESENTACION, " +
            "DECODE(OBRAS.OBRFECAD,'01/01/01',null,OBRAS.OBRFECAD) F_ADJUDICACION, " +
            "DECODE(OBRAS.OBRFECRO,'01/01/01',null,OBRAS.OBRFECRO) F_RECHAZO, " +
            "DECODE(OBRAS.OBRFECALT,'01/01/01',null,OBRAS.OBRFECALT) F_COMIENZO, " +
            "DECODE(OBRAS.OBRFECFO,'01/01/01',null,OBRAS.OBRFECFO) F_FIN, " +
            "Round(Sum(DESCOMP.PARDESUNI * VL_COSTO_DESCOMPUESTOS.COSTO),2) COSTO, " +
            "Round(Sum(DESCOMP.PARDESUNI * VL_VENTA_DESCOMPUESTOS.VENTA),2) VENTA, " +
            "Round(Sum(DESCOMP.PARDESUNI * VL_VENTA_DESCOMPUESTOS.VENTA),2) - " +
            "Round(Sum(DESCOMP.PARDESUNI * VL_COSTO_DESCOMPUESTOS.COSTO),2) MARGEN, " +
            "DECODE( " +
            "Round(Sum(DESCOMP.PARDESUNI * VL_VENTA_DESCOMPUESTOS.VENTA),2),0,0, " +
            "Round(((Round(Sum(DESCOMP.PARDESUNI * VL_VENTA_DESCOMPUESTOS.VENTA),2) - " +
            "Round(Sum(DESCOMP.PARDESUNI * VL_COSTO_DESCOMPUESTOS.COSTO),2)) / " +
            "Round(Sum(DESCOMP.PARDESUNI * VL_VENTA_DESCOMPUESTOS.VENTA),2)) * 100,2)) PORCENTAJE " +
            "FROM DESCOMP " +
            "LEFT JOIN VL_COSTO_DESCOMPUESTOS ON (DESCOMP.OBRCOD = VL_COSTO_DESCOMPUESTOS.OBRA AND " +
            "DESCOMP.TPRECOD = VL_COSTO_DESCOMPUESTOS.PRESUPUESTO AND " +
            "DESCOMP.PARDESCOD = VL_COSTO_DESCOMPUESTOS.DESCOMPUESTO) " +
            "LEFT JOIN VL_VENTA_DESCOMPUESTOS ON (DESCOMP.OBRCOD = VL_VENTA_DESCOMPUESTOS.OBRA AND " +
            "DESCOMP.TPRECOD = VL_VENTA_DESCOMPUESTOS.PRESUPUESTO AND " +
            "DESCOMP.PARDESCOD = VL_VENTA_DESCOMPUESTOS.DESCOMPUESTO) " +
            "LEFT JOIN OBRAS ON (DESCOMP.OBRCOD = OBRAS.OBRCOD) " +
            "LEFT JOIN CPOSTALE ON (OBRAS.OBRCP = CPOSTALE.CPOSCOD) " +
            "LEFT JOIN PROVINCI ON (CPOSTALE.REGICOD = PROVINCI.REGICOD) " +
            "LEFT JOIN PAIS ON (PROVINCI.PAISCOD = PAIS.PAISCOD) " +
            "LEFT JOIN TECLI ON (OBRAS.OBRCLICOD = TECLI.CLTCOD) " +
            "GROUP BY DESCOMP.OBRCOD, " +
            "OBRAS.OBRDES, " +
            "OBRAS.OBRDIR, " +
            "CPOSTALE.CPOSACOD, " +
            "CPOSTALE.CPOSPOB, " +
            "PROVINCI.REGIDEN, " +
            "PAIS.PAISNOM, " +
            "OBRAS.OBRTEL, " +
            "DESCOMP.TPRECOD, " +
            "OBRAS.OBRCLICOD, " +
            "TRIM(TECLI.CLTEMPR) || TRIM(TECLI.CLTAPE1) || ' ' || TRIM(CLTAPE2) || ', ' || TRIM(CLTNOM), " +
            "OBRAS.OBRFINPREV, " +
            "OBRAS.OBRFECAD, " +
            "OBRAS.OBRFECRO, " +
            "OBRAS.OBRFECALT, " +
            "OBRAS.OBRFECFO "+
            ")"
        };

        #endregion

		#region Métodos y Funciones Públicas
         
		public static void Construir(BBDD objTransaccion)
		{
            SQL CadenaDeConexion = objTransaccion.SQL;
            
			try 
			{
                // The array holds one statement; entries run in array order.
                foreach (string SQLAEjecutar in SQL)
                {
                    objTransaccion.ExecuteNonQuery(SQLAEjecutar);
                }
			}
			catch(Exception e)
			{
				Log.LogException(e,"Error al crear la vista  vl_Total_Presupuesto_Obra");
                throw e;
			}
		}
		#endregion
    }
}
