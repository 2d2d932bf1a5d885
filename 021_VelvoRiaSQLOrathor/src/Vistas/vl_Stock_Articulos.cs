/*
 * Creates the Oracle view vl_Stock_Articulos. It has one row per GARTICUL article with ARTEST
 * 'Activo' and a matching EMPRESAS row, giving company name, computed Stock_Real, Precio_Compra
 * and ARTSTMIN. Construir runs each statement of the SQL array in order through the BBDD object,
 * then logs and rethrows the first exception. Without FORCE, creation fails if any referenced
 * table is missing.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
	/// <summary>
	/// Precio_Compra compares the latest COSFAOL date with the latest INVEN date for the article;
	/// each defaults to 01/01/0001 when absent. When INVEN is newer (SIGN gives -1), it takes the
	/// highest INVPRCOS on the latest INVEN date. Otherwise, ties included, it takes the highest
	/// FCGLPREC less its FCGLDTO percent on the latest COSFAOL date; for example, 50 with 10 gives
	/// 45. A null result becomes 0, so an article with rows in neither table gets 0.
	/// </summary>
	public class vl_Stock_Articulos
    {
        #region Sentencia

        /// <summary>
        /// Stock_Real starts with COSFAOL units from lines with no cost code, or with a cost code
        /// and a non-blank FCGLOBALM. It adds INTART1 units whose LIIDCOST is blank, null or '0'.
        /// It subtracts INTART1 units whose LIIOCOST is blank, null or '0', and subtracts GALBVENT
        /// units. Finally it adds the INVSTAC minus INVSTANT differences of INVEN rows dated up to
        /// SYSDATE. Each subquery appears twice so DECODE can turn a null sum from no matching rows
        /// into 0. Example: 10 + 3 - 2 - 4 + 1 gives 8.
        /// </summary>
        private static string[] SQL = new string[]
        {
            "CREATE OR REPLACE VIEW vl_Stock_Articulos " +
            "AS SELECT " +
            "ARTICULOS.EMIBCOD as Empresa, "+
            "EMPRESAS.EMIBDEN as Empresa_Nombre, "+
            "ARTICULOS.ARTCOD as Articulo, "+
            "ARTICULOS.ARTDES as Descripcion, "+
            "ARTICULOS.FAMCOD as Familia, "+
            "ARTICULOS.FAMSCOD as Sub_Familia, "+
            "(DECODE((SELECT SUM(FCGLUNI) "+
            "FROM COSFAOL "+
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD " +
            "AND FCGLCODART = ARTICULOS.ARTCOD "+
            "AND ((FCGLCOSTO = ' ' OR FCGLCOSTO IS NULL OR FCGLCOSTO = '0') "+
            "OR ((FCGLCOSTO <> ' ' AND FCGLCOSTO IS NOT NULL AND FCGLCOSTO <> '0') "+
            "AND (FCGLOBALM <> ' ' AND FCGLOBALM IS NOT NULL))) "+
            "),null,0, " +
            "(SELECT SUM(FCGLUNI) "+
            "FROM COSFAOL "+
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD " +
            "AND FCGLCODART = ARTICULOS.ARTCOD "+
            "AND ((FCGLCOSTO = ' ' OR FCGLCOSTO IS NULL OR FCGLCOSTO = '0') "+
            "OR ((FCGLCOSTO <> ' ' AND FCGLCOSTO IS NOT NULL AND FCGLCOSTO <> '0') "+
            "AND (FCGLOBALM <> ' ' AND FCGLOBALM IS NOT NULL))) "+
            ")) "+
            "+ DECODE((SELECT SUM(LIARTUNI) "+
            "FROM INTART1 "+
            "WHERE LIINTEMP = ARTICULOS.EMIBCOD " +
            "AND LIARTCOD = ARTICULOS.ARTCOD "+
            "AND (LIIDCOST = ' ' OR LIIDCOST IS NULL OR LIIDCOST = '0') "+
            "),null,0, " +
            "(SELECT SUM(LIARTUNI) "+
            "FROM INTART1 "+
            "WHERE LIINTEMP = ARTICULOS.EMIBCOD " +
            "AND LIARTCOD = ARTICULOS.ARTCOD "+
            "AND (LIIDCOST = ' ' OR LIIDCOST IS NULL OR LIIDCOST = '0') "+
            ")) "+
            "- DECODE((SELECT SUM(LIARTUNI) "+
            "FROM INTART1 "+
            "WHERE LIINTEMP = ARTICULOS.EMIBCOD " +
            "AND LIARTCOD = ARTICULOS.ARTCOD "+
            "AND (LIIOCOST = ' ' OR LIIOCOST IS NULL OR LIIOCOST = '0') "+
            "),null,0, " +
            "(SELECT SUM(LIARTUNI) "+
            "FROM INTART1 "+
            "WHERE LIINTEMP = ARTICULOS.EMIBCOD " +
            "AND LIARTCOD = ARTICULOS.ARTCOD "+
            "AND (LIIOCOST = ' ' OR LIIOCOST IS NULL OR LIIOCOST = '0') "+
            ")) "+
            "- DECODE((SELECT SUM(GLAVUNI) "+
            "FROM GALBVENT "+
            "WHERE GAVEMP = ARTICULOS.EMIBCOD " +
            "AND GLAVARTCOD = ARTICULOS.ARTCOD "+
            "),null,0, " +
            "(SELECT SUM(GLAVUNI) "+
            "FROM GALBVENT "+
            "WHERE GAVEMP = ARTICULOS.EMIBCOD " +
            "AND GLAVARTCOD = ARTICULOS.ARTCOD)) "+
            "+ DECODE((SELECT SUM(INVSTAC) - SUM(INVSTANT) "+
            "FROM INVEN "+
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD " +
            "AND INVART = ARTICULOS.ARTCOD "+
            "AND INVSTAC <> INVSTANT " +
            "AND INVFEC <= (SELECT SYSDATE FROM DUAL) " +
            "),null,0, " +
            "(SELECT SUM(INVSTAC) - SUM(INVSTANT) "+
            "FROM INVEN "+
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD " +
            "AND INVART = ARTICULOS.ARTCOD "+
            "AND INVSTAC <> INVSTANT " +
            "AND INVFEC <= (SELECT SYSDATE FROM DUAL)))) as Stock_Real, " +
            " DECODE(SIGN( "+
            "DECODE((SELECT MAX(FCGFEC)  "+ 
            "FROM COSFAOL " +
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD " + 
            "AND FCGLCODART = ARTICULOS.ARTCOD),null,To_Date('01/01/0001','dd/mm/yyyy'), " +
            "(SELECT MAX(FCGFEC)  " +
            "FROM COSFAOL " +
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD " + 
            "AND FCGLCODART = ARTICULOS.ARTCOD))"+
            "- "+
            "DECODE((SELECT MAX(INVFEC)  " +
            "FROM INVEN "+
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD " +
            "AND INVART = ARTICULOS.ARTCOD),null,To_Date('01/01/0001','dd/mm/yyyy'), " +
            "(SELECT MAX(INVFEC)  " +
            "FROM INVEN  "+
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD " +
            "AND INVART = ARTICULOS.ARTCOD))"+
            "),-1, " +
            "DECODE ((SELECT MAX(INVPRCOS) "+
            "FROM INVEN "+
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD " +
            "AND INVART = ARTICULOS.ARTCOD " +
            "AND INVFEC = (SELECT MAX(INVFEC) FROM INVEN WHERE EMIBCOD = ARTICULOS.EMIBCOD AND INVART = ARTICULOS.ARTCOD)),null,0, " +
            "(SELECT MAX(INVPRCOS) FROM INVEN WHERE EMIBCOD = ARTICULOS.EMIBCOD AND INVART = ARTICULOS.ARTCOD " +
            "AND INVFEC = (SELECT MAX(INVFEC) FROM INVEN WHERE EMIBCOD = ARTICULOS.EMIBCOD AND INVART = ARTICULOS.ARTCOD)))," +
            "DECODE ( (SELECT MAX(FCGLPREC * (1-(FCGLDTO/100)))" +
            "FROM COSFAOL " +
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD AND FCGLCODART = ARTICULOS.ARTCOD " +
            "AND FCGFEC = (SELECT MAX(FCGFEC) FROM COSFAOL WHERE EMIBCOD = ARTICULOS.EMIBCOD AND FCGLCODART = ARTICULOS.ARTCOD)),null,0, " +
            "(SELECT MAX(FCGLPREC * (1-(FCGLDTO/100)))" +
            "FROM COSFAOL " +
            "WHERE EMIBCOD = ARTICULOS.EMIBCOD AND FCGLCODART = ARTICULOS.ARTCOD " +
            "AND FCGFEC = (SELECT MAX(FCGFEC) " +
            "FROM COSFAOL WHERE EMIBCOD = ARTICULOS.EMIBCOD " +
            "AND FCGLCODART = ARTICULOS.ARTCOD)))" +
            ") as Precio_Compra, "+
            "ARTICULOS.ARTSTMIN as Stock_Minimo "+ 
            "FROM GARTICUL ARTICULOS "+
            "INNER JOIN EMPRESAS ON (ARTICULOS.EMIBCOD = EMPRESAS.EMIBCOD) "+
            "WHERE ARTICULOS.ARTEST = 'Activo'"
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
				// The exception is logged with the view name and rethrown to the caller.
				Log.LogException(e,"Error al crear la vista VL_STOCK_ARTICULOS");
                throw e;
			}
		}
		#endregion
    }
}
