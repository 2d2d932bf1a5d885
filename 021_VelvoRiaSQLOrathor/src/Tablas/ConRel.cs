/*
 * Creates ConRel, which relates each ConLin movement to entries identified by company, period,
 * entry number and line number, with amount, sign, date and audit fields. Its eight-column key
 * lets one movement link to many entries and one entry to many movements, and ConLin must be built
 * first.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ConRel
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
"Create Table ConRel ( " +
"ConCBco\tNumber(5,0) not null, " +
"ConCLin\tNumber(3,0) not null, " +
"ConLNro\tNumber(10,0) not null, " +
"ConLMov\tNumber(10,0) not null, " +
"AsiEmpC\tChar(10) not null, " +
"AsiEjeC\tChar(2) not null, " +
"AsiNroC\tNumber(10,0) not null, " +
"MovNroC\tNumber(5,0) not null, " +
"ConLote\tNumber(10,0), " +
"ConRImp\tNumber(17,2), " +
"ConRSig    Char(1), " +
"ConRFec    Date, " +
"ConRCon    Number(10,0), " +
"ConRUsu\tChar(10), " +
"ConREst\tChar(10), " +
"Constraint PK_ConRel Primary Key (ConCBco,ConCLin,ConLNro,ConLMov,AsiEmpC,AsiEjeC,AsiNroC,MovNroC), " +
"Constraint FK_ConRel_ConLin Foreign Key (ConCBco,ConCLin,ConLNro,ConLMov) " +
" references ConLin (ConCBco,ConCLin,ConLNro,ConLMov) " +
  	")"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla ConRel");
                throw e;
            }
        }
    }
}
