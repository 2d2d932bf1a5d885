using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Operaciones sobre la base de datos para la tabla UserSG2
    /// <txtTitle>
    /// Operaciones sobre la tabla UserSG2
    /// </txtTitle>
    /// </summary>
    public class UserSG2
    {       

        /// <summary>
        /// Comprueba si el registro ya existe
        /// </summary> 
        /// <param name="sCodUser">Código del id de promoción</param>
        /// <param name="objBBDD">Conexión a BBDD</param>
        public static bool ExistePromo(string sCodUser, BBDD objBBDD)
        {
            // The method returns true when no row exists for the code and false when one or more
            // rows exist, which is the opposite of what its name suggests.
            if (objBBDD.ExecuteInt("SELECT COUNT(*) FROM UserSG2 WHERE USERCOD = " + objBBDD.SQL.TratarCadena(sCodUser)) == 0)
            {
                return true;
            }
            else
            {
                return false;

            }
        }
    }
}
