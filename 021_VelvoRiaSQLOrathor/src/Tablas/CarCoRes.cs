/*
 * Creates CARCORES, keyed by a ten-character code, a number and a one-character series, holding an
 * amount, a due date, fine, cancelled and paid amounts, two flags and a numeric state. ProvMora
 * uses key columns of the same types.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class CarCoRes
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
    "CREATE TABLE CARCORES "
  + "(CREMIBC    CHAR(10) NOT NULL, "
  + "CRCCREC    NUMBER(10) NOT NULL, " 
  + "CRCCSER    CHAR(1) NOT NULL, " 
  + "CRVALOR    NUMBER(18,2) NOT NULL, " 
  + "CRFVTO     DATE, "
	+ "CRMULTA    NUMBER(17,2), "
	+ "CRVALCAN   NUMBER(17,2), "
	+ "CRMULPAG   NUMBER(17,2), "
	+ "CRPAGADO   CHAR(1), "
	+ "CRANUSN    CHAR(1), "
	+ "CRESTADO NUMBER(3,0), "
  + "CONSTRAINT PK_CARCORES PRIMARY KEY (CREMIBC,CRCCREC,CRCCSER) "
  + ")"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla CarCoRes");
                throw e;
            }
        }
    }
}
