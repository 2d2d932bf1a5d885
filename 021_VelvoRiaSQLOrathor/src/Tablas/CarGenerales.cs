/*
 * Creates the CarGenerales table, keyed by nature code and value code with a description, and
 * reads a description back from it.
 */
using System;
namespace VelvoRia.SQLOrathor.Tablas
{
	public class CarGenerales
	{
		/// <summary>
		/// The table references NatPromocio, so that table must exist first. On failure the query
		/// text is logged and the exception rethrown.
		/// </summary>
		public static void Construir1(Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sSql = "";
			try
			{
				// Tabla : CarGenerales

				sSql = "CREATE TABLE CarGenerales (CarNatCod NUMBER(2) REFERENCES NatPromocio (CarNatCod)"
					+ ", CarValCod NUMBER(3), CarValDsc VARCHAR2(100) NOT NULL"
					+ ", PRIMARY KEY (CarNatCod,CarValCod))";

				// Ejecutamos consulta SQL
				objTransaccion.ExecuteNonQuery(sSql);
			}
			catch(Exception objEx)
			{
				BrariTor.Log.LogException(objEx, new string[]{"Parámetros extra: Query = " + sSql});
				throw objEx;
			}
		}
		/// <summary>
		/// Returns CarValDsc for the row that matches both key codes.
		/// </summary>
		public static string Descripcion(Int64 iCarNatCod, Int64 iCarValCod, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql = "SELECT CarValDsc FROM CarGenerales WHERE" 
						+ objBBDD.SQL.TratarNumero("CarNatCod", iCarNatCod) + "AND " 
						+ objBBDD.SQL.TratarNumero("CarValCod", iCarValCod);
			return objBBDD.ExecuteString(sSql);
		}
	}
}
