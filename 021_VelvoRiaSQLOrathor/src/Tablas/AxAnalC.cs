/*
 * Changes column ACCOD of AXANALC to NUMBER(10), running the one statement through the same array
 * loop as the other builders and logging then rethrowing any failure.
 */
using System;using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class AxAnalC
	{
		public static void Construir(BBDD objBBDD)
        {
		
			SQL strSQL=objBBDD.SQL;

			string strSQLMod=@"ALTER TABLE AXANALC MODIFY ACCOD NUMBER(10)";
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
                Log.LogException(e, "Error al modificar la tabla AxAnalC");
                throw e;
            }

		}
	}
}
