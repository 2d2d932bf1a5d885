/*
 * Reads and writes rows of the SENNALES table, which queries pick out by company (EMIBCOD),
 * reservation (RENRO), renewal (REREN) and sequence number (RESNRO), and which hold a
 * series/number pair (ReSSerF, ReSNroF) that NumeroFactura and SerieFactura read back. Every
 * method builds its SQL text by concatenating values through the Tratar helpers of the passed
 * database object and runs it at once, so the caller's object decides the transaction. Writers
 * return affected row counts, and readers return one scalar or a loaded DataTable. Several readers
 * fix the renewal to 1, while FechaFactura, Importe and Secuencial take it as a parameter.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de Sennales.
	/// </summary>
	public class Sennales
	{
		/// <summary>
		/// Moves every row of the company that carries the old series and number onto the new pair,
		/// and returns how many rows changed (0 when none match).
		/// </summary>
		public static int Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, 
			string sNuevaSerie, string sNuevoNum, BBDD objTransaccion) 
		{
			string sSQL;

			sSQL = "UPDATE SENNALES SET ReSSerF = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) +
				", ReSNroF = " + objTransaccion.SQL.TratarCadena(sNuevoNum) +
				" WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) +
				" and ReSSerF = " + objTransaccion.SQL.TratarCadena(sSerieDoc) +
				" and ReSNroF = " + objTransaccion.SQL.TratarCadena(sNumDoc);

			return objTransaccion.ExecuteNonQuery(sSQL);


		} // Renumerar

		/// <summary>
		/// Clears the link of matching rows by blanking ReSFaSN and zeroing ReSNroF, leaving
		/// ReSSerF as it was; returns the affected row count.
		/// </summary>
		public static int Anular(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BBDD objTransaccion) 
		{
			string sSQL;

			sSQL = "UPDATE SENNALES SET ReSFaSN = ' ', ReSNroF = 0 "+
				"  WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) +
				" and ReSSerF = " + objTransaccion.SQL.TratarCadena(sSerieDoc) +
				" and ReSNroF  = " + objTransaccion.SQL.TratarCadena(sNumDoc);


			return objTransaccion.ExecuteNonQuery(sSQL);


		} // Anular

		/// <summary>
		/// Inserts one row for the given reservation and renewal, always with sequence number 1 and
		/// zero in RESASTO and RESNROF; returns the affected row count.
		/// </summary>
		public static long InsertSennales(string sCodigoEmpresa, long iCodReserva, long iNumRenovacion, string sNumDoc,
			DateTime dFecha, string sTipo, decimal dImporteSeñal, 
			string sAmp, string sFs, BBDD objTransaccion) 
		{

			long iRegistrosAfectados;

			string sSQL = ""; 


			// Parses to the earliest DateTime value and is written to RESFEVTO of each new row.
			DateTime dtFechaDDBBNull = DateTime.Parse("01/01/0001");

			
	
			try 
			{
				// The six RESSERF..RESNRTA values are empty strings, so bank, agency and account
				// data are not set by this insert.
				sSQL = "INSERT INTO SENNALES(EMIBCOD,RENRO,REREN,RESNRO,RESDOC,RESFEC,RESTIP,RESIMP,RESAMP,RESASTO, " +
					"RESFASN,RESNROF,RESSERF,RESBAN,RESAGE,RESCTA,RESDC,RESNRTA,RESFEVTO) " +
					"VALUES(" + 
					objTransaccion.SQL.TratarCadena(sCodigoEmpresa)		+ "," +
					objTransaccion.SQL.TratarNumero(iCodReserva)		+ "," +
					objTransaccion.SQL.TratarNumero(iNumRenovacion)		+ "," +
					objTransaccion.SQL.TratarNumero(1)					+ "," +
					objTransaccion.SQL.TratarCadena(sNumDoc)			+ "," +
					objTransaccion.SQL.TratarFecha(dFecha)				+ "," +
					objTransaccion.SQL.TratarCadena(sTipo)				+ "," +
					objTransaccion.SQL.TratarNumero(dImporteSeñal)		+ "," +
					objTransaccion.SQL.TratarCadena(sAmp)				+ "," +
					objTransaccion.SQL.TratarNumero(0)					+ "," +
					objTransaccion.SQL.TratarCadena(sFs)				+ "," +
					objTransaccion.SQL.TratarNumero(0)					+ "," +
					objTransaccion.SQL.TratarCadena("")					+ "," +
					objTransaccion.SQL.TratarCadena("")					+ "," +
					objTransaccion.SQL.TratarCadena("")					+ "," +
					objTransaccion.SQL.TratarCadena("")					+ "," +
					objTransaccion.SQL.TratarCadena("")					+ "," +
					objTransaccion.SQL.TratarCadena("")					+ "," +
					objTransaccion.SQL.TratarFecha(dtFechaDDBBNull)		+ 
					")";

				iRegistrosAfectados = objTransaccion.ExecuteNonQuery(sSQL);

			} 
			catch(Exception ex) 
			{
				// The full query text is logged before the exception is rethrown, so a failed
				// insert can be reproduced from the log.
				Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
				throw ex;

			}

			return  iRegistrosAfectados;

		} // InsertSennales

		/// <summary>
		/// Returns the señal date, type, amount and bank details of renewal 1 of a reservation,
		/// with bank and agency names taken from joined tables.
		/// </summary>
		public static DataTable dtGetDatoSennales(string sCodigoEmpresa,long iNumReserva,BBDD objBBDD)
		{
			string sQuery = "";
			DataTable dtDatoSenal;

			// Both joins are INNER, so a row whose RESBAN/RESAGE pair has no match in BANCOS and
			// AGENCIAS is left out of the result.
			sQuery = 	"SELECT SENNALES.RESFEC AS FECHASEN, "+
				"SENNALES.RESTIP AS TIPOSEN, " +
				"SENNALES.RESIMP AS IMPORTESEN, " +
				"SENNALES.RESBAN AS BANCOSEN, " +
				"BANCOS.BANDEN AS NOMBANCOSEN, " +
				"SENNALES.RESAGE AS AGENCIASEN, " +
				"AGENCIAS.AGEDEN AS NOMAGENCIASEN, " +
				"SENNALES.RESCTA AS CUENTASEN, " +
				"SENNALES.RESDC AS DCSEN " +
				"FROM SENNALES " +
				"INNER JOIN BANCOS ON " +
				"SENNALES.RESBAN = BANCOS.BANCOD " +
				"INNER JOIN AGENCIAS ON " +
				"SENNALES.RESBAN = AGENCIAS.BANCOD AND " +
				"SENNALES.RESAGE = AGENCIAS.AGECOD " +
				"WHERE" + objBBDD.SQL.TratarCadena("EMIBCOD",sCodigoEmpresa) +
				"AND" + objBBDD.SQL.TratarNumero("RENRO",iNumReserva) +
				"AND" + objBBDD.SQL.TratarNumero("REREN",1);

			// The table is named SENNALES, so callers can find it by that name if it is added to a
			// DataSet.
			dtDatoSenal= new System.Data.DataTable("SENNALES");
			objBBDD.CargarDataTable(dtDatoSenal,sQuery);

			return dtDatoSenal;
		}

		/// <summary>
		/// Reads ResNroF from renewal 1 of the reservation; the string adds no spaces around AND,
		/// so it relies on the two-argument helpers to supply them.
		/// </summary>
		public static long NumeroFactura(string sCodigoEmpresa, long iCodReserva, IAccesorSQL objIAccesorSQL)
		{
			SQL objSQLBase = objIAccesorSQL.SQL;

			string sSQL;

			sSQL = "SELECT ResNroF FROM Sennales WHERE " +
				objIAccesorSQL.SQL.TratarCadena("EMIBCOD", sCodigoEmpresa) + 
				"AND" +
				objIAccesorSQL.SQL.TratarNumero("RENRO", iCodReserva) +
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("REREN", 1);  

			return objIAccesorSQL.ExecuteInt64(sSQL);
		} // NumeroFactura

		/// <summary>
		/// Same filter as NumeroFactura, but reads ResSerF as a string.
		/// </summary>
		public static string SerieFactura(string sCodigoEmpresa, long iCodReserva, IAccesorSQL objIAccesorSQL)
		{
			SQL objSQLBase = objIAccesorSQL.SQL;

			string sSQL;

			sSQL = "SELECT ResSerF FROM Sennales WHERE " +
				objIAccesorSQL.SQL.TratarCadena("EMIBCOD", sCodigoEmpresa) + 
				"AND" +
				objIAccesorSQL.SQL.TratarNumero("RENRO", iCodReserva) +
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("REREN", 1);  

			return objIAccesorSQL.ExecuteString(sSQL);
		} // SerieFactura

		/// <summary>
		/// True when the given señal of renewal 1 has both ResSerF and ResNroF in the state that
		/// the NoNulo helpers test for.
		/// </summary>
		public static bool ExisteFactura(string sCodigoEmpresa, long iCodReserva, long iCodSenal, IAccesorSQL objIAccesorSQL)
		{
			string sSQL;
			int iRegistros;

			sSQL = "SELECT count(*) FROM Sennales WHERE " +
				objIAccesorSQL.SQL.TratarCadena("EMIBCOD", sCodigoEmpresa) + 
				"AND" +
				objIAccesorSQL.SQL.TratarNumero("RENRO", iCodReserva) +
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("REREN", 1) +
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("RESNRO", iCodSenal) +
				"AND (" + 
				objIAccesorSQL.SQL.NoNuloCaracter("RESSERF") +
				"AND" + 
				objIAccesorSQL.SQL.NoNuloNumerico("RESNROF") +
				" )";

			iRegistros = objIAccesorSQL.ExecuteInt(sSQL);

			// Any count above zero counts as existing; duplicates also give true.
			if (iRegistros>0)
				return true;
			else 
				return false;
		} // ExisteFactura


		/// <summary>
		/// Reads ReSFec of the single row named by all four key values.
		/// </summary>
		public static DateTime FechaFactura(string sCodEmpresa, long iNumReserva, long iNumRenovacion, 
			long iNumSenal, IAccesorSQL objIAccesorSQL)
		{

			string sSQL;

			sSQL = "SELECT ReSFec FROM SENNALES WHERE " +
				objIAccesorSQL.SQL.TratarCadena("EMIBCOD", sCodEmpresa) +
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("RENRO", iNumReserva) +
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("REREN", iNumRenovacion) + 
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("RESNRO", iNumSenal);

			return objIAccesorSQL.ExecuteDateTime(sSQL);

		}  // FechaFactura

		/// <summary>
		/// Reads ResImp, using the same four-value filter as FechaFactura.
		/// </summary>
		public static decimal Importe(string sCodEmpresa, long iNumReserva, long iNumRenovacion, 
			long iNumSenal, IAccesorSQL objIAccesorSQL)
		{

			string sSQL;

			sSQL = "SELECT ResImp FROM SENNALES WHERE " +
				objIAccesorSQL.SQL.TratarCadena("EMIBCOD", sCodEmpresa) +
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("RENRO", iNumReserva) +
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("REREN", iNumRenovacion) + 
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("RESNRO", iNumSenal);

			return objIAccesorSQL.ExecuteDecimal(sSQL);

		}  // Importe


		/// <summary>
		/// Gives the next sequence number for a reservation and renewal.
		/// </summary>
		public static long Secuencial(string sCodigoEmpresa, long iCodReserva, long iNumRenovacion, IAccesorSQL objIAccesorSQL)
		{
			SQL objSQLBase = objIAccesorSQL.SQL;
			string sSQL;

			// DECODE turns the NULL MAX of an empty set into 0, so the first number is 1; with 1,
			// 2 and 5 already stored it returns 6.
			sSQL = "SELECT DECODE(MAX(RESNRO),NULL,0, MAX(RESNRO)) + 1 AS RESNRO FROM SENNALES WHERE " +
				objIAccesorSQL.SQL.TratarCadena("EMIBCOD", sCodigoEmpresa) + 
				"AND" +
				objIAccesorSQL.SQL.TratarNumero("RENRO", iCodReserva) +
				"AND" + 
				objIAccesorSQL.SQL.TratarNumero("REREN", iNumRenovacion);  

			return objIAccesorSQL.ExecuteInt64(sSQL);

		} // Secuencial




		/// <summary>
		/// Widens RESCTA, adds three columns and fills them and any null RESBAN with a single
		/// blank.
		/// </summary>
		public static void Construir1 (BBDD objBBDD)
		{
			SQL objSQLBase = objBBDD.SQL;
			
			try
			{
				string [] arSQL ={
									 "ALTER TABLE SENNALES MODIFY RESCTA CHAR(20)",
									 "ALTER TABLE SENNALES ADD RESIBPA CHAR(2)",
									 "ALTER TABLE SENNALES ADD RESIBDC CHAR(2)",
									 "ALTER TABLE SENNALES ADD RESBIC CHAR(11)",
									 "UPDATE SENNALES SET RESIBPA = ' '",
									 "UPDATE SENNALES SET RESIBDC = ' '",
									 "UPDATE SENNALES SET RESBIC = ' '",
									 "UPDATE SENNALES SET RESBAN = ' ' WHERE RESBAN IS NULL"
								 };
				// Statements run in array order and stop at the first failure, whose exception is
				// logged and rethrown; a second run fails at the first ADD once the columns exist.
				foreach(string sSQL in arSQL)
				{
					objBBDD.ExecuteNonQuery(sSQL);
				}

			}
			catch(Exception ex)
			{
				Log.LogException(ex, "Error al modificar la Tabla SENNALES");
				throw ex;
			}
		}



		
	}
}
