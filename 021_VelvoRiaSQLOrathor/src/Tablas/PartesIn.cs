/*
 * Reports whether PartesIn holds any row whose PIFECH equals the given date, formatted through
 * TratarFecha.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class PartesIn
	{
		public static bool Existe(System.DateTime objCodigoFecha, BBDD objBBDD)
		{
			string sql = "SELECT COUNT(*) FROM PartesIn WHERE PIFECH = " + objBBDD.SQL.TratarFecha(objCodigoFecha);
			if (objBBDD.ExecuteInt64(sql) > 0)
				return true;
			return false;
		}
	}
}
