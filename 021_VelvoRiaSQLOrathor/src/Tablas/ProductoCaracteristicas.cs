/*
 * Creates the ProductoCaracteristicas table, which links a product to a characteristic code with a
 * quantity and is keyed by that pair. On failure, the statement text is logged and the exception
 * rethrown.
 */
using System;
using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ProductoCaracteristicas
    {
        public static void Construir1(BBDD objTransaccion)
        {
            string strSQL = "";
            try
	        {
                // Both referenced tables, Producto and ProductoCaracteristicasGen, must already
                // exist or this CREATE fails.
                strSQL = "CREATE TABLE ProductoCaracteristicas (ProdCod CHAR(10) REFERENCES Producto (ProdCod), ProductoCaracteristicasGenCod NUMBER(5), Cantidad NUMBER(5), PRIMARY KEY (ProdCod, ProductoCaracteristicasGenCod), FOREIGN KEY (ProductoCaracteristicasGenCod) REFERENCES ProductoCaracteristicasGen (ProductoCaracteristicasGenCod))";
                objTransaccion.ExecuteNonQuery(strSQL);
	        }
            catch (Exception ex)
            {
                Log.LogException(ex, "Parámetros extra: Query = " + strSQL);
                throw ex;
            }
        }
    }
}
