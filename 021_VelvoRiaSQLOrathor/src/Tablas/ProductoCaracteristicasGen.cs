/*
 * Creates the ProductoCaracteristicasGen catalogue of characteristic codes and fills it with nine
 * fixed descriptions, codes 1 through 9. The creation and the inserts run on the same passed BBDD
 * object in two separate try blocks. A failed CREATE is rethrown before any insert is attempted.
 */
using System;
using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ProductoCaracteristicasGen
    {
        public static void Construir1(BBDD objTransaccion)
        {
            string strSQL = "";
            try
            {
                strSQL = "CREATE TABLE ProductoCaracteristicasGen (ProductoCaracteristicasGenCod NUMBER(5) PRIMARY KEY, Descripcion 	VARCHAR2(50) NOT NULL)";
                objTransaccion.ExecuteNonQuery(strSQL);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Parámetros extra: Query = "  + strSQL);
                throw ex;
            }

            try
            {
                // These codes are the values that ProductoCaracteristicas rows point to through
                // their foreign key. Running this again once the rows exist fails on the primary
                // key.
                string[] arrSentencias = { "INSERT INTO ProductoCaracteristicasGen VALUES(1, 'Nº Terrazas')", 
                                           "INSERT INTO ProductoCaracteristicasGen VALUES(2, 'Salon-Cocina')", 
                                           "INSERT INTO ProductoCaracteristicasGen VALUES(3, 'Nº Suites')", 
                                           "INSERT INTO ProductoCaracteristicasGen VALUES(4, 'Nº Dormitorios')", 
                                           "INSERT INTO ProductoCaracteristicasGen VALUES(5, 'Nº Baños')",
                                           "INSERT INTO ProductoCaracteristicasGen VALUES(6, 'Nº Aseo')",
                                           "INSERT INTO ProductoCaracteristicasGen VALUES(7, 'Nº Tendederos')",
                                           "INSERT INTO ProductoCaracteristicasGen VALUES(8, 'Nº Garajes')",
                                           "INSERT INTO ProductoCaracteristicasGen VALUES(9, 'Nº Trasteros')"
                                         };
                // Statements run in order, and the first failure stops the loop, so the later
                // descriptions are not inserted. The log message names the table, not the failing
                // statement.
                foreach (string strSQL1 in arrSentencias)
                {
                    objTransaccion.ExecuteNonQuery(strSQL1);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al actualizar los datos de la tabla ProductoCaracteristicasGen");
                throw ex;
            }

        }
    }
}
