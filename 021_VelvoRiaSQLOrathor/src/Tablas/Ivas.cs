/*
 * Provides lookups on the IVAS tax-code table, whose rates IvaRep and IvaSop read by joining on
 * IVASCOD. Each single-value method selects one column for the code given and converts it with the
 * matching BBDD helper. Construir1 adds the IvasRet retention percent and sets it to 0 on existing
 * codes.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class Ivas
	{
		/// <summary>
		/// Returns the IVA rate as an int through ExecuteInt; PorcentajeIGI and PorcentajeRecargo
		/// follow the same pattern for IvasIgi and IvasRec.
		/// </summary>
		public static int PorcentajeIVA(string sIvaCod, BBDD objBBDD)
		{
			string sSql;
			sSql = "SELECT IvasPor FROM Ivas WHERE " + objBBDD.SQL.TratarCadena("IvasCod", sIvaCod);
			return objBBDD.ExecuteInt(sSql);
		}

		public static int PorcentajeIGI(string sIvaCod, BBDD objBBDD)
		{
			string sSql;
			sSql = "SELECT IvasIgi FROM Ivas WHERE " + objBBDD.SQL.TratarCadena("IvasCod",sIvaCod);
			return objBBDD.ExecuteInt(sSql);
		}

		public static int PorcentajeRecargo(string sIvaCod, BBDD objBBDD)
		{
			string sSql;
			sSql = "SELECT IvasRec FROM Ivas WHERE " + objBBDD.SQL.TratarCadena("IvasCod", sIvaCod);
			return objBBDD.ExecuteInt(sSql);
		}
		/// <summary>
		/// Permite obtener la descripcion de la tabla IVAS
		/// </summary>
		/// <param name="sIvasCod"></param>
		/// <returns></returns>
		public static string Descripcion(string sIvasCod, BBDD objBBDD)
		{
			string sSql;
			sSql = "SELECT IvasDes FROM Ivas WHERE " + objBBDD.SQL.TratarCadena("IvasCod", sIvasCod);
			return objBBDD.ExecuteString(sSql);
		}
		/// <summary>
		/// Esta rutina permite modificar la estrucutura de la tabla IVAS
		/// </summary>
		/// <param name="objBBDD"></param>
		public static void Construir1(BBDD objBBDD)
		{
			string sSQL = "";
			string sSQLAdicional = "";
			try
			{
				if (objBBDD.IsAccess())
				{
					// Access uses BYTE, which holds whole numbers only, while NUMBER(5,2) in the
					// other branches holds values up to 999.99.
					sSQL = "ALTER TABLE IVAS ADD IvasRet BYTE";
					sSQLAdicional = "UPDATE IVAS SET IvasRet = 0";
				}
				else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
				{
					sSQL = "ALTER TABLE IVAS ADD IvasRet NUMBER(5,2)";
					sSQLAdicional = "UPDATE IVAS SET IvasRet = 0";
				}
				else if (objBBDD.IsSqlServer())
				{
					sSQL = "ALTER TABLE IVAS ADD IvasRet NUMBER(5,2)";
					sSQLAdicional = "UPDATE IVAS SET IvasRet = 0";
				}
				objBBDD.ExecuteNonQuery(sSQL);
				objBBDD.ExecuteNonQuery(sSQLAdicional);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la tabla IVAS");
				throw e;
			}
		}

		public static DataTable dtIvas(BBDD objBBDD)
		{
			DataTable dtIvas = new DataTable();
			// Returns every code with its description, ordered by description rather than by code.
			string sSql = "SELECT IVASCOD, IVASDES FROM IVAS ORDER BY IVASDES";
			objBBDD.CargarDataTable(dtIvas, sSql);
			return dtIvas;
		}

		public static bool Existe(string sIvasCod, BBDD objBBDD)
		{
			// Counts rows, so a missing code gives false rather than a failed lookup.
			string sSql = "SELECT COUNT(*) FROM Ivas WHERE" + objBBDD.SQL.TratarCadena("IvasCod", sIvasCod);
			if (objBBDD.ExecuteInt64(sSql) > 0) {
				return true;
			}
			return false;
		}
	}
}
