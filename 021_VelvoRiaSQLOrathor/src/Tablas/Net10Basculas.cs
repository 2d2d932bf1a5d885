/*
 * Creates Net10Basculas, one row per scale code with a name, a company tied by foreign key to
 * EMPRESAS and a text of up to 1000 characters. EMPRESAS must exist before Construir, and
 * Construir1, which adds the one-character BASTIPO column, must follow Construir.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net10Basculas
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
  "Create Table Net10Basculas (BasCodigo\tchar(5) not null,"
 +"BasNombre\tchar(30),"
 +"BasEmpresa char(10),"
 +"BasRuta varchar2(1000),"
 +"Constraint PK_NET10BASCULAS Primary Key (BasCodigo),"
 +"Constraint FK_NET10BASCULAS_EMPRESAS Foreign Key (BasEmpresa) "
 +"References EMPRESAS (EmibCod))"
 })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla Net10Basculas");
                throw e;
            }
        }

         public static void Construir1(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
  "ALTER TABLE NET10BASCULAS ADD BASTIPO CHAR(1)"
 })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al actualizar la tabla NET10BASCULAS");
                throw e;
            }
        }
    }
}
