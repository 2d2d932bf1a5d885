/*
 * Creates PARMORA, one parameter row per company code with a day count and a date.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ParMora
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
   "CREATE TABLE PARMORA (PARMEMP  CHAR(10) not null,"
                         +"PARMDIAS NUMBER(3), PARMFULT DATE, CONSTRAINT PK_PARMOR PRIMARY KEY (PARMEMP) )"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla ParMora");
                throw e;
            }
        }
    }
}
