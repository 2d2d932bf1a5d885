using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Manejo de la tabla MDesCom
    /// </summary>
    public class MDesCom
    {
        /// <summary>
        /// Permite modificar la tabla agregando un campo nuevo e inicializarlo.
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir(BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            try
            {
                // Upgrade step. The column is added first and then set to 0, so existing rows
                // never hold null. Running it a second time fails on the ALTER.
                string sSql1 = "ALTER TABLE MDESCOM ADD MaeDesPD NUMERIC(11,3)";
                string sSql2 = "UPDATE MDESCOM SET MaeDesPD = 0";
                string[] asSQL = { sSql1, sSql2 };
                foreach (string sSQL in asSQL)
                {
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar o actualizar la tabla MDesCom");
                throw e;
            }
        }
        /// <summary>
        /// Permite consultar la existencia en la tabla
        /// </summary>
        /// <param name="sCodigoBDDPrecios"></param>
        /// <param name="sCodigoDescompuesto"></param>
        /// <returns></returns>
        public static bool Existe(string sCodigoBDDPrecios, string sCodigoDescompuesto, BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sSql = "SELECT COUNT(*) FROM MDesCom WHERE" + sql.TratarCadena("MaeUniBDat", sCodigoBDDPrecios) +
                "AND" + sql.TratarCadena("MaeDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteInt64(sSql) > 0;
        }
        /// <summary>
        /// Permite obtener la descripcion del producto compuesto aplicado 
        /// para el código BDD de precios. Esta tabla es diferente que MaeCom
        /// </summary>
        /// <param name="sCodigoBDDPrecios"></param>
        /// <param name="sCodigoDescompuesto"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static string DescripcionDescompuesto(string sCodigoBDDPrecios, string sCodigoDescompuesto, BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sSql = "SELECT MaeDesDes FROM MDesCom WHERE" + sql.TratarCadena("MaeUniBDat", sCodigoBDDPrecios) +
                "AND" + sql.TratarCadena("MaeDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteString(sSql);
        }
    }
}
