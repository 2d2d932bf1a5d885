/*
 * Creates TIPCUAL with statements chosen per database engine, and reads its code and description
 * pairs as a table, as one description, or as an existence check.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Clase que se encarga de retornar la ocupacion del propietario
	/// </summary>
	public class TipCual
	{
		/// <summary>
		/// Access gets the table without an inline key, plus a separate unique index on PrRCuaCod.
		/// The Oracle variants and SQL Server declare PRIMARY KEY inline. The index runs second
		/// because it needs the table to exist, and a failure is logged and rethrown.
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			string sSQL = "";
			string sSQLIndice = "";

			try
			{
				//Comprobar en cada motor las sentencias
				if (objBBDD.IsAccess())
				{
					sSQL = "CREATE TABLE TIPCUAL (PrRCuaCod CHAR(5) NOT NULL , PrRCuaDes CHAR(30))";

					sSQLIndice = "CREATE UNIQUE INDEX ITipCual ON TIPCUAL (PrRCuaCod)";
				}
				else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
				{
					sSQL = "CREATE TABLE TIPCUAL (PrRCuaCod CHAR(5) NOT NULL PRIMARY KEY, PrRCuaDes CHAR(30))";
				}
				else if (objBBDD.IsSqlServer())
				{
					sSQL = "CREATE TABLE TIPCUAL (PrRCuaCod CHAR(5) NOT NULL PRIMARY KEY, PrRCuaDes CHAR(30))";
				}

				objBBDD.ExecuteNonQuery(sSQL);

				if (objBBDD.IsAccess())
					objBBDD.ExecuteNonQuery(sSQLIndice);
			}
			catch (Exception e)
			{
				Log.LogException(e,"Error al modificar la tabla TIPCUAL");
				throw e;
			}
		}

		/// <summary>
		/// Returns every code and description pair sorted by description, loaded into a new
		/// DataTable.
		/// </summary>
		public static DataTable dtTipos(BBDD objBBDD)
		{
			DataTable dt = new DataTable();

			string sSQL = "SELECT PRRCUACOD, PRRCUADES FROM TIPCUAL ORDER BY PRRCUADES";
			objBBDD.CargarDataTable(dt,sSQL);

			return dt;
		}

		public static string Descripcion(string sTipCual, BBDD objBBDD)
		{
			string sSQL;
			string sDesTipCual;

			sSQL = "SELECT PRRCUADES FROM TIPCUAL WHERE " + objBBDD.SQL.TratarCadena("PRRCUACOD",sTipCual);
			sDesTipCual = objBBDD.ExecuteString(sSQL);
			return sDesTipCual;
		}

		/// <summary>
		/// Returns true when COUNT(*) for the code is greater than zero.
		/// </summary>
		public static bool Existe(string sTipCual, BBDD objBBDD)
		{
			string sSQL;

			sSQL = "SELECT COUNT(*) FROM TIPCUAL WHERE" + objBBDD.SQL.TratarCadena("PRRCUACOD",sTipCual);

			if (objBBDD.ExecuteInt64(sSQL) > 0)
				return true;

			return false;
		}


	}
}
