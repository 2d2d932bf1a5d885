/*
 * Creates LOGMORA, a log with one row per numeric id holding a date, a text of up to 400
 * characters and a one-character error flag. Construir1 adds a company column and a state column
 * and must run after Construir, since it alters the table Construir creates.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class LogMora
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
  "CREATE TABLE LOGMORA (LOGMID     NUMBER(18) NOT NULL, "
  + "LOGMFCH    DATE, "
  + "LOGMOBS    VARCHAR2(400), "
	+ "LOGMERR    CHAR(1), "
  + "CONSTRAINT PK_LOGMORA PRIMARY KEY (LOGMID) " 
  + ")"
   })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla LogMora");
                throw e;
            }
        }

          public static void Construir1(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                // Both columns are added nullable, so existing rows hold null in them.
                foreach (string sentencia in new string[]{
 "ALTER TABLE LOGMORA ADD LOGMEMP CHAR(10)",
 "ALTER TABLE LOGMORA ADD LOGMEST NUMBER(3)"
	 
   })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al actualizar la tabla LOGMORA");
                throw e;
            }
        }
    }
}
