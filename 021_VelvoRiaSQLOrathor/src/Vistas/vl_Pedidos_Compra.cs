using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Vistas
{
    /// <summary>
    /// The purchase-order lines view read by the Pedidos de Compra listing. Its own text did not
    /// ship with the program; it is built from PEDICAB and PEDILIN the way vl_Pedidos_Albaranes is,
    /// one row per order line with the supplier's name. The later schema steps only rebuild it.
    /// </summary>
    public class vl_Pedidos_Compra
    {
        public static void Construir(BBDD objTransaccion)
        {
            string strSql =
                    "CREATE OR REPLACE VIEW vl_Pedidos_Compra AS " +
                    "SELECT PEDICAB.PEEMP AS EMPRESA, PEDICAB.PECONT AS N_PEDIDO, PEDICAB.PEFEC AS F_PEDIDO, " +
                        "PEDICAB.PEFECENT AS F_ENTREGA, PEDICAB.PEPRRCOD AS C_PROVEEDOR, " +
                        "TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) as D_Proveedor, " +
                        "PEDILIN.PELCONT AS N_LINEA, PEDILIN.PELOBRCOD AS OBRA, PEDILIN.PELCAP AS CAPITULO, " +
                        "PEDILIN.PELDES AS DESCOMPUESTO, PEDILIN.PELCODART AS ARTICULO, PEDILIN.PELCODUNI AS UNITARIO, " +
                        "PEDILIN.PELUNIDES AS D_UNITARIO, PEDILIN.PELUNI AS UNIDADES, PEDILIN.PELPRECIO AS PRECIO, " +
                        "PEDILIN.PELDTO AS DESCUENTO, PEDILIN.PELIMPORTE AS IMPORTE, PEDILIN.PELREC AS RECIBIDO " +
                    "FROM PEDICAB INNER JOIN PEDILIN ON (PEDICAB.PEEMP = PEDILIN.PEEMP AND PEDICAB.PECONT = PEDILIN.PECONT) " +
                        "LEFT JOIN REPRO ON (PEDICAB.PEPRRCOD = REPRO.PRRCOD)";
            try
            {
                objTransaccion.ExecuteNonQuery(strSql);
            }
            catch (System.Exception objException)
            {
                Log.LogException(objException, "Error al crear la vista VL_PEDIDOS_COMPRA");
                throw objException;
            }
        }

        public static void Construir1(BBDD objTransaccion)
        {
            Construir(objTransaccion);
        }

        public static void Construir2(BBDD objTransaccion)
        {
            Construir(objTransaccion);
        }

        public static void Construir3(BBDD objTransaccion)
        {
            Construir(objTransaccion);
        }
    }
}
