/*
 * Creates NET10RELACIONCLIENTES, which maps each external customer number to at most one local
 * customer code in TECLI.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net10RelacionClientes
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
"Create Table NET10RELACIONCLIENTES "
+"(CLICODEXT NUMBER(10),"
+"CLTCOD NUMBER(5),"
+"CONSTRAINT PK_NET10RELACIONESCLIENTES PRIMARY KEY (CLICODEXT),"
+"CONSTRAINT FK_NET10RELACIONESCLI_TECLI FOREIGN KEY (CLTCOD) "
+" REFERENCES TECLI (CLTCOD))"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla Net10RelacionClientes");
                throw e;
            }
        }
    }
}
