/*
 * Creates Net10BasculasSDPH, keyed by scale code, sub-code and customer number, with a description
 * and an ADMON1 code checked by foreign key, so ADMON1 must exist first.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net10BasculasSDPH
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
"Create Table Net10BasculasSDPH (BasCodigo\tchar(5) not null,"
+"BasSDCod\tchar(10),"
+"BasSDPHCliCod Number(10),"
+"BasSDPHDesc  char(100),"
+"BasSDPHCC\tchar(5),"
+"Constraint PK_NET10BASCULASSDPH Primary Key (BasCodigo,BasSDCod,BasSDPHCliCod),"
+"Constraint FK_NET10BASCULASSDPH_ADMON1 Foreign Key (BasSDPHCC) "
+" References ADMON1 (ADCOD1))"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla Net10BasculasSDPH");
                throw e;
            }
        }
    }
}
