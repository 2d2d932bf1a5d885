/*
 * Schema steps for EmIBCFLi: Construir adds the EmIBGIng column and fills it with 'S', and
 * Construir1 later sets every row to 'I'. Both log any failure and rethrow it.
 */
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class EmIBCFli
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objComandosSql=objBBDD.SQL;
            try
            {
                // The ALTER must run before the UPDATE, which writes the column it creates; a
                // failure stops the loop, and later statements are not run.
                foreach (string instrucion in new string[]{
                        "ALTER TABLE EmIBCFLi ADD EmIBGIng CHAR(1)",
                        "UPDATE EmIBCFLi SET EmIBGIng = 'S'"
                    })
                {
                    objBBDD.ExecuteNonQuery(instrucion);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla EmIBCFLi");
                throw ex;
            }
        }
        public static void Construir1(BBDD objBBDD)
        {
            SQL objComandosSql=objBBDD.SQL;
            try
            {
                // This overwrites every row with no condition, including the 'S' values set by
                // Construir, so running it again gives the same result.
                foreach (string instrucion in new string[]{
                        "UPDATE EmIBCFLi SET EmIBGIng = 'I'"
                    })
                {
                    objBBDD.ExecuteNonQuery(instrucion);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex, "Error al crear/actualizar la tabla EmIBCFLi");
                throw ex;
            }
        }
    }
}
