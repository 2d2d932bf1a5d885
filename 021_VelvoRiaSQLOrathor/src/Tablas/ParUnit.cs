/*
 * Runs schema changes on the PARUNIT table and looks up unit rows by unit code, optionally
 * narrowed to one work and its production budget. The three Construir methods each hold a fixed
 * list of ALTER statements and run them in order on the given connection; each logs and rethrows
 * the first failure. The lookups build a SELECT, run it through the BBDD helper and return a count
 * test or a single string. The work-scoped lookups first ask ObraPres.PresuProduccion for the
 * budget code, using the same connection.
 */
using System;

using Zalvovex.BasesDatos;

using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	//-----------------------------------------------------------------------------------
	// ParUnit
	//-----------------------------------------------------------------------------------
	/// <summary>
	/// Tratamiento de ficheros de base de datos - Tabla ParUnit -
	/// </summary>
	public class ParUnit
	{
		//-----------------------------------------------------------------------------------
		// Construir
		//-----------------------------------------------------------------------------------
		public static void Construir(BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			try
			{
				// The statements run in array order and the loop stops at the first one that
				// throws, so if the MODIFY fails the ADD is never tried.
				string[] sqls = new string[2];
				sqls[0] = "ALTER TABLE PARUNIT MODIFY PARUNIDES CHAR(200)";
				// MODIFY and VARCHAR2 are Oracle forms, and unlike PediCab.ActualizarContrCod
				// nothing here branches on the database type.
				sqls[1] = "ALTER TABLE PARUNIT ADD DESCRIPCION VARCHAR2(4000)";

				foreach (string sql in sqls)
				{
					objBBDD.ExecuteNonQuery(sql);
				}
			}
			catch (Exception ex)
			{
				// The exception is logged with the table name and then thrown again, so the caller
				// still sees the failure.
				Log.LogException(ex, "Error al modificar o actualizar la tabla PARUNIT");
				throw(ex);
			}
		}
		//-----------------------------------------------------------------------------------
		// Construir1
		//-----------------------------------------------------------------------------------
		public static void Construir1(BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			try
			{
				string[] sqls = new string[2];
				// Both columns become NUMBER(20,6): up to 20 digits, 6 of them after the decimal
				// point, e.g. 12345678901234.123456.
				sqls[0] = "ALTER TABLE PARUNIT MODIFY PARUNIPC NUMBER(20,6)";
				sqls[1] = "ALTER TABLE PARUNIT MODIFY PARUNIPV NUMBER(20,6)";

				foreach (string sql in sqls)
				{
					objBBDD.ExecuteNonQuery(sql);
				}
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al modificar o actualizar la tabla PARUNIT");
				throw(ex);
			}
		}

		//-----------------------------------------------------------------------------------
		// Construir2
		//-----------------------------------------------------------------------------------
		public static void Construir2(BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			try
			{
				string[] sqls = new string[1];
				sqls[0] = "ALTER TABLE PARUNIT ADD PARUNITIPUNI CHAR(3)";

				foreach (string sql in sqls)
				{
					objBBDD.ExecuteNonQuery(sql);
				}
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla ParUnit");
				throw(ex);
			}
		}

		public static bool Existe(string sCodigoUnitario, BBDD objBBDD)
		{
			// The condition from TratarCadena is glued straight onto WHERE with no space, so that
			// helper's output must carry its own spacing. Only the unit code is matched, so a row
			// in any work counts.
			string sql = "SELECT COUNT(*) FROM ParUnit WHERE"+
				objBBDD.SQL.TratarCadena("ParUniCod", sCodigoUnitario);

			if (objBBDD.ExecuteInt64(sql) > 0)
				return true;
			return false;
		}

		public static bool Existe(string sCodigoObra, string sCodigoUnitario, BBDD objBBDD)
		{
			// The work code and the budget code from ObraPres.PresuProduccion narrow the match, so
			// the same unit code in another work or budget is not counted.
			string sql = "SELECT COUNT(*) FROM ParUnit WHERE"
				+objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
				+"AND"
				+objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD))
				+"AND"
				+objBBDD.SQL.TratarCadena("ParUniCod", sCodigoUnitario)
				;
			if (objBBDD.ExecuteInt64(sql) > 0)
				return true;
			return false;
		}

		public static string Descripcion(string sCodigoObra, string sCodigoUnitario, BBDD objBBDD)
		{
			// Uses the same three-part filter as Existe; if more than one row matched, which
			// description comes back is decided by ExecuteString.
			string sql = "SELECT ParUniDes FROM ParUnit WHERE"
				+objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
				+"AND"
				+objBBDD.SQL.TratarCadena("TpreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD))
				+"AND"
				+objBBDD.SQL.TratarCadena("ParUniCod", sCodigoUnitario);
			return objBBDD.ExecuteString(sql);
		}

		public static string TipoUnitario(string sCodigoObra, string sCodigoUnitario, BBDD objBBDD)
		{
			// Reads ParUniTip with the same work, production-budget and unit filter as
			// Descripcion.
			string sql = "SELECT ParUniTip FROM ParUnit WHERE"
				+objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
				+"AND"
				+objBBDD.SQL.TratarCadena("TpreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD))
				+"AND"
				+objBBDD.SQL.TratarCadena("ParUniCod", sCodigoUnitario);
			return objBBDD.ExecuteString(sql);
		}
	}
}
