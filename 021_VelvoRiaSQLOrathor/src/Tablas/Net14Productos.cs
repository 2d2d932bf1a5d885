/*
 * Supplies the product grid query and an existence check by product code.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14Productos
    {
        public static string GetSQLGrid()
        {
            string strSQLGridProductos = "SELECT CODPRODUCTO, DESCRIPCION FROM NET14PRODUCTOS";
            return strSQLGridProductos;
        }

        /// <summary>
        /// The code is trimmed before quoting, and the check is true only when the count is exactly
        /// one.
        /// </summary>
        public static bool IsProductoEnBBDD(string sCodigoProducto, BBDD objBBDD)
        {
            string sSql = "Select count(codproducto) from Net14Productos where codproducto = " + objBBDD.SQL.TratarCadena(sCodigoProducto.Trim());
            int iPos = 0;
            iPos = objBBDD.ExecuteInt(sSql);
            if (iPos == 1) return true;
            else return false;
        }
    }
}
