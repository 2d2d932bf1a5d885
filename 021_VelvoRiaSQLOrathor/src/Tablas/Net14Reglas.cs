/*
 * Supplies the unfiltered, unordered SELECT of NET14REGLAS columns for the rules grid.
 */
namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14Reglas
    {
        public static string GetSQLGrid()
        {
            string strSQLGridReglas= "SELECT PAISCOD, CODPRODUCTO, TIPOCALCULO, VALORFIJO, VALORMINIMO, VALORMAXIMO, FORMULA FROM NET14REGLAS";
            return strSQLGridReglas;
        }
    }
}
