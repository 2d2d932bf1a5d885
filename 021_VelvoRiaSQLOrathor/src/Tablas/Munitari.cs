/*
 * Reads the Munitari table by a pair of keys, a MaeUniBDat code and a MaeUniCod code. One method
 * tests whether the pair exists and the other returns its MaeUniDes text. Both build the same
 * filter, in which the two-argument TratarCadena form supplies each column condition.
 */
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
public class Munitari
{

        /// <summary>
        /// Counts the matching rows and returns true for any count above zero, so a pair stored
        /// more than once still gives true.
        /// </summary>
        public static bool Existe(string sCodigoBDDPrecios, string sCodigoUnitario, BBDD objBBDD)
        {
   	      string psSQL;
          SQL Sql = objBBDD.SQL;
          psSQL = "SELECT COUNT(*) FROM Munitari WHERE" +
                  Sql.TratarCadena("MaeUniBDat", sCodigoBDDPrecios) +
                  "AND" +
                  Sql.TratarCadena("MaeUniCod", sCodigoUnitario);

          return (objBBDD.ExecuteInt64(psSQL) > 0);
        }

        public static string DescripcionUnitario(string sCodigoBDDPrecios,
                                                 string sCodigoUnitario,
                                                 BBDD objBBDD)
        {
          SQL Sql = objBBDD.SQL;
          // Uses the same two-condition filter as Existe but reads the description column.
          string psSQL = "SELECT MaeUniDes FROM Munitari WHERE" +
                         Sql.TratarCadena("MaeUniBDat", sCodigoBDDPrecios) +
                         "AND" +
                         Sql.TratarCadena("MaeUniCod", sCodigoUnitario); ;
 
          return objBBDD.ExecuteString(psSQL);
        }
}

}
