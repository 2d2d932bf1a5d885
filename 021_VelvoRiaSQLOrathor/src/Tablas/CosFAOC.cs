/*
 * Adds columns to COSFAOC by running ALTER TABLE and UPDATE statements in order on the caller's
 * BBDD. The first failure is logged and rethrown, and the remaining statements do not run.
 */
using System;
using Zalvovex; 
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for CosFAOC.
	/// </summary>
	public class CosFaoC
	{
		public CosFaoC()
		{}

        public static void Construir1(BBDD objTransaccion)
        {
            SQL cSQL = objTransaccion.SQL;

            try
            {
                string[] comandos = new string[4];
                comandos[0] = "ALTER TABLE COSFAOC ADD FCGFAlbCon DATE" ;
                // Fills the new FCGFAlbCon column on all existing rows with a year-1 date built by
                // Oracle TO_DATE. It must follow the ALTER that creates the column.
                comandos[1] = "UPDATE COSFAOC SET FCGFAlbCon = TO_DATE('01/01/0001', 'DD/MM/YYYY')";
                comandos[2] = "ALTER TABLE COSFAOC ADD FCGSerRet CHAR(5)";
                comandos[3] = "ALTER TABLE COSFAOC ADD FCGNroRet NUMERIC(15)";

                foreach (string comando in comandos)
                {
                    objTransaccion.ExecuteNonQuery(comando);
                }
            }
            catch (Exception e)
            {
                Log.LogException (e, "Error al modificar la Tabla COSFAOC");
                throw e;
            }
        }

        public static void Construir2(BBDD objTransaccion)
        {
            SQL cSQL = objTransaccion.SQL;

            try
            {
                // The first four columns use Oracle NUMBER types, so the rate column keeps six
                // decimals and the amount two.
                string[] comandos = new string[5];
                comandos[0] = "ALTER TABLE COSFAOC ADD FCGMONCOD CHAR(5)";
                comandos[1] = "ALTER TABLE COSFAOC ADD FCGTCAMBIO NUMBER(15,6)";
                comandos[2] = "ALTER TABLE COSFAOC ADD FCGFECTCAM DATE";
                comandos[3] = "ALTER TABLE COSFAOC ADD FCGIMPIO NUMBER(17,2)";
                // This statement targets COSFAOL rather than COSFAOC and adds FCGLBASIO there, in
                // the same run as the COSFAOC columns.
                comandos[4] = "ALTER TABLE COSFAOL ADD FCGLBASIO NUMBER(17,2)";

                foreach (string comando in comandos)
                {
                    objTransaccion.ExecuteNonQuery(comando);
                }
            }
            catch (Exception e)
            {
                Log.LogException (e, "Error al modificar la Tabla COSFAOC");
                throw e;
            }
        }
    }
}
