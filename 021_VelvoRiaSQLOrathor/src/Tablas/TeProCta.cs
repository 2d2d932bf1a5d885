/*
 * Checks and extends the TEPROCTA table of supplier accounts per company. existeCuentaProveedor
 * counts one supplier's rows for a company with the NuloCaracter condition on PrrCBanC, and
 * Construir1 widens PRRCCTAB, adds three CHAR columns and fills them.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class TeProCta
      {
            public static bool existeCuentaProveedor(long iCodProv, string cEmpresa, BBDD objBBDD)
            {
                // Comprueba si existen el proveedor dado con cuenta existente, y sin banco, para la empresa dada
                string sSql = "SELECT count(*) FROM teprocta WHERE " + objBBDD.SQL.TratarNumero("PRRCOD",iCodProv) + 
                " AND " + objBBDD.SQL.TratarCadena("PRRCIEM",cEmpresa) + " AND " + objBBDD.SQL.NuloCaracter("PrrCBanC");
                
                // Any count above zero gives true.
                return (objBBDD.ExecuteInt64(sSql)>0);
            }

            public static void Construir1(BBDD objBBDD)
            {
                  var objSql = objBBDD.SQL;

                  try
                  {
                        // Order matters: each UPDATE needs its column added by the ALTERs before
                        // it, and statements stop at the first failure. The new columns and any
                        // null PRRCBANC end up holding a single space rather than null.
                        string[] sql = { "ALTER TABLE TEPROCTA MODIFY PRRCCTAB CHAR(20)", 
                                         "ALTER TABLE TEPROCTA ADD PRRCIBPA CHAR(2)",
                                         "ALTER TABLE TEPROCTA ADD PRRCIBDC CHAR(2)",
                                         "ALTER TABLE TEPROCTA ADD PRRCBIC CHAR(11)",
                                         "UPDATE TEPROCTA SET PRRCIBPA = ' '",
                                         "UPDATE TEPROCTA SET PRRCIBDC = ' '",
                                         "UPDATE TEPROCTA SET PRRCBIC = ' '",
                                         "UPDATE TEPROCTA SET PRRCBANC = ' ' WHERE PRRCBANC IS NULL"};

                        foreach (string str in sql)
                        {
                              objBBDD.ExecuteNonQuery(str);
                        }
                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al modificar la Tabla TEPROCTA" };
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }
      }
}
