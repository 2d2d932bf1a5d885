/*
 * Counts Teban rows whose BARCOD matches the given code and returns true for any count other than
 * zero.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Teban
    {
        public static bool ExisteTeban(int sCodTeban, BBDD objBBDD)
        {
            if (objBBDD.ExecuteInt("SELECT COUNT(*) FROM Teban WHERE BARCOD = " + objBBDD.SQL.TratarCadena(sCodTeban))==0)
                return false;
            else
                return true;
        }
    }
}
