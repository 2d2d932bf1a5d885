/*
 * Creates ConLin, the movement lines of a ConCab statement, with office, dates, codes, amount,
 * document and reference fields. Its key extends ConCab's three columns with ConLMov, the foreign
 * key requires ConCab to exist first, and ConRel in turn refers to this key.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ConLin
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
"Create Table ConLin ( " +
"ConCBco    Number(5,0) not null, " +
"ConCLin    Number(3,0) not null, " +
"ConLNro    Number(10,0) not null, " +
"ConLMov    Number(10,0) not null, " +
"ConLOfiO   Char(4), " +
"ConLFOpe   Date, " +
"ConLFVal   Date, " +
"ConLCCom   Char(2), " +
"ConLCPro   Char(3), " +
"ConLTMov   Number(1,0), " +
"ConLImp    Number(17,2), " +
"ConLNDoc   Char(10), " +
"ConLRef1   Char(12), " +
"ConLRef2   Char(16), " +
"ConLCon1   Char(38), " +
"ConLCon2   Char(38), " +
"Constraint PK_ConLin Primary Key (ConCBco,ConCLin,ConLNro,ConLMov), " +
"Constraint FK_ConLin_ConCab Foreign Key (ConCBco,ConCLin,ConLNro) " +
" references ConCab (ConCBco,ConCLin,ConLNro) " +
  	")"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla ConLin");
                throw e;
            }
        }
    }
}
