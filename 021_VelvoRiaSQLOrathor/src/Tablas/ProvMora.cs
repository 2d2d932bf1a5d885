/*
 * Creates PROVMORA, where each row records one dated provision against a key of code, number and
 * series shaped like CARCORES's, with capital, value, rate, payment and a second key of the same
 * shape.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ProvMora
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
  "CREATE TABLE PROVMORA "
  + "(PMOEMIBCO  CHAR(10) NOT NULL, " 
  + "PMOCCRECO  NUMBER(10) NOT NULL, " 
  + "PMOCCSERO  CHAR(1) NOT NULL, " 
  + "PMOFPROV   DATE NOT NULL, " 
  + "PMOCAPITAL NUMBER(17,2), " 
	+ "PMOVALOR   NUMBER(17,8), " 
	+ "PMOTASA    NUMBER(9,6), " 
	+ "PMOVPAG    NUMBER(17,8), " 
	+ "PMOFPAG    DATE, "
	+ "PMOEMIBCM  CHAR(10), " 
	+ "PMOCCRECM  NUMBER(10), " 
	+ "PMOCCSERM  CHAR(1), "
  + "CONSTRAINT PK_PROVMORA PRIMARY KEY (PMOEMIBCO,PMOCCRECO,PMOCCSERO,PMOFPROV) " 
  + ")"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla ProvMora");
                throw e;
            }
        }
    }
}
