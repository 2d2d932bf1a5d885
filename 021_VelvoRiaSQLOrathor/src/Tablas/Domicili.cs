/*
 * Schema changes and lookups for DOMICILI. Construir1 and Construir2 run their statements in order
 * and, on the first failure, log it and rethrow, leaving earlier statements applied. Descripcion
 * and Existe look a row up by DOMCOD.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Objeto que representa a los datos de la clase de Orathor
	/// </summary>
	public class Domicili
	{
		public static void Construir1(BBDD objBBDD)
		{
			string [] sSQLs;

			try
			{
				sSQLs = new string[1];
				sSQLs[0] = "ALTER TABLE ORATHOR.DOMICILI ADD (DomArchCon NUMERIC(5))";

				foreach(string sSQL in sSQLs)
				{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception ex)
			{
				Log.LogException(ex, "Error al modificar la tabla DOMICILI");
				throw ex;
			}
		}

		public static void Construir2(BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			string [] sSQLs;

			try
			{
				sSQLs = new string[2];
				sSQLs[0] = "ALTER TABLE DOMICILI ADD DOMTIP CHAR(10)";
				// Runs after the ALTER so that DOMTIP exists; every existing row gets 'CORE'.
				sSQLs[1] = "UPDATE DOMICILI SET DOMTIP = 'CORE'";

				foreach(string sSQL in sSQLs)
				{
					objBBDD.ExecuteNonQuery(sSQL);
				}
			}
			catch(Exception ex)
			{
				Log.LogException(ex, "Error al modificar la Tabla DOMICILI");
				throw ex;
			}
		}

		public static string Descripcion(string sCodigoDomicili, BBDD objBBDD)
		{
		  string sConsulta;

		  sConsulta = "SELECT DOMDEN FROM " + "Domicili" +
					  " WHERE " + objBBDD.SQL.TratarCadena("DOMCOD", sCodigoDomicili);
		  return objBBDD.ExecuteString(sConsulta);
		}

		public static bool Existe(string sCodigoDomicili, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			string sConsulta;

			sConsulta = "SELECT COUNT(*) FROM " + "Domicili" +
											" WHERE" + objSQL.TratarCadena("DOMCOD", sCodigoDomicili);
			// Any count above zero means the code exists.
			if(objBBDD.ExecuteInt64(sConsulta) > 0)
				return true;
			else
				return false;
		}
	}
}
