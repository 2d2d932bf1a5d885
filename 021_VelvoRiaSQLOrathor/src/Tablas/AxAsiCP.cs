/*
 * Alters the existing AXASICP table: widens AXCPCTA to CHAR(20), adds three CHAR columns and sets
 * each to a single space in every row. The first failing statement is logged and rethrown, and the
 * remaining statements are skipped.
 */
using System;
using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class AxAsiCP
	{
		public static void Construir1(BBDD objBBDD)
        {
		
			SQL strSQL=objBBDD.SQL;

			string[] strSQLMod= 
				{
						"ALTER TABLE AXASICP MODIFY AXCPCTA CHAR(20)",
						"ALTER TABLE AXASICP ADD AXCPIBPA CHAR(2)",
						"ALTER TABLE AXASICP ADD AXCPIBDC CHAR(2)",
						"ALTER TABLE AXASICP ADD AXCPBIC CHAR(11)",
						"UPDATE AXASICP SET AXCPIBPA = ' '",
						"UPDATE AXASICP SET AXCPIBDC = ' '",
						"UPDATE AXASICP SET AXCPBIC = ' '"

				};
			try 
			{
                foreach(string strConsulta in strSQLMod) 
				{
                    objBBDD.ExecuteNonQuery(strConsulta);
                }
			} 
            catch(Exception e) 
			{
                Log.LogException(e, "Error al modificar la Tabla AXASICP");
                throw e;
            }
		}
	}
}
