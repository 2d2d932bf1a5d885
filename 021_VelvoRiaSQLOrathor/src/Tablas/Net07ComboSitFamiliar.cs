/*
 * Creates Net07ComboSitFamiliar, a code and description table keyed by CODIGO, in one statement;
 * any failure, such as the table already existing, is logged with its message and rethrown.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class Net07ComboSitFamiliar
      {
            public static void Construir(BBDD objBBDD)
            {
                  try
                  {
                        // Same shape as Net07ComboFormacion: a NUMBER(5) code up to 99999, unique
                        // through the primary key, and an optional description of up to 100
                        // characters.
                        string[] sql = { "Create Table Net07ComboSitFamiliar " +
                                         "(" +
                                         "CODIGO NUMBER(5) NOT NULL, " +
                                         " DESCRIPCION VARCHAR2(100), " +
                                         "CONSTRAINT PK_Net07ComboSitFamiliar PRIMARY KEY (CODIGO)" +
                                         ")" };

                        foreach (string strSql in sql)
                        {
                              objBBDD.ExecuteNonQuery(strSql);
                        }

                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al modificar la tabla Net07ComboSitFamiliar: " + ex.Message };
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }
      }
}
