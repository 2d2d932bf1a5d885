/*
 * Widens MEDCERPORC in MEDCERTI to NUMBER(6,2), which holds values up to 9999.99; any database
 * error is logged and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class MedCerti
	{
		public MedCerti()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
			SQL sOrt =objBBDD.SQL;
			try
			{
				string[] aSQL = {"ALTER TABLE MEDCERTI MODIFY MEDCERPORC NUMBER(6,2)"};
				
				foreach (string strSQL in aSQL)
					objBBDD.ExecuteNonQuery(strSQL);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla MedCerti" );throw (ex ); 
			};
		}
	}
}
