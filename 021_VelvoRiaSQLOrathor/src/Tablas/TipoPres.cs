/*
 * Maintains the TipoPres table of budget types. Two Construir steps add columns,
 * RellenarPorDefecto inserts five fixed types, and Existe and Descripcion look up a type by its
 * TPreCod code.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class TipoPres
	{
		/// <summary>
		/// Adds the PORDEFECTO column. A failure is logged and rethrown.
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			string sQuery = "ALTER TABLE TIPOPRES ADD PORDEFECTO CHAR(1)";

			try
			{
				string[] sQueries = new string[]	{
														sQuery
													};
				foreach (string item in sQueries)
				{
					objBBDD.ExecuteNonQuery(item);
				}
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la tabla TIPOPRES");
				throw e;
			}
		}


		/// <summary>
		/// Adds TPRECOS and then TPRECER in that order. If the first ADD fails, the second does not
		/// run.
		/// </summary>
		public static void Construir1(BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			try
			{
				string[] sQueries = new string[] {
				"ALTER TABLE TIPOPRES ADD TPRECOS CHAR(1)",
				"ALTER TABLE TIPOPRES ADD TPRECER CHAR(1)"
				};
				foreach (string item in sQueries)
				{
					objBBDD.ExecuteNonQuery(item);
				}
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear la tabla TipoPres");
				throw e;
			}
		}

		/// <summary>
		/// Inserts codes '1' to '5' one statement at a time. sQuery is declared outside the try so
		/// the catch can log the exact statement that failed. After a failure the remaining inserts
		/// are skipped and the exception is not rethrown.
		/// </summary>
		public static void RellenarPorDefecto(BBDD objTransaccion)
		{
			string sQuery = "";
			try
			{
				sQuery = "INSERT INTO TipoPres (TPreCod, TPreDes) VALUES ('1','PROYECTO')";
				objTransaccion.ExecuteNonQuery(sQuery);
				sQuery = "INSERT INTO TipoPres (TPreCod, TPreDes) VALUES ('2','OFERTA-ESTUDIO')";
				objTransaccion.ExecuteNonQuery(sQuery);
				sQuery = "INSERT INTO TipoPres (TPreCod, TPreDes) VALUES ('3','PRODUCCION-CONTROL')";
				objTransaccion.ExecuteNonQuery(sQuery);
				sQuery = "INSERT INTO TipoPres (TPreCod, TPreDes) VALUES ('4','OBJETIVO')";
				objTransaccion.ExecuteNonQuery(sQuery);
				sQuery = "INSERT INTO TipoPres (TPreCod, TPreDes) VALUES ('5','ESTIMACION')";
				objTransaccion.ExecuteNonQuery(sQuery);
			}
			catch (Exception e)
			{
				Log.LogException(e,"Query:\n"+sQuery);
			}
		}

		/// <summary>
		/// Devuelve si el codigo pasado como parametro exist en TipoPres
		/// </summary>
		/// <param name="sCodPres">Codigo del tipo de presupuesto</param>
		/// <param name="objBBDD">BBDD que se esta utilizando</param>
		public static bool Existe(string sCodPres, BBDD objBBDD)
		{
			string sSQL;

			sSQL = "SELECT COUNT(*) FROM TipoPres WHERE " + objBBDD.SQL.TratarCadena("TPreCod", sCodPres );

			// This existence check uses ExecuteInt, unlike the other tables, which use
			// ExecuteInt64.
			if ( objBBDD.ExecuteInt ( sSQL ) > 0 )
				return true;

			return false;
		}

		public static string Descripcion ( string sCodPres, BBDD objBBDD )
		{
			string sDesPres;

			sDesPres = objBBDD.ExecuteString ( "SELECT TPreDes FROM TipoPres WHERE " + objBBDD.SQL.TratarCadena("TPreCod", sCodPres ) );

			return sDesPres;
		}
	}
}
