/*
 * Alters the existing AUXCAR3 table: widens AXCARPCTA to CHAR(20), adds three CHAR columns, then
 * sets each new column to a single space in every row.
 */
using System;
using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class AuxCar3
	{
		public static void Construir1(BBDD objBBDD)
        {
       		
			SQL strSQL=objBBDD.SQL;

			// Statements run in array order and the first failure stops the rest, so the UPDATEs
			// run only after every ADD succeeded; a second run fails at the first ADD.
			string[] strSQLMod= 
				{
						"ALTER TABLE AUXCAR3 MODIFY AXCARPCTA CHAR(20)",
						"ALTER TABLE AUXCAR3 ADD AXCARPIBP CHAR(2)",
						"ALTER TABLE AUXCAR3 ADD AXCARPIBD CHAR(2)",
						"ALTER TABLE AUXCAR3 ADD AXCARPBIC CHAR(11)",
						"UPDATE AUXCAR3 SET AXCARPIBP = ' '",
						"UPDATE AUXCAR3 SET AXCARPIBD = ' '",
						"UPDATE AUXCAR3 SET AXCARPBIC = ' '"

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
                Log.LogException(e, "Error al modificar la Tabla AUXCAR3");
                throw e;
            }
		}
	}
}
