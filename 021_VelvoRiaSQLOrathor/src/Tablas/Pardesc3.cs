/*
 * Changes PARDESC3.PARDUNIUNI to NUMBER(14,6), which allows six decimal digits and, since 14 − 6 =
 * 8, at most eight digits before the decimal point. Any failure is logged and rethrown.
 */
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Pardesc3
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objComandosSql = objBBDD.SQL;
            try
            {
                // MODIFY alters the existing column in place rather than adding a new one, so
                // existing rows keep their values under the new type.
                foreach (string instrucion in new string[]
                {
                    "ALTER TABLE PARDESC3 MODIFY PARDUNIUNI NUMBER(14,6)"
                })
                {
                    objBBDD.ExecuteNonQuery(instrucion);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex, "Error al modificar o actualizar la tabla PARDESC3");
                throw ex;
            }
        }
    }
}
