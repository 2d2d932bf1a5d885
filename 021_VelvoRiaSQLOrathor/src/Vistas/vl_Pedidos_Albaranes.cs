/*
 * Creates or replaces the view vl_Pedidos_Albaranes. It pairs each COSFAOL 'A' line that names an
 * order (company not blank, number not 0) with that order's dates from PEDICAB and the supplier
 * name from REPRO. Failures are logged and rethrown.
 */
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
    public class vl_Pedidos_Albaranes
    {
        public static void Construir(BBDD objTransaccion)
        {
            SQL strEmp = objTransaccion.SQL;
            // The INNER JOINs drop lines without a matching REPRO or PEDICAB row. Grouping on
            // every selected column gives one row per distinct combination, so an albarán with
            // many lines for one order appears once. D_Proveedor joins the trimmed parts with one
            // space before PRRAPE2 and a comma before PRRNOM.
            string strSql =
                    "CREATE OR REPLACE VIEW vl_Pedidos_Albaranes AS " +
                    "SELECT COSFAOL.FCGLEMPPE AS EMPRESA, COSFAOL.FCGLCONTPE AS N_PEDIDO, " +
                        "PEDICAB.PEFEC AS F_PEDIDO, PEDICAB.PEFECENT AS F_ENTREGA, COSFAOL.FCGNRO AS N_ALBARAN, " +
                        "COSFAOL.PRRCOD AS C_PROVEEDOR, " +
                        "TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) as D_Proveedor, " +
                        "COSFAOL.FCGFEC AS F_ALBARAN " +
                    "FROM COSFAOL INNER JOIN REPRO ON (COSFAOL.PRRCOD = REPRO.PRRCOD) INNER JOIN " +
                        "PEDICAB ON (COSFAOL.FCGLEMPPE = PEDICAB.PEEMP AND COSFAOL.FCGLCONTPE = PEDICAB.PECONT) " +
                    "WHERE (FCGLEMPPE <> ' ' AND FCGLEMPPE IS NOT NULL) AND (FCGLCONTPE <> 0 " +
                        "AND FCGLCONTPE IS NOT NULL) AND FCGALBFAC = 'A' " +
                    "GROUP BY COSFAOL.FCGLEMPPE, COSFAOL.FCGLCONTPE, PEDICAB.PEFEC, PEDICAB.PEFECENT, " +
                        "COSFAOL.FCGNRO, COSFAOL.PRRCOD, " +
                        "TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM), " +
                        "COSFAOL.FCGFEC";
            try
            {
                string[] lstSql =
                {
                    strSql
                };
                foreach (string strSiguiente in lstSql)
                {

                    objTransaccion.ExecuteNonQuery(strSiguiente);
                }
            }
            catch(System.Exception objException)
            {
                Log.LogException(objException, "Error al crear la vista VL_PEDIDOS_ALBARANES");
                throw objException;
            }
        }
    }
}
