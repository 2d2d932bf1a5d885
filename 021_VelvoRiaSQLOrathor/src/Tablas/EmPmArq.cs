/*
 * Reports whether EmPmArq has at least one row whose PROMADNI matches the DNI, by counting matches
 * and testing for a count above zero.
 */
using BrariTor;
using System.Windows.Forms;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class EmPmArq
    {
        public static bool Existe ( string sDNI, BBDD objBBDD )
        {
            string sSQL = "SELECT COUNT(*) FROM EmPmArq" + " WHERE" + objBBDD.SQL.TratarCadena ( "PROMADNI", sDNI );
            if ( objBBDD.ExecuteInt64 ( sSQL ) > 0 )
                return true;
            else
                return false;
        }
    }
}
