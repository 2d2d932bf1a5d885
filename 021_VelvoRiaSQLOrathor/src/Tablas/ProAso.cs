using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ProAso
    {
        /// <summary>
        /// Only builds the query text and does not run it. The caller executes it to get the
        /// parent's attached rows.
        /// </summary>
        public static string SelectGetProductosAnexos(string sCodProducto, BBDD objBBDD)
        {
            string sSQLStatement = "SELECT AsoCodPri,AsoCodPro,AsoFact FROM ProAso_L WHERE " +
                                    objBBDD.SQL.TratarCadena("AsoCodPri", sCodProducto);
            return sSQLStatement;
        }

        /// <summary>
        /// Devuelve el codigo del padre de un producto anexado, es decir, para saber quién es el 
        /// padre si se sabe el hijo
        /// </summary>
        public static string GetPadreAnexado(string sCodProducto,BBDD objBBDD)
        {
            // Looks the child up in AsoCodPro. If several rows match, only the first row's
            // AsoCodPri is returned. Null means the product is not attached to any parent.
            string sSQL = "SELECT AsoCodPri FROM ProAso_L WHERE " + objBBDD.SQL.TratarCadena("AsoCodPro", sCodProducto,10);
            DataTable dtDatos = new DataTable();

            objBBDD.CargarDataTable(dtDatos, sSQL);
            if (dtDatos.Rows.Count>0)
                return Convert.ToString(dtDatos.Rows[0][0]);
            else
                return null;
        }

        public static void InsertarCodigoPadre(string sCodProducto, BBDD objBBDD)
        {
            // The count check and the insert share one transaction, so both are committed together
            // or rolled back together.
            objBBDD.beginTransaction(true);
            string sSQL = "";
            try
            {
                //Primero comprobaremos que no existe ese padre en la tabla
                sSQL = "SELECT COUNT(*) FROM ProAso_C WHERE " + objBBDD.SQL.TratarCadena("AsoCodPri", sCodProducto);
                int iSQL = objBBDD.ExecuteInt(sSQL);
                // Inserts only when no row exists, so calling this again for the same parent adds
                // no duplicate.
                if (iSQL==0)
                {
                    sSQL = "INSERT INTO ProAso_C (AsoCodPri) VALUES (" + objBBDD.SQL.TratarCadena(sCodProducto,10) + ")";
                    objBBDD.ExecuteNonQuery(sSQL);
                }

                objBBDD.commitTransaction();
            }
            catch (Exception)
            {
                // Rolls back before rethrowing so that no transaction is left open on the
                // connection.
                objBBDD.rollbackTransaction();
                throw;
            }
        }

        //Elimina el codigo del producto padre de la tabla ProAso
        public static void BorrarCodigoPadre(string sCodProducto, BBDD objBBDD)
        {
            // Removes every ProAso_C row for this parent. The log line is written only if the
            // delete did not throw.
            string sSQL = "DELETE FROM ProAso_C WHERE " + objBBDD.SQL.TratarCadena("AsoCodPri", sCodProducto);
            objBBDD.ExecuteNonQuery(sSQL);
            Log.LogFormateado("Borrado el producto " + sCodProducto + " de la tabla ProAso_C");
        }
  


    }
}
