/*
 * Defines the Oracle view DISPONIBILIDAD_PRODUCTOS, which lists each active promotion product with
 * readable descriptions and its prices including billed associated products. Both methods send the
 * same SELECT through the caller's BBDD transaction. The second method only wraps the SELECT in
 * parentheses, and running either replaces whatever the other created. A failure is logged with a
 * view-specific message and thrown again to the caller.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
	public class Disponibilidad_Productos
	{
		/// <summary>
		/// Runs the view DDL on the caller's transaction and leaves commit or rollback to the
		/// caller.
		/// </summary>
		public static void Construir(BBDD objTransaccion)
		{
			SQL strSQL = objTransaccion.SQL;

			try
			{
				// Each price is the product's own PRODPVP or PRODPVALQ plus the sum of that column
				// over the products linked to it in PROASO_L with ASOFACT = 'S'. The DECODE turns
				// a missing sum into 0 so that the addition stays non-null. For example, 100000
				// plus linked products of 10000 and 5000 gives 115000, and with no linked products
				// it gives 100000. Products that appear as ASOCODPRO are left out of the view
				// because their value is folded into their principal. FORCE lets Oracle create the
				// view even when the base tables are absent.
				string[] strQuerys = new string[]{
				"CREATE OR REPLACE FORCE VIEW DISPONIBILIDAD_PRODUCTOS AS "+
					"SELECT PROMOCIO.PROMCOD as PromCod, "+
					"PROMOCIO.PROMTIP as PromTip, "+
					"DECODE(Trim(PROMOCIO.PROMTIP),'V','Vigente', 'R','Residual', 'FE','P. de escritura', 'FA','F. con alquileres', 'FT','F. con tasaciones', 'FLL','F. pte. entrega', 'F','Vendida', 'GU','Gestión Urbanística', 'FU','Fase de Urbanización') as PromTipDsc, "+
					"PRODUCTO.PRODCOD as ProdCod,"+
					"PRODUCTO.PRODTIP as ProdTip, "+
					"NET08COMBOTIPOSPRODUCTO.DESCRIPCION as ProdTipDsc, "+
					"(SELECT PROD2.PRODPVP + (SELECT DECODE(SUM(PROD1.PRODPVP),null,0,SUM(PROD1.PRODPVP)) FROM PRODUCTO PROD1 INNER JOIN PROASO_L ON (PROD1.PRODCOD = PROASO_L.ASOCODPRO) WHERE ASOCODPRI = PRODUCTO.PRODCOD AND ASOFACT = 'S') FROM PRODUCTO PROD2 WHERE PROD2.PRODCOD = PRODUCTO.PRODCOD ) AS PRODPVP,"+
					"(SELECT PROD2.PRODPVALQ + (SELECT DECODE(SUM(PROD1.PRODPVALQ),null,0,SUM(PROD1.PRODPVALQ)) FROM PRODUCTO PROD1 INNER JOIN PROASO_L ON (PROD1.PRODCOD = PROASO_L.ASOCODPRO) WHERE ASOCODPRI = PRODUCTO.PRODCOD AND ASOFACT = 'S') FROM PRODUCTO PROD2 WHERE PROD2.PRODCOD = PRODUCTO.PRODCOD ) AS PRODPVALQ,"+
					"PROMOCIO.PROMCPCOD as PromCPCod, "+
					"CPOSTALE.CPOSPOB as PromCPCodDsc, "+
					"PRODUCTO.ZONCOD as ProdZonCod, "+
					"ZONAS.ZONDEN as ProdZonDsc, "+
					"' ' as ProdImagenes,"+
					"PRODUCTO.PRODMCON as ProdMCon, "+
					"PRODUCTO.PRODCARMSA as ProdCarMSa, "+
					"PRODUCTO.PRODCARMTE as ProdCarMTe, "+
					"PRODUCTO.PRODCARNDO as ProdCarNDo, "+
					"PRODUCTO.PRODCARNBA as ProdCarNBa, "+
					"DECODE(PRODUCTO.CLTCOD, null, 'Propio', 0, 'Propio', 'Ajeno') as Propiedad, "+
					"DECODE(PRODUCTO.VENTAALQUILER, 'Venta', 'Venta', 'Alquiler', 'Alquiler','VentaOAlquiler', 'Venta/Alquiler') as Modalidad "+
				"FROM PROMOCIO INNER JOIN PRODUCTO ON (PROMOCIO.PROMCOD = PRODUCTO.PRODPMC) "+
					"INNER JOIN CPOSTALE ON (PROMOCIO.PROMCPCOD = CPOSTALE.CPOSCOD) "+
					"INNER JOIN NET08COMBOTIPOSPRODUCTO ON (PRODUCTO.PRODTIP = NET08COMBOTIPOSPRODUCTO.CODIGO) "+
					"LEFT JOIN ZONAS ON (PRODUCTO.ZONCOD = ZONAS.ZONCOD) "+
				"WHERE PRODUCTO.PRODRES = 0 "+
				"AND PRODUCTO.PRODCOD NOT IN (SELECT ASOCODPRO FROM PROASO_L) "+
				"AND (PRODUCTO.PRODBAJFEC = '01/01/0001' OR PRODUCTO.PRODBAJFEC IS NULL)" 
				};

				// Runs the statements in array order and stops at the first one that throws.
				foreach (string strQuery in strQuerys)
				{
					objTransaccion.ExecuteNonQuery(strQuery);
				}

			}
			catch (Exception ex)
			{
				// Logs the exception with the view name and rethrows it, so the caller's
				// transaction sees the failure.
				Log.LogException(ex, new string[] { "Error al crear la vista DISPONIBILIDAD_PRODUCTOS" });
				throw ex;
			}

		}
	
		/// <summary>
		/// Rebuilds the same view with its SELECT in parentheses; the columns, joins and filters
		/// match Construir.
		/// </summary>
		public static void Construir2(BBDD objTransaccion)
		{
			SQL strSQL = objTransaccion.SQL;

			try
			{
				string[] strQuerys = new string[]{
				"CREATE OR REPLACE FORCE VIEW DISPONIBILIDAD_PRODUCTOS AS ( "+
					"SELECT PROMOCIO.PROMCOD as PromCod, "+
					"PROMOCIO.PROMTIP as PromTip, "+
					"DECODE(Trim(PROMOCIO.PROMTIP),'V','Vigente', 'R','Residual', 'FE','P. de escritura', 'FA','F. con alquileres', 'FT','F. con tasaciones', 'FLL','F. pte. entrega', 'F','Vendida', 'GU','Gestión Urbanística', 'FU','Fase de Urbanización') as PromTipDsc, "+
					"PRODUCTO.PRODCOD as ProdCod,"+
					"PRODUCTO.PRODTIP as ProdTip, "+
					"NET08COMBOTIPOSPRODUCTO.DESCRIPCION as ProdTipDsc, "+
					"( SELECT PROD2.PRODPVP " +
					"+ (SELECT DECODE(SUM(PROD1.PRODPVP),null,0,SUM(PROD1.PRODPVP)) " +
					         "FROM PRODUCTO PROD1 INNER JOIN PROASO_L ON (PROD1.PRODCOD = PROASO_L.ASOCODPRO) " +
							 "WHERE ASOCODPRI = PRODUCTO.PRODCOD AND ASOFACT = 'S') " +
					"FROM PRODUCTO PROD2 WHERE PROD2.PRODCOD = PRODUCTO.PRODCOD ) AS PRODPVP, " +
					"( SELECT PROD2.PRODPVALQ " +
					"+ (SELECT DECODE(SUM(PROD1.PRODPVALQ),null,0,SUM(PROD1.PRODPVALQ)) " +
					"FROM PRODUCTO PROD1 INNER JOIN PROASO_L ON (PROD1.PRODCOD = PROASO_L.ASOCODPRO) " +
					"WHERE ASOCODPRI = PRODUCTO.PRODCOD AND ASOFACT = 'S') " +
					"FROM PRODUCTO PROD2 WHERE PROD2.PRODCOD = PRODUCTO.PRODCOD ) AS PRODPVALQ, " +
				 	"PROMOCIO.PROMCPCOD as PromCPCod, " +
					"CPOSTALE.CPOSPOB as PromCPCodDsc, " +
					"PRODUCTO.ZONCOD as ProdZonCod, " +
					"ZONAS.ZONDEN as ProdZonDsc, " +
					"' ' as ProdImagenes," +
					"PRODUCTO.PRODMCON as ProdMCon, " +
					"PRODUCTO.PRODCARMSA as ProdCarMSa, " +
					"PRODUCTO.PRODCARMTE as ProdCarMTe, " +
					"PRODUCTO.PRODCARNDO as ProdCarNDo, " +
					"PRODUCTO.PRODCARNBA as ProdCarNBa, " +
					"DECODE(PRODUCTO.CLTCOD, null, 'Propio', 0, 'Propio', 'Ajeno') as Propiedad, " +
					"DECODE(PRODUCTO.VENTAALQUILER, 'Venta', 'Venta', 'Alquiler', 'Alquiler','VentaOAlquiler', 'Venta/Alquiler') as Modalidad " +
					"FROM PROMOCIO INNER JOIN PRODUCTO ON (PROMOCIO.PROMCOD = PRODUCTO.PRODPMC) " +
					"INNER JOIN CPOSTALE ON (PROMOCIO.PROMCPCOD = CPOSTALE.CPOSCOD) " +
					"INNER JOIN NET08COMBOTIPOSPRODUCTO ON (PRODUCTO.PRODTIP = NET08COMBOTIPOSPRODUCTO.CODIGO) " +
					"LEFT JOIN ZONAS ON (PRODUCTO.ZONCOD = ZONAS.ZONCOD) " +
					"WHERE PRODUCTO.PRODRES = 0 " +
					"AND PRODUCTO.PRODCOD NOT IN ( " +
					"SELECT ASOCODPRO FROM PROASO_L ) " +
					"AND (PRODUCTO.PRODBAJFEC = '01/01/0001' OR PRODUCTO.PRODBAJFEC IS NULL) ) " 
				};

				foreach (string strQuery in strQuerys)
				{
					objTransaccion.ExecuteNonQuery(strQuery);
				}

			}
			catch (Exception ex)
			{
				// The message names Construir2 so that the log shows which builder failed.
				Log.LogException(ex, new string[] { "Error al modificar la vista DISPONIBILIDAD_PRODUCTOS (Construir2)" });
				throw ex;
			}

		}
	}

}
