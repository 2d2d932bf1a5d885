/*
 * Creates NET07TRABAJADOROBSERVACIONES, dated notes of up to 1000 characters tied to TRABAJAD
 * through TRAORDEN; TRABAJAD must exist first because of the foreign key. A failure, including a
 * rerun against an existing table, is logged with its message and rethrown.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class Net07TrabajadorObservaciones
      {
            public static void Construir(BBDD objBBDD)
            {
                  try
                  {
                        // The key (TRAORDEN, TRAOBSNRO) numbers each worker's notes separately,
                        // and TRAOBSNRO as NUMBER(4) stops at 9999.
                        string[] sql = {  "Create Table NET07TRABAJADOROBSERVACIONES " +
                                          "( TRAORDEN         NUMBER(5) NOT NULL, " +
                                          "TRAOBSNRO      NUMBER(4) NOT NULL, " +
                                          "TRAOBSTEX        VARCHAR2(1000), " +
                                          "TRAOBSFEC        DATE, " +
                                          "CONSTRAINT PK_NET07TRABAJADOROBS PRIMARY KEY (TRAORDEN,TRAOBSNRO), " +
                                          "CONSTRAINT FK_NET07TRABAJADOROBS_TRABAJAD FOREIGN KEY (TRAORDEN) REFERENCES TRABAJAD (TRAORDEN))"};
                  

                        foreach (string strSql in sql)
                        {
                              objBBDD.ExecuteNonQuery(strSql);
                        }

                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al crear la tabla Net07TrabajadorObservaciones: " + ex.Message };
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }
      }
}
