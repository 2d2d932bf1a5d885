/*
 * Checks whether a TEBDOM row exists for a BARDNRO code, and upgrades the TEBDOM table by adding
 * BARDIBDC, widening BARDCTB to CHAR(20) and setting BARDIBDC to a blank on every row.
 */
using System;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Tebdom
    {
        public static bool ExisteTebdom(int sCodTebdom, BBDD objBBDD)
        {
            if (objBBDD.ExecuteInt("SELECT COUNT(*) FROM Tebdom WHERE BARDNRO = " + objBBDD.SQL.TratarCadena(sCodTebdom)) == 0)
                return false;
            else
                return true;
        }
        
        /// <summary>
        /// Configura la BBDD con las nuevas columnas 
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir1(BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;
            try
            {
                // The UPDATE comes after the ADD because it can only fill BARDIBDC once that
                // column exists.
                string[] arConstruir ={
                "ALTER TABLE TEBDOM ADD BARDIBDC CHAR(2)",
                "ALTER TABLE TEBDOM MODIFY BARDCTB CHAR(20)",
                "UPDATE TEBDOM SET BARDIBDC = ' '"
                };
                // The statements run one at a time in array order, and a failure stops the loop
                // before the later ones.
                foreach (string consultaAConstuir in arConstruir)
                {
                    objBBDD.ExecuteNonQuery(consultaAConstuir);
                }
            }
            catch (Exception objException)
            {
                // The error is logged and then rethrown, so the caller still sees the failure.
                BrariTor.Log.LogException(objException, "Error al modificar la Tabla TEBDOM");
                throw objException;
            }
        }
    }
}
