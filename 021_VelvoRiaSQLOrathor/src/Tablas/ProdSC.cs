using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ProdSC
    {
        /// <summary>
        /// Nos devolverá para una promoción el nº de objetivos+1 de esa promoción
        /// </summary>
        /// <param name="sCodigoPromocion">Cd de la promoción</param>
        /// <param name="objBBDD">Objeto BBDD con el q se ejecutarán los SQL</param>
        /// <returns>El calculo lo devolverá siempre el siguiente al q haya, para poder guardar
        /// El nuevo con id=N+1</returns>
        public static long Secuencial(string sCodigoPromocion,BBDD objBBDD)
        {
            // COUNT(ContOSup) counts only non-null values. With 3 objectives the result is 4, and
            // a promotion with none gives 1.
            string sSQL = "SELECT COUNT(ContOSup) + 1 as Contador FROM ProdSC WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            return objBBDD.ExecuteInt64(sSQL);
        }
    }
}
