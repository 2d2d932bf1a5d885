/*
 * Changes column AxFICod of AXFACCC1 to NUMBER(10) with one ALTER statement, logging and
 * rethrowing any failure.
 */
using System;using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class AxFacCc1
	{
		public static void Construir(BBDD objBBDD)
        {
		
			SQL strSQL=objBBDD.SQL;

			string strSQLMod=@"ALTER TABLE AXFACCC1 MODIFY AxFICod NUMBER(10)";
			try 
			{
                string[] strSQLArray=new string[1];
                strSQLArray[0]=strSQLMod;
                foreach(string strConsulta in strSQLArray) 
				{
                    objBBDD.ExecuteNonQuery(strConsulta);
                }
			} 
            catch(Exception e) 
			{
                Log.LogException(e, "Error al modificar la tabla AxFacCc1");
                throw e;
            }

		}
	}
}
