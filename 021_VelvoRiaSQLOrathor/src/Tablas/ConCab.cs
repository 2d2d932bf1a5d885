/*
 * Creates ConCab, one header per numbered statement under a ConBanca bank and line, with opening
 * and closing dates and balances, debit and credit counts and totals, currency and audit fields.
 * ConBanca must exist first, and ConLin depends on this table's key.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ConCab
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
"Create Table ConCab ( " +
"ConCBco    Number(5,0) not null, " +
"ConCLin    Number(3,0) not null, " +
"ConLNro    Number(10,0) not null, " +
"ConLFIni   Date, " +
"ConLSIni   Number(17,2), " +
"ConLTSdI   Number(1), " +
"ConLFFin   Date, " +
"ConLSFin   Number(17,2), " +
"ConLTSdF   Number(1), " +
"ConLNDeb   Number(5), " +
"ConLTDeb   Number(17,2), " +
"ConLNHab   Number(5), " +
"ConLTHab   Number(17,2), " +
"ConLMon    Char(3), " +
"ConLMod    Char(1), " +
"ConLNom    Char(26), " +
"ConLFec\tDate, " +
"ConLUsu    Char(10), " +
"ConLEst\tChar(10), " +
"Constraint PK_ConCab Primary Key (ConCBco,ConCLin,ConLNro), " +
"Constraint FK_ConCab_ConBanca Foreign Key (ConCBco,ConCLin) " +
                "references ConBanca (ConCBco,ConCLin) " +
  	")"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla ConCab");
                throw e;
            }
        }
    }
}
