/*
 * Creates ConBanca, the parent of the ConCab, ConLin and ConRel chain, keyed by a bank number and
 * a line number. It must be built before ConCab, whose foreign key points at this key.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ConBanca
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
"Create Table ConBanca ( " +
"ConCBco    Number(5,0) not null, " +
"ConCLin    Number(3,0) not null, " +
"ConCFIni   Date, " +
"ConCSIni   Number(17,2), " +
"ConCont    Number(10), " +
"ConRLote   Number(10), " +
"Constraint PK_ConBanca Primary Key (ConCBco,ConCLin) " +
  	")"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla ConBanca");
                throw e;
            }
        }
    }
}
