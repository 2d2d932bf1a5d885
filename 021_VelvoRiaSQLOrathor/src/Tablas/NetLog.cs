/*
 * Creates the NetLog audit table and adds rows to it. Construir issues a CREATE TABLE whose column
 * types depend on the engine that BBDD reports (Access, Oracle variants, SQL Server). The insert
 * methods take the next Codigo as MAX(Codigo)+1 and build a literal INSERT through the objBBDD.SQL
 * helpers, filling session, machine, user and company from DatosUserGeneral. The two
 * statement-logging inserts run under a lock on the NetLog type. They log failures and swallow
 * them. InsertarLibre instead takes caller-supplied values, pads the rest with NULL and turns any
 * failure into a VelvoRiaException.
 */
using System;
using System.Collections;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de NetLog.
	/// </summary>
	public class NetLog
	{
		#region Metodos

		/// <summary>
		/// Método que confecciona la tabla NetLog
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			// Declared before the try so the catch can log the exact statement that failed.
			string sQuery = "";
			try
			{
				if(objBBDD.IsAccess())
				{
					// The same nineteen columns are created on every engine; only the types
					// change, with a long-text type for SentenciaSQL and fixed-width text
					// elsewhere outside Access.
					sQuery = "CREATE TABLE NetLog"+
						" (Codigo INTEGER PRIMARY KEY"+
						", Descripcion VARCHAR (255)"+
						", NombreSesion VARCHAR (50)"+
						", NombreMaquina VARCHAR (50)"+
						", NombreOrathor VARCHAR (50)"+
						", Fecha DATETIME"+
						", Empresa VARCHAR (10)"+
						", OpcionMenu VARCHAR (255)"+
						", SentenciaSQL MEMO"+
						", CampoVariable1 VARCHAR (255)"+
						", CampoVariable2 VARCHAR (255)"+
						", CampoVariable3 VARCHAR (255)"+
						", CampoVariable4 VARCHAR (255)"+
						", CampoVariable5 VARCHAR (255)"+
						", CampoVariable6 VARCHAR (255)"+
						", CampoVariable7 VARCHAR (255)"+
						", CampoVariable8 VARCHAR (255)"+
						", CampoVariable9 VARCHAR (255)"+
						", CampoVariable10 VARCHAR (255))";

				}
				else if(objBBDD.IsOracle()|| objBBDD.IsOracleMS()||objBBDD.IsOracleOleDB())
				{
					sQuery = "CREATE TABLE NetLog"+
						" (Codigo NUMBER(18) PRIMARY KEY"+
						", Descripcion CHAR (255)"+
						", NombreSesion CHAR (50)"+
						", NombreMaquina CHAR (50)"+
						", NombreOrathor CHAR (50)"+
						", Fecha DATE"+
						", Empresa CHAR (10)"+
						", OpcionMenu CHAR (255)"+
						", SentenciaSQL LONG"+
						", CampoVariable1 CHAR (255)"+
						", CampoVariable2 CHAR (255)"+
						", CampoVariable3 CHAR (255)"+
						", CampoVariable4 CHAR (255)"+
						", CampoVariable5 CHAR (255)"+
						", CampoVariable6 CHAR (255)"+
						", CampoVariable7 CHAR (255)"+
						", CampoVariable8 CHAR (255)"+
						", CampoVariable9 CHAR (255)"+
						", CampoVariable10 CHAR (255))";
				}
				else if(objBBDD.IsSqlServer())
				{
					sQuery = "CREATE TABLE NetLog"+
						" (Codigo INT PRIMARY KEY"+
						", Descripcion CHAR (255)"+
						", NombreSesion CHAR (50)"+
						", NombreMaquina CHAR (50)"+
						", NombreOrathor CHAR (50)"+
						", Fecha DATETIME"+
						", Empresa CHAR (10)"+
						", OpcionMenu CHAR (255)"+
						", SentenciaSQL NTEXT"+
						", CampoVariable1 CHAR (255)"+
						", CampoVariable2 CHAR (255)"+
						", CampoVariable3 CHAR (255)"+
						", CampoVariable4 CHAR (255)"+
						", CampoVariable5 CHAR (255)"+
						", CampoVariable6 CHAR (255)"+
						", CampoVariable7 CHAR (255)"+
						", CampoVariable8 CHAR (255)"+
						", CampoVariable9 CHAR (255)"+
						", CampoVariable10 CHAR (255))";
				}
				// If no engine check matches, sQuery is still empty when it reaches this call.
				objBBDD.ExecuteNonQuery(sQuery);
			}	
			catch(Exception objException)
			{
				Log.LogException(objException,"Parámetros extra: Query = "+sQuery);
				// After logging, the original exception is rethrown, so table creation failures
				// still reach the caller.
				throw objException;
			}
		}

		/// <summary>
		/// Método que inserta un Log desde un ExecuteNonQuery
		/// </summary>
		/// <param name="objBBDD"></param>
		/// <param name="sSentenciaSQL"></param>
		public static void InsertarDesdeExecuteNonQueryBBDD(BBDD objBBDD, string sSentenciaSQL)
		{
			string sQuery = "";
			try
			{
				// The lock covers both reading MAX(Codigo) and the INSERT, so two threads in this
				// process cannot compute the same Codigo between the read and the write.
				lock(typeof(NetLog))
				{
					sQuery = "INSERT INTO NetLog (Codigo, Descripcion, NombreSesion, NombreMaquina, NombreOrathor, Fecha, Empresa, OpcionMenu, SentenciaSQL, CampoVariable1, CampoVariable2, CampoVariable3, CampoVariable4, CampoVariable5, CampoVariable6, CampoVariable7, CampoVariable8, CampoVariable9, CampoVariable10) VALUES (";

					// The next key is one above the current maximum. For example, a table whose
					// highest Codigo is 41 gets a row with Codigo 42.
					sQuery += objBBDD.SQL.TratarNumeroNonQuery(objBBDD.ExecuteInt64("SELECT MAX(Codigo) FROM NetLog")+1); //pkLog

					// Descripcion, OpcionMenu and all ten CampoVariable columns are written as
					// NULL; only the identity columns, the timestamp and the logged statement
					// carry data.
					sQuery += ", NULL, ";  //Descripcion

					sQuery += objBBDD.SQL.TratarCadena(DatosUserGeneral.NombreSesion);//NombreSesion
					sQuery += ", ";
					sQuery += objBBDD.SQL.TratarCadena(DatosUserGeneral.NombreMaquina);//NombreMaquina
					sQuery += ", ";
					sQuery += objBBDD.SQL.TratarCadena(DatosUserGeneral.Nombre);//NombreOrathor
					sQuery += ", ";

					sQuery += objBBDD.SQL.TratarFecha(DateTime.Now); //Fecha
					sQuery += ", ";
					sQuery += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa); //Empresa
					sQuery += ", NULL, ";
					// The logged statement goes through TratarCadena like any other text, so it is
					// stored as a string literal rather than executed.
					sQuery += objBBDD.SQL.TratarCadena(sSentenciaSQL);//query

					sQuery += ", NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL)";
					objBBDD.ExecuteNonQuery(sQuery);
				}
			}
			catch(Exception objException)
			{
				// The exception is logged and not rethrown, so a failure to write the log never
				// interrupts the caller's own database operation.
				Log.LogException(objException, "Parámetros extra:", "Query: "+sQuery);
			}
		}


		/// <summary>
		/// Método que inserta un Log desde un ExecuteNonQuery
		/// </summary>
		/// <param name="objBBDD"></param>
		/// <param name="sSentenciaSQL"></param>
		public static void InsertarDesdeExecuteNonQueryTransaccion(BBDD objBBDD, string sSentenciaSQL)
		{
			string sQuery = "";
			try
			{
				lock(typeof(NetLog))
				{
					sQuery = "INSERT INTO NetLog (Codigo, Descripcion, NombreSesion, NombreMaquina, NombreOrathor, Fecha, Empresa, OpcionMenu, SentenciaSQL, CampoVariable1, CampoVariable2, CampoVariable3, CampoVariable4, CampoVariable5, CampoVariable6, CampoVariable7, CampoVariable8, CampoVariable9, CampoVariable10) VALUES (";

					sQuery += objBBDD.SQL.TratarNumeroNonQuery(objBBDD.ExecuteInt64("SELECT MAX(Codigo) FROM NetLog")+1); //pkLog
					sQuery += ", NULL, ";  //Descripcion

					sQuery += objBBDD.SQL.TratarCadena(DatosUserGeneral.NombreSesion);//NombreSesion
					sQuery += ", ";
					sQuery += objBBDD.SQL.TratarCadena(DatosUserGeneral.NombreMaquina);//NombreMaquina
					sQuery += ", ";
					sQuery += objBBDD.SQL.TratarCadena(DatosUserGeneral.Nombre);//NombreOrathor
					sQuery += ", ";

					sQuery += objBBDD.SQL.TratarFecha(DateTime.Now); //Fecha
					sQuery += ", ";
					sQuery += objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa); //Empresa
					sQuery += ", NULL, ";

					// Apart from its name, this method builds and runs the same INSERT as
					// InsertarDesdeExecuteNonQueryBBDD.
					sQuery += objBBDD.SQL.TratarCadena(sSentenciaSQL); //query

					sQuery += ", NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL)";
					objBBDD.ExecuteNonQuery(sQuery);
				}
			}
			catch(Exception objException)
			{
				Log.LogException(objException,"Parámetros extra:","Query: "+sQuery);
			}
		}


		
		/// <summary>
		/// Método que inserta un Log de cualquier tipo
		/// </summary>
		/// <param name="objBBDD"></param>
		/// <param name="objArrayListValores"></param>
		public static void InsertarLibre(BBDD objBBDD, ArrayList objArrayListValores)
		{
			// The value count includes Codigo, which this method supplies itself, and matches the
			// nineteen columns in the INSERT list.
			int iMaximoDeValores = 19;
			// This text is what gets logged if the count check throws before any statement has
			// been built.
			string sQuery = "No ejecutado";
			try
			{
				if(objArrayListValores.Count > iMaximoDeValores)
					throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.ExcessiveValues);

				sQuery = "INSERT INTO NetLog (Codigo, Descripcion, NombreSesion, NombreMaquina, NombreOrathor, Fecha, Empresa, OpcionMenu, SentenciaSQL, CampoVariable1, CampoVariable2, CampoVariable3, CampoVariable4, CampoVariable5, CampoVariable6, CampoVariable7, CampoVariable8, CampoVariable9, CampoVariable10) VALUES (";

				//ID bitacora
				sQuery = sQuery + objBBDD.SQL.TratarNumeroNonQuery(objBBDD.ExecuteInt64("SELECT MAX(Codigo) FROM NetLog")+1) + ",";

				//Se va recorriendo cada uno de los elementos que tiene array list y se añaden
				foreach(Object objElemento in objArrayListValores)
				{
					// A null element becomes the text NULL and is passed through TratarCadena like
					// any other value.
					string sElemento;
					if(objElemento == null)
						sElemento = "NULL";
					else
						sElemento = Convert.ToString(objElemento);

					// Values fill the columns in order after Codigo, starting at Descripcion, so
					// the list's position decides which column each value lands in.
					sQuery = sQuery + objBBDD.SQL.TratarCadena(sElemento) + ",";
				}

				//Se rellenan los campos que faltan por añadir
				for(int i = objArrayListValores.Count + 1; i < iMaximoDeValores; i++)
					sQuery += "NULL,";

				//Quitar última coma y cerrar paréntesis
				sQuery = sQuery.Substring(0,sQuery.Length-1) + ")";

				// Padding example: with 5 values, i runs from 6 to 18, adding 13 NULLs, so 1 + 5 +
				// 13 = 19 values. The trailing comma is always present because the Codigo fragment
				// already ends with one.
				objBBDD.ExecuteNonQuery(sQuery);
			}
			catch(Exception objException)
			{
				Log.LogException(objException,"Query: "+sQuery);
				// The caller receives a NotBuilt VelvoRiaException in place of the original,
				// including the ExcessiveValues error thrown above; the details survive only in
				// the log.
				throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.NotBuilt);
			}
		}

		#endregion
	}
}
