/*
 * Creates the table of drivers and answers two lookups on it: whether a code exists and the
 * driver's full name. Construir chooses DDL for the active engine and runs it, logging the query
 * and rethrowing on error.
 */
using System;
using System.Windows.Forms;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;

using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for Conductores.
	/// </summary>
	public class Net11Conductores
	{
		/// <summary>
		/// Nombre is required, and both surnames are optional. The width of the key differs by
		/// engine: Oracle uses NUMBER(4), while Access and SQL Server use integer types.
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			// If no engine branch matches, this empty string is what gets executed.
			string sQuery ="";
			try
			{
				if (objBBDD.IsAccess())
				{
					sQuery = "CREATE TABLE Net11Conductores (" +
						"CodigoConductor INTEGER CONSTRAINT PKNet11Conductores PRIMARY KEY, " +
						"Nombre VARCHAR(100) CONSTRAINT NNNet11ConductoresNombre NOT NULL, " +
						"Apellido1 VARCHAR(100), " +
						"Apellido2 VARCHAR(100))";
				}
				else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
				{
					sQuery = "CREATE TABLE Net11Conductores (" +
						"CodigoConductor NUMBER(4) CONSTRAINT PKNet11Conductores PRIMARY KEY, " +
						"Nombre CHAR(100) CONSTRAINT NNNet11ConductoresNombre NOT NULL, " +
						"Apellido1 CHAR(100), " +
						"Apellido2 CHAR(100))";
				}
				else if (objBBDD.IsSqlServer())
				{
					sQuery = "CREATE TABLE Net11Conductores (" +
						"CodigoConductor INT CONSTRAINT PKNet11Conductores PRIMARY KEY, " +
						"Nombre CHAR(100) CONSTRAINT NNNet11ConductoresNombre NOT NULL, " +
						"Apellido1 CHAR(100), " +
						"Apellido2 CHAR(100))";
				}
				objBBDD.ExecuteNonQuery(sQuery);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Parámetros extra: Query = " + sQuery);
				throw e;
			}
		}

		/// <summary>
		/// The result is true when COUNT(*) for the code is greater than 0.
		/// </summary>
		public static bool Existe(long iCodigoConductor, BBDD objBBDD)
		{
			string sQuery = "SELECT COUNT(*) FROM Net11Conductores WHERE" + 
				objBBDD.SQL.TratarNumero("CodigoConductor",iCodigoConductor);

			if (objBBDD.ExecuteInt64(sQuery) > 0)
			{
				return true;
			}
			return false;
		}
				
		/// <summary>
		/// The "surname surname, name" expression is built with the engine's concatenation symbol
		/// from SimboloConcat, and ConvertirNuloA is applied to both surnames. RTRIM removes the
		/// CHAR padding from each part. For example, Apellido1 "A", Apellido2 "B" and Nombre "N"
		/// give "A B, N".
		/// </summary>
		public static string NombreCompleto(long iCodigoConductor, BBDD objBBDD)
		{
			//(APELLIDO1 || ' ' || APELLIDO2 || ', ' || NOMBRE)
			string sQuery = "SELECT RTRIM(" +
				objBBDD.SQL.ConvertirNuloA("Apellido1","") + 
				")" + objBBDD.SQL.SimboloConcat() +
				"' '" + objBBDD.SQL.SimboloConcat() + 
				"RTRIM(" + objBBDD.SQL.ConvertirNuloA("Apellido2","") + 
				")" + objBBDD.SQL.SimboloConcat() + 
				"', '" + objBBDD.SQL.SimboloConcat() +
				"RTRIM(Nombre) FROM Net11Conductores WHERE " + 
				objBBDD.SQL.TratarNumero("CodigoConductor",iCodigoConductor);

			// The single string value comes back from ExecuteString for the matching driver code.
			return objBBDD.ExecuteString(sQuery);
		}

	}
}
