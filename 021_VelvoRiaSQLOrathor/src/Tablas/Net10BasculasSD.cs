/*
 * Creates Net10BasculasSD, rows keyed by scale code and a sub-code with a description, a type, an
 * ADMON1 code, a customer number and two S/N flags. Construir1 then reshapes it: the customer
 * column turns into text, one flag column is dropped and three columns are added, so it must run
 * after Construir and only once.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net10BasculasSD
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
"Create Table Net10BasculasSD (BasCodigo\tchar(5) not null,"
+"BasSDCod\tchar(10),"
+"BasSDDesc  char(100),"
+"BasSDTipo  char(3),"
+"BasSDCC\tchar(5),"
+" BasSDCliente Number(10),"
+"BasSDFacB  char(1),"
+"BasSDSalPH char(1),"
+"Constraint PK_NET10BASCULASSD Primary Key (BasCodigo,BasSDCod),"
+"Constraint FK_NET10BASCULASSD_ADMON1 Foreign Key (BasSDCC) "
+" References ADMON1 (ADCOD1),"
+"Constraint CK_NET10BASCULASDD_BASSDFACB CHECK (BasSDFacB in ('S','N')) ,"
+"Constraint CK_NET10BASCULASDD_BASSDSALPH CHECK (BasSDSalPH in ('S','N')))"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla Net10BasculasSD");
                throw e;
            }

        }

        public static void Construir1(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
"ALTER TABLE NET10BASCULASSD MODIFY BASSDCLIENTE CHAR(50)",
"ALTER TABLE NET10BASCULASSD DROP COLUMN BASSDSALPH",
"ALTER TABLE NET10BASCULASSD ADD BASCODIGOORIGEN CHAR(5)",
"ALTER TABLE NET10BASCULASSD ADD BASSDCODORIGEN CHAR(10)",
"ALTER TABLE NET10BASCULASSD ADD BASSDEMPB CHAR(50)"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla NET10BASCULASSD");
                throw e;
            }

        }
    }
}
