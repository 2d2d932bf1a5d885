/*
 * Alters the existing AXASICC table for two sets of account columns. Each set gets its account
 * field widened to CHAR(20) plus two new CHAR(2) and one CHAR(11) columns. Every new column is
 * then set to a single space in all rows.
 */
using System;
using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class AxAsiCC
	{
		public static void Construir1(BBDD objBBDD)
        {
		
			SQL strSQL=objBBDD.SQL;

			// Order matters: all six ADDs must succeed before any UPDATE names those columns. A
			// failure part way leaves the statements already run in place, since this method does
			// not undo them.
			string[] strSQLMod= 
				{
						"ALTER TABLE AXASICC MODIFY AXCCCTA CHAR(20)",
						"ALTER TABLE AXASICC ADD AXCCIBPA CHAR(2)",
						"ALTER TABLE AXASICC ADD AXCCIBDC CHAR(2)",
						"ALTER TABLE AXASICC ADD AXCCBIC CHAR(11)",
						"ALTER TABLE AXASICC MODIFY AXCCDCTAB CHAR(20)",
						"ALTER TABLE AXASICC ADD AXCCDIBP CHAR(2)",
						"ALTER TABLE AXASICC ADD AXCCDIBD CHAR(2)",
						"ALTER TABLE AXASICC ADD AXCCDBIC CHAR(11)",
						"UPDATE AXASICC SET AXCCIBPA = ' '",
						"UPDATE AXASICC SET AXCCIBDC = ' '",
						"UPDATE AXASICC SET AXCCBIC = ' '",
						"UPDATE AXASICC SET AXCCDIBP = ' '",
						"UPDATE AXASICC SET AXCCDIBD = ' '",
						"UPDATE AXASICC SET AXCCDBIC = ' '"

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
                Log.LogException(e, "Error al modificar la Tabla AXASICC");
                throw e;
            }
		}
	}
}
