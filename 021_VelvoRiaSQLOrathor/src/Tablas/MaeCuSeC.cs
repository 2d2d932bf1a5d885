/*
 * Creates the MaeCuSeC table, keyed on a two-character code with a sixty-character description,
 * and seeds it with the single row '01'. The statements run in array order through the database
 * object, so the insert follows the create.
 */
using System;


using BrariTor;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class MaeCuSeC
    {
        public static void Construir(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSqlOrathor = objBBDD.SQL;

            try
            {
                string[] cmd = {"Create Table MaeCuSeC "
                +"( "
                +"MaCuCod Char(2) not null, "
                +"MaCuDsc Char(60), "
                +"CONSTRAINT PK_MaeCuSeC PRIMARY KEY (MaCuCod)"
                +")",
                "INSERT INTO MAECUSEC (MACUCOD,MACUDSC) VALUES ('01','PLAN GENERAL CONTABLE 2007')"
                };

                foreach (string cmdAEjecutar in cmd)
                {
                    objBBDD.ExecuteNonQuery(cmdAEjecutar);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is logged with the table name and rethrown, and statements that
                // already ran are not undone here.
                BrariTor.Log.LogException(ex, "Error al crear la tabla MaeCuSeC");
                throw ex;
            }
            }
    }
}
