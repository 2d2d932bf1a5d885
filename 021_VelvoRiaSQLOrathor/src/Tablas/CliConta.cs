/*
 * Adds five contact columns to the existing CliConta table, one ALTER per column in order. If a
 * column already exists the database rejects that ALTER, the error is logged and rethrown, and the
 * columns after it are not added.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class CliConta
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
   "Alter Table CliConta ADD ClrCTelM CHAR(15)",
   "Alter Table CliConta ADD ClrCFax CHAR(15)",
   "Alter Table CliConta ADD ClrCSec CHAR(30)",
   "Alter Table CliConta ADD ClrCSecT CHAR(15)",
   "Alter Table CliConta ADD ClrCSecE CHAR(50)"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al modificar la tabla CliConta");
                throw e;
            }
        }
    }
}
