/*
 * Creates NET07TRABAJADORTELEFONOS, phone numbers per TRAORDEN linked to TRABAJAD by a foreign
 * key, so TRABAJAD must exist first; failures are logged with their message and rethrown.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class Net07TrabajadorTelefonos
      {
            public static void Construir(BBDD objBBDD)
            {
                  try
                  {
                        // The key (TRAORDEN, TRATELTIP) allows one number per type per worker: a
                        // second number of the same type for the same worker breaks the key.
                        // TRATELTIP is NUMBER(3), so types run up to 999.
                        string[] sql = { "Create Table NET07TRABAJADORTELEFONOS " +
                                         "( TRAORDEN NUMBER(5) NOT NULL, " +
                                         "TRATELTIP  NUMBER(3) NOT NULL, " +
                                         "TRATELNRO       CHAR(20), " +
                                         "CONSTRAINT PK_NET07TRABAJADORTEL PRIMARY KEY (TRAORDEN,TRATELTIP),  " +
                                         "CONSTRAINT FK_NET07TRABAJADORTEL_TRABAJAD FOREIGN KEY (TRAORDEN)  " +
                                         "REFERENCES TRABAJAD (TRAORDEN) )"};
                  

                        foreach (string strSql in sql)
                        {
                              objBBDD.ExecuteNonQuery(strSql);
                        }

                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al crear la tabla NET07TRABAJADORTELEFONOS: " + ex.Message };
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }
      }
}
