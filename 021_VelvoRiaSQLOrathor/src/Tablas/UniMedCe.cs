/*
 * Changes column types in UNIMEDCE in two separate steps. Construir widens four numeric
 * measurement columns, and Construir1 widens MEDCERDES to 200 characters. Each step stops at the
 * first failing statement, then logs and rethrows the error.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class UniMedCe
	{
		public UniMedCe()
		{
		}

		static public void Construir(BBDD objBBDD)
		{
			SQL sOrt =objBBDD.SQL;
			try
			{
				// NUMBER(14,6) allows eight integer digits and six decimals, for example
				// 12345678.123456.
				string[] aSQL = {"ALTER TABLE UNIMEDCE MODIFY MEDCERUNI NUMBER(14,6)", 
								  "ALTER TABLE UNIMEDCE MODIFY MEDCERALT NUMBER(14,6)",
								  "ALTER TABLE UNIMEDCE MODIFY MEDCERLON NUMBER(14,6)",
								  "ALTER TABLE UNIMEDCE MODIFY MEDCERLAT NUMBER(14,6)"};
				
				foreach (string strSQL in aSQL)
					objBBDD.ExecuteNonQuery(strSQL);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla UniMedCe");
				throw (ex );
			};
		}

		static public void Construir1(BBDD objBBDD)
		{
			SQL sOrt =objBBDD.SQL;
			try
			{
			    string[] aSQL = {@"ALTER TABLE UNIMEDCE MODIFY MEDCERDES CHAR(200)"};
				
				foreach (string strSQL in aSQL)
					objBBDD.ExecuteNonQuery(strSQL);
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla UNIMEDCE");
				throw (ex );
			};
		}

	}
}
