/*
 * Creates CarPromocio, which links a Promocio code to a CarGenerales nature/value pair, so
 * Promocio must exist and CarGenerales.Construir1 must run first.
 */
using System;
namespace VelvoRia.SQLOrathor.Tablas
{
	public class CarPromocio
	{
		/// <summary>
		/// The composite foreign key lists CarNatCod and CarValCod in the order of the CarGenerales
		/// primary key. A failure logs the query and rethrows.
		/// </summary>
		public static void Construir1(Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sSql = "";
			try
			{
				// Tabla : CarPromocio

				sSql = "CREATE TABLE CarPromocio (PromCod CHAR(4) REFERENCES Promocio (PromCod)"
					+ ", CarNatCod NUMBER(2), CarValCod NUMBER(3), PRIMARY KEY (PromCod,CarNatCod,CarValCod)" 
					+ ", FOREIGN KEY (CarNatCod,CarValCod) REFERENCES CarGenerales (CarNatCod,CarValCod))";

				// Ejecutamos consulta SQL
				objTransaccion.ExecuteNonQuery(sSql);
			}
			catch(Exception objEx)
			{
				BrariTor.Log.LogException(objEx, new string[]{"Parámetros extra: Query = " + sSql});
				throw objEx;
			}
		}
	}
}
